/*
 * Reloads one inquiry's records into the form's tables, builds the three text formats used for
 * printing, and copies cell values from a DataRow into named entries of label. RegenForm fills
 * firearmTable, sometimes detailTable, and historyTable from dbConnection and inquiryId. It sets
 * the print button's flag from a column of firearmTable, then clears the inputs and rebuilds the
 * controls. HandlePrintPage takes print event arguments and replaces headerFormat, bodyFormat and
 * footerFormat each time it runs. FillLabelFromRow matches each name taken from label against
 * fixed names and writes the mapped column value when a name matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace TelvoLio.Inquire
{
    /// <summary>
    ///     Inquiry detail form
    /// </summary>
    public partial class InquiryDetail : OfficeForm
    {
        /// <summary>
        ///     Reload the inquiry data and rebuild the form
        /// </summary>
        public void RegenForm()
        {
            // Loaded first because both checks below read a column from this table.
            firearmTable = Singletons.SingletonHolder0682.Invoke(dbConnection,
                inquiryId);

            // Picks a row of firearmTable by a stored index, reads one named column and converts
            // it the same way FillLabelFromRow converts cell values. The result goes through the
            // test FillLabelFromRow uses to skip unusable names. When the test fails, the print
            // button gets the flag from the first stored integer; otherwise it gets the flag from
            // the second. Each flag is true for any nonzero value.
            if (!Singletons.SharedHolder095.Call(Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(Singletons.SingletonHolder0274.Invoke(Singletons.SingletonHolder0552.Invoke(firearmTable), Singletons.ResourceReader.ReadInt32(32172)), Singletons.StringTable.ReadInternedString(101721)))))
                Singletons.InstanceHolder1282.Invoke(printButton, Singletons.ResourceReader.ReadInt32(32176) != 0);
            else
                Singletons.InstanceHolder1282.Invoke(printButton, Singletons.ResourceReader.ReadInt32(32180) != 0);

            // Does the same row-and-column read with another stored row index and column. It then
            // compares the value with a fixed string, using the comparison FillLabelFromRow uses
            // to match names.
            if (Singletons.InstanceHolder141.Call(Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(Singletons.SingletonHolder0274.Invoke(Singletons.SingletonHolder0552.Invoke(firearmTable), Singletons.ResourceReader.ReadInt32(32184)),
                    Singletons.StringTable.ReadInternedString(101553))), Singletons.StringTable.ReadInternedString(120631)))
            {
                // Only on a match are detailTable and isDirty reassigned; otherwise both keep
                // whatever they held before this call.
                detailTable = Singletons.SelfTypedHolder013.Invoke(dbConnection, Singletons.StringTable.ReadInternedString(120644), inquiryId, Singletons.ResourceReader.ReadInt32(32188), "", "", "",
                    Singletons.ResourceReader.ReadInt32(32192) != 0);
                // True when the stored integer is nonzero, so a reload through this branch
                // replaces any earlier value of isDirty.
                isDirty = Singletons.ResourceReader.ReadInt32(32196) != 0;
            }

            // Reloaded whichever way the check above went.
            historyTable = Singletons.SingletonHolder1143.Invoke(dbConnection, inquiryId);

            // Runs after every table field has been assigned, so ClearInputs and
            // InitializeComponent see the refreshed data; the inputs are cleared before the
            // controls are set up again.
            ClearInputs();
            InitializeComponent();
        }

        /// <summary>
        ///     Prepare the text formats before printing
        /// </summary>
        private void HandlePrintPage(object sender, PrintEventArgs e)
        {
            try
            {
                // Passes a flag, true when the stored integer is nonzero, to an object obtained
                // from printDocument before any format is built.
                Singletons.InstanceHolder084.Invoke(Singletons.SingletonHolder902.Invoke(printDocument), Singletons.ResourceReader.ReadInt32(32200) != 0);

                // Page header format
                headerFormat = Singletons.SingletonHolder066.Call();

                // Each format gets two StringAlignment values and one StringTrimming value, all
                // cast from stored integers, so the layout depends only on those stored numbers.
                Singletons.InstanceHolder091.Invoke(headerFormat, (StringAlignment) Singletons.ResourceReader.ReadInt32(32204));
                Singletons.SingletonHolder0435.Invoke(headerFormat, (StringAlignment) Singletons.ResourceReader.ReadInt32(32208));
                Singletons.SingletonHolder0775.Invoke(headerFormat, (StringTrimming) Singletons.ResourceReader.ReadInt32(32212));

                // Built the same way as the header from its own three stored integers, replacing
                // the body format from any earlier run.
                bodyFormat = Singletons.SingletonHolder066.Call();

                Singletons.InstanceHolder091.Invoke(bodyFormat, (StringAlignment) Singletons.ResourceReader.ReadInt32(32216));
                Singletons.SingletonHolder0435.Invoke(bodyFormat, (StringAlignment) Singletons.ResourceReader.ReadInt32(32220));
                Singletons.SingletonHolder0775.Invoke(bodyFormat, (StringTrimming) Singletons.ResourceReader.ReadInt32(32224));

                // The footer follows the same pattern with a third set of stored integers.
                footerFormat = Singletons.SingletonHolder066.Call();

                Singletons.InstanceHolder091.Invoke(footerFormat, (StringAlignment) Singletons.ResourceReader.ReadInt32(32228));
                Singletons.SingletonHolder0435.Invoke(footerFormat, (StringAlignment) Singletons.ResourceReader.ReadInt32(32232));
                Singletons.SingletonHolder0775.Invoke(footerFormat, (StringTrimming) Singletons.ResourceReader.ReadInt32(32236));
            }
            catch (Exception ex)
            {
                // Shows a value derived from the exception in a message box and does not rethrow.
                // Formats assigned before the failure keep their new values, and later ones keep
                // what they held before.
                Singletons.InstanceHolder34.Call(Singletons.SingletonHolder0445.Invoke(ex), Singletons.StringTable.ReadInternedString(37672), (MessageBoxButtons) Singletons.ResourceReader.ReadInt32(32240),
                    (MessageBoxIcon) Singletons.ResourceReader.ReadInt32(32244));
            }
        }

        /// <summary>
        ///     Populate each field with DataRow values
        /// </summary>
        private void FillLabelFromRow(DataRow row)
        {
            // Returns without writing anything when label is null; row itself is not checked here.
            if (label == null) return;

            // Takes a sequence of names from label and walks it by hand so that the finally block
            // can release the enumerator.
            IEnumerator<string> enumerator = Singletons.InstanceHolder1043.Invoke(Singletons.Holder032.Invoke(label));
            try
            {
                while (Singletons.SingletonHolder0453.Invoke(enumerator))
                {
                    var objectName = Singletons.InstanceHolder007.Invoke(enumerator);

                    // Skips names that fail the same test used in RegenForm, and null names; the
                    // test runs before the null check.
                    if (Singletons.SharedHolder095.Call(objectName) || objectName == null)
                        continue;

                    char letter;
                    // An integer derived from the name, minus a stored offset, selects a group of
                    // candidate names, and values with no case write nothing. For example, a name
                    // whose value is the offset plus 3 can only match the single fixed name in
                    // case 3.
                    switch (Singletons.SingletonHolder1035.Call(objectName) - Singletons.ResourceReader.ReadInt32(32136))
                    {
                        case 12:
                            // In this group, one character of the name at a stored position
                            // narrows three candidates to one before the full comparison. Case 9
                            // repeats the pattern and maps its three names to the same three
                            // columns in the same order.
                            letter = Singletons.SingletonHolder0062.Call(objectName, Singletons.ResourceReader.ReadInt32(32140));
                            if (letter == Singletons.ResourceReader.ReadInt32(32144))
                            {
                                // A write happens only when the whole name equals the candidate;
                                // label then receives the converted cell from the mapped column
                                // under that name.
                                if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106743)))
                                    Singletons.InstanceHolder41.Invoke(label, objectName,
                                        Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66823))));
                            }
                            else if (letter == Singletons.ResourceReader.ReadInt32(32148))
                            {
                                if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106702)))
                                    Singletons.InstanceHolder41.Invoke(label, objectName,
                                        Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66722))));
                            }
                            else if (letter == Singletons.ResourceReader.ReadInt32(32152))
                            {
                                if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106661)))
                                    Singletons.InstanceHolder41.Invoke(label, objectName,
                                        Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66775))));
                            }

                            break;
                        case 9:
                            letter = Singletons.SingletonHolder0062.Call(objectName, Singletons.ResourceReader.ReadInt32(32156));
                            if (letter == Singletons.ResourceReader.ReadInt32(32160))
                            {
                                if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106854)))
                                    Singletons.InstanceHolder41.Invoke(label, objectName,
                                        Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66823))));
                            }
                            else if (letter == Singletons.ResourceReader.ReadInt32(32164))
                            {
                                if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106819)))
                                    Singletons.InstanceHolder41.Invoke(label, objectName,
                                        Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66722))));
                            }
                            else if (letter == Singletons.ResourceReader.ReadInt32(32168))
                            {
                                if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106784)))
                                    Singletons.InstanceHolder41.Invoke(label, objectName,
                                        Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66775))));
                            }

                            break;
                        // Cases 3 and 0 read the same column, as do cases 5 and 2, so two
                        // different names receive the same value.
                        case 3:
                            if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106889)))
                                Singletons.InstanceHolder41.Invoke(label, objectName,
                                    Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66848))));
                            break;
                        case 0:
                            if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106912)))
                                Singletons.InstanceHolder41.Invoke(label, objectName,
                                    Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66848))));
                            break;
                        case 5:
                            if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106929)))
                                Singletons.InstanceHolder41.Invoke(label, objectName,
                                    Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66764))));
                            break;
                        case 2:
                            if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106956)))
                                Singletons.InstanceHolder41.Invoke(label, objectName,
                                    Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(66764))));
                            break;
                        // Case 8 is the only group that reads this column.
                        case 8:
                            if (Singletons.InstanceHolder141.Call(objectName, Singletons.StringTable.ReadInternedString(106977)))
                                Singletons.InstanceHolder41.Invoke(label, objectName,
                                    Singletons.SingletonHolder1086.Invoke(Singletons.InstanceHolder38.Invoke(row, Singletons.StringTable.ReadInternedString(86919))));
                            break;
                    }
                }
            }
            finally
            {
                // Releases the enumerator whether the loop finishes or a lookup throws.
                if (enumerator != null)
                    Singletons.SingletonHolder0553.Invoke(enumerator);
            }
        }
    }
}
