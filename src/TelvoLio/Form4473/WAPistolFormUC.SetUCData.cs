/*
 * Fills the control from the shared changeNotifier state. Flags and answers become check boxes,
 * and the acquisition and transfer arrays rebuild the two combo lists. The DataRow at CurrentIndex
 * in RecordTable and the notifier's detail properties fill the text boxes, and fixed slices of
 * CodeText and three further code strings fill the code boxes. Every column name, compared
 * literal, loop bound and substring position is read at run time through EmbeddedStringReader and
 * EmbeddedDataReader. After a Refresh, the method ends by setting whether buttonFirst and
 * buttonSecond are enabled, based on CurrentIndex and Records.Length.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using TelvoLio.Core;
using System;
using System.Data;
using System.Windows.Forms;

namespace TelvoLio.Form4473
{
    public partial class WAPistolFormUC : UserControl
    {
        /// <summary>
        /// Reads everything from changeNotifier, so that object must already describe the record to
        /// show. Only one block below catches exceptions; a failure anywhere else ends the method
        /// and leaves every later control with its earlier content.
        /// </summary>
        public void SetUCData()
        {
            // Each flag goes through Convert.ToBoolean, so the result depends on the flag's
            // runtime type. The value put in checkBoxFlagA here can be replaced later by the
            // ChoiceA branch.
            checkBoxFlagB.Checked = Convert.ToBoolean(changeNotifier.FlagB);
            checkBoxFlagC.Checked = Convert.ToBoolean(changeNotifier.FlagC);
            checkBoxFlagA.Checked = Convert.ToBoolean(changeNotifier.FlagA);
            // Each answer is compared with the same embedded literal, turning a match into 1 and a
            // mismatch or null answer into 0. The box is checked only when that number is greater
            // than its own threshold read from embedded data. With a threshold of 0, a match gives
            // 1 > 0 and checks the box, while a mismatch gives 0 > 0 and clears it.
            detailCheckBox11.Checked = (string.Equals(changeNotifier.Answer11, EmbeddedStringReader.ReadString(7296)) ? 1 : 0) > EmbeddedDataReader.ReadInt32(11800);
            detailCheckBox13.Checked = (string.Equals(changeNotifier.Answer13, EmbeddedStringReader.ReadString(7296)) ? 1 : 0) > EmbeddedDataReader.ReadInt32(11804);
            detailCheckBox12.Checked = (string.Equals(changeNotifier.Answer12, EmbeddedStringReader.ReadString(7296)) ? 1 : 0) > EmbeddedDataReader.ReadInt32(11808);
            detailCheckBox14.Checked = (string.Equals(changeNotifier.Answer14, EmbeddedStringReader.ReadString(7296)) ? 1 : 0) > EmbeddedDataReader.ReadInt32(11812);

            // Items is cleared first, so repeated calls do not append duplicate entries. The
            // loop's start index and step both come from embedded data, and the loop stops at the
            // array length, so no index past the end is read.
            cboAcquisitionType.Items.Clear();
            for (int e = EmbeddedDataReader.ReadInt32(11816); e < changeNotifier.AcquisitionTypes.Length; e += EmbeddedDataReader.ReadInt32(11820))
            {
                cboAcquisitionType.Items.Add(changeNotifier.AcquisitionTypes[e]);
            }

            cboTransferType.Items.Clear();
            for (int h = EmbeddedDataReader.ReadInt32(11824); h < changeNotifier.TransferTypes.Length; h += EmbeddedDataReader.ReadInt32(11828))
            {
                cboTransferType.Items.Add(changeNotifier.TransferTypes[h]);
            }
            // Text is assigned only after the rebuilt transfer list is in place.
            cboTransferType.Text = changeNotifier.TransferType;

            // Rows[CurrentIndex] throws when the index is outside the table, and so does a column
            // name the table lacks; neither is caught here. A DBNull cell shows as an empty string
            // through ToString.
            DataRow record = changeNotifier.RecordTable.Rows[changeNotifier.CurrentIndex];
            detailTextBox01.Text = record[EmbeddedStringReader.ReadString(5796)].ToString();
            detailTextBox03.Text = record[EmbeddedStringReader.ReadString(12283)].ToString();
            cboAcquisitionType.Text = record[EmbeddedStringReader.ReadString(11927)].ToString();
            // Only one box of each pair is written per call. A match sets detailCheckBox01, any
            // other value sets detailCheckBox02, and the box not written keeps whatever state it
            // already had. The Choice04, Choice03 and Choice07 pairs below work the same way.
            if (string.Equals(record[EmbeddedStringReader.ReadString(12375)].ToString(), EmbeddedStringReader.ReadString(12398)))
            {
                detailCheckBox01.Checked = EmbeddedDataReader.ReadInt32(11832) != 0;
            }
            else
            {
                detailCheckBox02.Checked = EmbeddedDataReader.ReadInt32(11836) != 0;
            }
            detailTextBox07.Text = record[EmbeddedStringReader.ReadString(11936)].ToString();
            detailTextBox08.Text = record[EmbeddedStringReader.ReadString(11947)].ToString();
            comboBoxThird.Text = record[EmbeddedStringReader.ReadString(12330)].ToString();
            detailTextBox27.Text = record[EmbeddedStringReader.ReadString(12364)].ToString();
            detailTextBox06.Text = changeNotifier.Detail06;

            if (string.Equals(changeNotifier.Choice04, EmbeddedStringReader.ReadString(29615)))
            {
                detailCheckBox04.Checked = EmbeddedDataReader.ReadInt32(11840) != 0;
            }
            else
            {
                detailCheckBox05.Checked = EmbeddedDataReader.ReadInt32(11844) != 0;
            }
            if (string.Equals(changeNotifier.Choice03, EmbeddedStringReader.ReadString(7564)))
            {
                detailCheckBox03.Checked = EmbeddedDataReader.ReadInt32(11848) != 0;
            }
            else
            {
                detailCheckBox06.Checked = EmbeddedDataReader.ReadInt32(11852) != 0;
            }

            detailTextBox15.Text = changeNotifier.Detail15;
            detailTextBox14.Text = changeNotifier.Detail14;
            detailTextBox13.Text = changeNotifier.Detail13;
            cboTransferType.Text = changeNotifier.TransferType;
            detailTextBox12.Text = changeNotifier.Detail12;
            detailTextBox04.Text = changeNotifier.Detail04;

            if (string.Equals(changeNotifier.Choice07, EmbeddedStringReader.ReadString(7296)))
            {
                detailCheckBox07.Checked = EmbeddedDataReader.ReadInt32(11856) != 0;
            }
            else
            {
                detailCheckBox08.Checked = EmbeddedDataReader.ReadInt32(11860) != 0;
            }

            detailTextBox16.Text = changeNotifier.Detail16;
            detailTextBox02.Text = changeNotifier.Detail02;
            detailTextBox11.Text = changeNotifier.Detail11;
            dateInput01.Text = changeNotifier.DateText01;
            detailTextBox05.Text = changeNotifier.Detail05;
            detailTextBox28.Text = changeNotifier.Detail28;
            detailTextBox29.Text = changeNotifier.Detail29;
            detailTextBox30.Text = changeNotifier.Detail30;
            detailTextBox10.Text = changeNotifier.Detail10;

            // A match writes checkBoxFlagA a second time, replacing the value taken from FlagA at
            // the top. Otherwise chkRequiresSerial is set and FlagA's value stands.
            if (string.Equals(changeNotifier.ChoiceA, EmbeddedStringReader.ReadString(7296)))
            {
                checkBoxFlagA.Checked = EmbeddedDataReader.ReadInt32(11864) != 0;
            }
            else
            {
                chkRequiresSerial.Checked = EmbeddedDataReader.ReadInt32(11868) != 0;
            }

            detailTextBox09.Text = changeNotifier.Detail09;
            detailTextBox23.Text = changeNotifier.Detail23;
            detailTextBox21.Text = changeNotifier.Detail21;
            detailTextBox22.Text = changeNotifier.Detail22;
            detailTextBox31.Text = changeNotifier.Detail31;
            detailTextBox19.Text = changeNotifier.Detail19;
            // A null or empty Detail20 falls back to Detail20Fallback, which is shown as it is
            // even if it is empty too.
            if (!string.IsNullOrEmpty(changeNotifier.Detail20))
            {
                detailTextBox20.Text = changeNotifier.Detail20;
            }
            else
            {
                detailTextBox20.Text = changeNotifier.Detail20Fallback;
            }
            dateInput02.Value = changeNotifier.Date02;

            // Each box gets Substring(start, length) of CodeText, with the two numbers read from
            // consecutive embedded entries. These calls sit outside the try, so a null CodeText,
            // or one shorter than start plus length, throws out of the method.
            detailTextBox17.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11872), EmbeddedDataReader.ReadInt32(11876));
            detailTextBox32.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11880), EmbeddedDataReader.ReadInt32(11884));
            detailTextBox34.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11888), EmbeddedDataReader.ReadInt32(11892));
            detailTextBox33.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11896), EmbeddedDataReader.ReadInt32(11900));
            detailTextBox38.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11904), EmbeddedDataReader.ReadInt32(11908));
            detailTextBox37.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11912), EmbeddedDataReader.ReadInt32(11916));
            detailTextBox36.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11920), EmbeddedDataReader.ReadInt32(11924));
            detailTextBox35.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11928), EmbeddedDataReader.ReadInt32(11932));
            detailTextBox45.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11936), EmbeddedDataReader.ReadInt32(11940));
            detailTextBox44.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11944), EmbeddedDataReader.ReadInt32(11948));
            detailTextBox43.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11952), EmbeddedDataReader.ReadInt32(11956));
            detailTextBox42.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11960), EmbeddedDataReader.ReadInt32(11964));
            detailTextBox41.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11968), EmbeddedDataReader.ReadInt32(11972));
            detailTextBox40.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11976), EmbeddedDataReader.ReadInt32(11980));
            detailTextBox39.Text = changeNotifier.CodeText.Substring(EmbeddedDataReader.ReadInt32(11984), EmbeddedDataReader.ReadInt32(11988));

            // Any exception in this block, including a short or null SecondCodeText, ThirdCodeText
            // or FourthCodeText, is swallowed. Every code box after the failing line is then left
            // empty.
            detailTextBox54.Text = detailTextBox53.Text = detailTextBox52.Text = detailTextBox51.Text = string.Empty;
            detailTextBox50.Text = detailTextBox49.Text = detailTextBox48.Text = detailTextBox47.Text = string.Empty;
            detailTextBox46.Text = detailTextBox57.Text = detailTextBox56.Text = detailTextBox55.Text = string.Empty;
            detailTextBox61.Text = detailTextBox60.Text = detailTextBox59.Text = detailTextBox58.Text = string.Empty;
            // The assignments run in order, so boxes written before a failing Substring keep their
            // new text. SecondCodeText feeds nine boxes, ThirdCodeText three and FourthCodeText
            // four.
            try
            {
                detailTextBox54.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(11992), EmbeddedDataReader.ReadInt32(11996));
                detailTextBox53.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12000), EmbeddedDataReader.ReadInt32(12004));
                detailTextBox52.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12008), EmbeddedDataReader.ReadInt32(12012));
                detailTextBox51.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12016), EmbeddedDataReader.ReadInt32(12020));
                detailTextBox50.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12024), EmbeddedDataReader.ReadInt32(12028));
                detailTextBox49.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12032), EmbeddedDataReader.ReadInt32(12036));
                detailTextBox48.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12040), EmbeddedDataReader.ReadInt32(12044));
                detailTextBox47.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12048), EmbeddedDataReader.ReadInt32(12052));
                detailTextBox46.Text = changeNotifier.SecondCodeText.Substring(EmbeddedDataReader.ReadInt32(12056), EmbeddedDataReader.ReadInt32(12060));
                detailTextBox57.Text = changeNotifier.ThirdCodeText.Substring(EmbeddedDataReader.ReadInt32(12064), EmbeddedDataReader.ReadInt32(12068));
                detailTextBox56.Text = changeNotifier.ThirdCodeText.Substring(EmbeddedDataReader.ReadInt32(12072), EmbeddedDataReader.ReadInt32(12076));
                detailTextBox55.Text = changeNotifier.ThirdCodeText.Substring(EmbeddedDataReader.ReadInt32(12080), EmbeddedDataReader.ReadInt32(12084));
                detailTextBox61.Text = changeNotifier.FourthCodeText.Substring(EmbeddedDataReader.ReadInt32(12088), EmbeddedDataReader.ReadInt32(12092));
                detailTextBox60.Text = changeNotifier.FourthCodeText.Substring(EmbeddedDataReader.ReadInt32(12096), EmbeddedDataReader.ReadInt32(12100));
                detailTextBox59.Text = changeNotifier.FourthCodeText.Substring(EmbeddedDataReader.ReadInt32(12104), EmbeddedDataReader.ReadInt32(12108));
                detailTextBox58.Text = changeNotifier.FourthCodeText.Substring(EmbeddedDataReader.ReadInt32(12112), EmbeddedDataReader.ReadInt32(12116));
            }
            catch
            {
            }

            detailTextBox25.Text = changeNotifier.Detail25;

            detailTextBox18.Text = changeNotifier.Detail18;
            detailTextBox24.Text = changeNotifier.Detail24;
            detailTextBox26.Text = changeNotifier.Detail26;
            // Refresh invalidates the control and its children and repaints them at once, before
            // the navigation buttons change.
            Refresh();

            // When Records.Length equals the embedded count, both buttons are set together and the
            // method returns, skipping the index tests below. Button state comes from
            // Records.Length, even though the row shown was taken from RecordTable.
            if (changeNotifier.Records.Length == EmbeddedDataReader.ReadInt32(12120))
            {
                buttonFirst.Enabled = EmbeddedDataReader.ReadInt32(12124) != 0;
                buttonSecond.Enabled = EmbeddedDataReader.ReadInt32(12128) != 0;
                return;
            }
            // These tests do not exclude one another. buttonFirst can be written by both of the
            // next two tests and buttonSecond by both of the last two, and the later assignment
            // wins. A button that no test matches keeps its previous Enabled state.
            if (changeNotifier.CurrentIndex == 0)
            {
                buttonFirst.Enabled = EmbeddedDataReader.ReadInt32(12132) != 0;
            }
            if (changeNotifier.CurrentIndex > EmbeddedDataReader.ReadInt32(12136))
            {
                buttonFirst.Enabled = EmbeddedDataReader.ReadInt32(12140) != 0;
            }
            // Each of these two tests adds its own embedded offset to CurrentIndex. When the two
            // offsets are equal, at most one test can hold for a given index, since one sum cannot
            // be both below and equal to Records.Length.
            if (changeNotifier.CurrentIndex + EmbeddedDataReader.ReadInt32(12144) < changeNotifier.Records.Length)
            {
                buttonSecond.Enabled = EmbeddedDataReader.ReadInt32(12148) != 0;
            }
            if (changeNotifier.CurrentIndex + EmbeddedDataReader.ReadInt32(12152) == changeNotifier.Records.Length)
            {
                buttonSecond.Enabled = EmbeddedDataReader.ReadInt32(12156) != 0;
            }
        }
    }
}
