/*
 * Maps free text to a pistol type code and writes that code into a field of the embedded browser
 * page. A fixed two-column table pairs each code with a display name. The input is passed through
 * FilterCharacters and then checked against each name in table order using the Levenshtein
 * comparer. The first name whose comparison result is 0 has its code written into the page
 * element, and the method returns at once; if no name matches, the page is left unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using PdfExport;

namespace TelvoLio.LEEP
{
    public partial class PistolFormWA : OfficeForm
    {
        private void FindExactNameMatch(string text)
        {
            // The table is rebuilt on every call and is never stored or bound, so it exists only
            // for this lookup.
            DataTable Type = new DataTable();
            Type.Columns.Add(StringTable.Get(61642), typeof(string));
            Type.Columns.Add("Name", typeof(string));

            // Each row is (code, name), and only the name is compared. Row order is the match
            // priority, because the scan stops at the first match.
            Type.Rows.Add(StringTable.Get(70879), StringTable.Get(70886));
            Type.Rows.Add(StringTable.Get(70891), StringTable.Get(45384));
            Type.Rows.Add(StringTable.Get(70900), StringTable.Get(70900));
            Type.Rows.Add(StringTable.Get(70907), StringTable.Get(70914));
            Type.Rows.Add(StringTable.Get(70919), StringTable.Get(45387));
            Type.Rows.Add(StringTable.Get(70928), StringTable.Get(45390));
            Type.Rows.Add(StringTable.Get(70937), StringTable.Get(45393));
            Type.Rows.Add(StringTable.Get(70946), StringTable.Get(70955));
            Type.Rows.Add(StringTable.Get(70966), "Blank Pistol");
            Type.Rows.Add(StringTable.Get(70977), "Blank .38 Caliber Pistol");
            Type.Rows.Add(StringTable.Get(70988), StringTable.Get(45396));
            Type.Rows.Add(StringTable.Get(70999), StringTable.Get(45401));
            // Literal rows use the same text for the code and the name, so a match writes back the
            // matched text itself.
            Type.Rows.Add("Automatic Pistol", "Automatic Pistol");
            Type.Rows.Add("Semi-Automatic Pistol", "Semi-Automatic Pistol");
            Type.Rows.Add(StringTable.Get(71006), StringTable.Get(71015));
            Type.Rows.Add("Revolver", "Revolver");
            Type.Rows.Add("Single Shot Pistol", "Single Shot Pistol");
            Type.Rows.Add("Stun Pistol", "Stun Pistol");
            Type.Rows.Add("Air Pistol", "Air Pistol");
            Type.Rows.Add("Paint Ball Pistol", "Paint Ball Pistol");
            Type.Rows.Add("Antique Pistol", "Antique Pistol");
            Type.Rows.Add(StringTable.Get(71028), StringTable.Get(71037));
            Type.Rows.Add(StringTable.Get(71052), StringTable.Get(71052));
            Type.Rows.Add(StringTable.Get(71057), StringTable.Get(71057));
            Type.Rows.Add(StringTable.Get(71062), StringTable.Get(71062));
            Type.Rows.Add(StringTable.Get(71067), StringTable.Get(71067));
            Type.Rows.Add(StringTable.Get(71072), StringTable.Get(71083));
            Type.Rows.Add(StringTable.Get(71098), StringTable.Get(71105));
            Type.Rows.Add("Pellet Pistol", "Pellet Pistol");
            Type.Rows.Add(StringTable.Get(71128), StringTable.Get(71128));
            Type.Rows.Add(StringTable.Get(71133), StringTable.Get(71142));
            Type.Rows.Add(StringTable.Get(71147), StringTable.Get(71147));
            Type.Rows.Add(StringTable.Get(71154), StringTable.Get(71154));
            Type.Rows.Add(StringTable.Get(71161), StringTable.Get(71161));
            Type.Rows.Add(StringTable.Get(71168), StringTable.Get(71168));
            Type.Rows.Add(StringTable.Get(71175), StringTable.Get(71175));
            Type.Rows.Add(StringTable.Get(71182), StringTable.Get(71182));
            Type.Rows.Add(StringTable.Get(71189), StringTable.Get(71189));
            Type.Rows.Add(StringTable.Get(71196), StringTable.Get(71196));
            Type.Rows.Add(StringTable.Get(71203), StringTable.Get(71203));
            Type.Rows.Add(StringTable.Get(71210), StringTable.Get(71210));
            Type.Rows.Add(StringTable.Get(71217), StringTable.Get(71217));
            Type.Rows.Add(StringTable.Get(71224), StringTable.Get(71224));
            Type.Rows.Add(StringTable.Get(71231), StringTable.Get(71231));
            Type.Rows.Add(StringTable.Get(71238), StringTable.Get(71238));
            Type.Rows.Add(StringTable.Get(71245), StringTable.Get(71245));
            Type.Rows.Add(StringTable.Get(71252), StringTable.Get(71252));
            Type.Rows.Add(StringTable.Get(71259), StringTable.Get(71259));
            Type.Rows.Add(StringTable.Get(71266), StringTable.Get(71266));
            Type.Rows.Add(StringTable.Get(71273), StringTable.Get(71273));
            Type.Rows.Add(StringTable.Get(71280), StringTable.Get(71280));
            Type.Rows.Add(StringTable.Get(71287), StringTable.Get(71287));
            Type.Rows.Add(StringTable.Get(71294), StringTable.Get(71294));
            // Two rows share one code with different names, so either name yields the same code.
            Type.Rows.Add(StringTable.Get(71301), StringTable.Get(71310));
            Type.Rows.Add(StringTable.Get(71301), StringTable.Get(71323));
            Type.Rows.Add(StringTable.Get(71336), StringTable.Get(71336));
            Type.Rows.Add(StringTable.Get(71343), StringTable.Get(71343));
            Type.Rows.Add(StringTable.Get(71350), StringTable.Get(71350));
            Type.Rows.Add(StringTable.Get(71357), StringTable.Get(71357));
            Type.Rows.Add(StringTable.Get(71364), StringTable.Get(71364));
            Type.Rows.Add(StringTable.Get(71371), StringTable.Get(71371));
            Type.Rows.Add(StringTable.Get(71378), StringTable.Get(71378));
            Type.Rows.Add(StringTable.Get(71385), StringTable.Get(71385));
            Type.Rows.Add(StringTable.Get(21791), StringTable.Get(71098));
            Type.Rows.Add(StringTable.Get(71392), StringTable.Get(71392));
            Type.Rows.Add(StringTable.Get(71399), StringTable.Get(71399));
            Type.Rows.Add(StringTable.Get(71406), StringTable.Get(71406));
            Type.Rows.Add(StringTable.Get(71413), StringTable.Get(71413));
            Type.Rows.Add(StringTable.Get(71420), StringTable.Get(71420));
            Type.Rows.Add(StringTable.Get(71427), StringTable.Get(71427));
            Type.Rows.Add(StringTable.Get(71434), StringTable.Get(71443));
            Type.Rows.Add(StringTable.Get(71450), StringTable.Get(71459));
            Type.Rows.Add(StringTable.Get(71466), StringTable.Get(71475));
            Type.Rows.Add(StringTable.Get(71482), StringTable.Get(71491));
            Type.Rows.Add(StringTable.Get(71498), StringTable.Get(71507));
            Type.Rows.Add(StringTable.Get(71514), StringTable.Get(71523));
            Type.Rows.Add(StringTable.Get(71530), StringTable.Get(71539));
            Type.Rows.Add(StringTable.Get(71548), StringTable.Get(71557));
            Type.Rows.Add(StringTable.Get(71566), StringTable.Get(71575));
            Type.Rows.Add(StringTable.Get(71584), StringTable.Get(70782));

            string filteredName = FilterCharacters(text);

            Levenshtein l = new Levenshtein();


            // The index walks every row once, from first to last. An empty result from
            // FilterCharacters matches only a row whose normalised name is empty.
            int rowNumber = 0;
            while (rowNumber < Type.Rows.Count)
            {
                // Any exception for a row, whether from reading it, comparing it or setting the
                // page attribute, is swallowed. The scan then moves to the next row and no error
                // reaches the caller.
                try
                {
                    // The name is lowercased and then every "(antique)" is removed, leaving any
                    // spaces around it. For example, "Semi-Automatic Pistol" becomes
                    // "semi-automatic pistol", and a name ending in " (antique)" keeps a trailing
                    // space.
                    string value = Type.Rows[rowNumber]["Name"].ToString().ToLower().Replace("(antique)", "");
                    // A Compare result of 0 is treated as a match; any non-zero result skips the
                    // row.
                    if (l.Compare(value, filteredName) == 0)
                    {
                        // The row's code, not its name, is written as an attribute of the page
                        // element. This relies on the browser document having loaded that element.
                        browser.Document.GetElementById(StringTable.Get(71593)).SetAttribute(StringTable.Get(3105), Type.Rows[rowNumber][StringTable.Get(61642)].ToString());
                        return;
                    }
                }
                catch { }
                // This is reached after a non-match or after a swallowed exception, so a failing
                // row never stops the scan.
                rowNumber += 1;
            }
            // This is reached only when no row matched, because the match branch returns before
            // the loop ends.
            l.Dispose();
        }
    }
}
