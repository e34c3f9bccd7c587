/*
 * Cuts the form's imported table down to rows whose Sale Type matches one of a fixed set of
 * resource strings, removes every other row in place, and then commits the table. It also releases
 * the form's components on dispose.
 */
using DevComponents.DotNetBar;
using Singletons;
using System;
using System.Data;

namespace TelvoLio.FirearmImport
{
    public partial class MapImport : OfficeForm
    {
        private void ImportRecords()
        {
            // Matching against these entries is exact and case-sensitive, because Array.IndexOf
            // uses string equality.
            string[] keptSaleTypes =
            {
                StringResources.GetString(10280),
                StringResources.GetString(109411),
                StringResources.GetString(242234),
                StringResources.GetString(242261),
                StringResources.GetString(242278),
                StringResources.GetString(242291),
                StringResources.GetString(242318),
                StringResources.GetString(242343),
                StringResources.GetString(242370),
                StringResources.GetString(242377),
                StringResources.GetString(242402),
                StringResources.GetString(242427),
                StringResources.GetString(242458),
                StringResources.GetString(242487),
                StringResources.GetString(242512),
                StringResources.GetString(242539),
                StringResources.GetString(242562),
                StringResources.GetString(242583)
            };

            // Walking from the last index down lets a row be removed without shifting the indexes
            // still to visit; a forward loop would skip the row after each removal.
            for (int i = importDT.Rows.Count - 1; i >= 0; i -= 1)
            {
                string Saletype = "";
                Saletype = Convert.ToString(importDT.Rows[i]["Sale Type"]);
                if (Saletype != null)
                {
                    // A match keeps the row, and an empty or unmatched Sale Type falls through to
                    // removal.
                    if (Array.IndexOf(keptSaleTypes, Saletype) >= 0)
                    {
                        continue;
                    }
                }
                DataRow Dr = importDT.Rows[i];
                importDT.Rows.Remove(Dr);
            }

            // Marks the remaining rows unchanged, so later change tracking starts from the
            // filtered table.
            importDT.AcceptChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
