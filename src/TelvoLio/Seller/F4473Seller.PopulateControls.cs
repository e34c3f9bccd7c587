/*
 * Fills the form's text boxes and check boxes from TransferRecord, saves records and status
 * through DataAccess, and runs a countdown that reloads the grids. Each check box is checked when
 * its record field equals an integer read from EmbeddedDataReader, and paired boxes for one field
 * read two different offsets. The save methods write the status only after SaveF4473 reports
 * success, except SaveRecordAlways, which writes only the status. The timer counts
 * progressCircle01 and intervalTextBox down, and at zero reloads the grids and resets both to
 * interval, which OnFormLoad takes from intervalSlider.
 */
using App.Singletons;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Core;
using TelvoLio.Models;
using System;
using System.Windows.Forms;

namespace TelvoLio.Seller
{
    public partial class F4473Seller : OfficeForm
    {
        #region private methods

        /// <summary>
        /// Does nothing when TransferRecord is null, so the controls keep whatever they already
        /// show.
        /// </summary>
        private void PopulateControls()
        {
            if (TransferRecord != null)
            {
                textBox05.Text = TransferRecord.PurchaseMakeModelCaliber;
                textBox04.Text = TransferRecord.PurchaseTypeOfFirearm;
                textBox08.Text = TransferRecord.PurchaseSerialNumber;
                // The parameterless DateTime.ToString formats with the current culture.
                textBox03.Text = TransferRecord.PurchaseDate.ToString();
                textBox07.Text = TransferRecord.PurchaseImporter;
                textBox06.Text = TransferRecord.PurchaseManufactuerer;
                // The two boxes for IsPurchaseHandgun are compared against separate embedded
                // integers, so they are set independently. The same pattern repeats for each pair
                // below.
                checkBox12.Checked = TransferRecord.IsPurchaseHandgun == EmbeddedDataReader.ReadInt32(46920);
                checkBox11.Checked = TransferRecord.IsPurchaseHandgun == EmbeddedDataReader.ReadInt32(46924);
                checkBox10.Checked = TransferRecord.IsPurchaseOther == EmbeddedDataReader.ReadInt32(46932);
                checkBox09.Checked = TransferRecord.IsPurchaseOther == EmbeddedDataReader.ReadInt32(46936);
                checkBox08.Checked = TransferRecord.TransferPremisOrResidence == EmbeddedDataReader.ReadInt32(46944);
                checkBox07.Checked = TransferRecord.TransferPremisOrResidence == EmbeddedDataReader.ReadInt32(46948);
                checkBox06.Checked = TransferRecord.AllAbove == EmbeddedDataReader.ReadInt32(46956);
                checkBox05.Checked = TransferRecord.AllAbove == EmbeddedDataReader.ReadInt32(46960);
                checkBox04.Checked = TransferRecord.SFNoBothLW == EmbeddedDataReader.ReadInt32(46968);
                checkBox03.Checked = TransferRecord.SFNoBothLW == EmbeddedDataReader.ReadInt32(46972);
                textBox02.Text = TransferRecord.F2ManuImpoName;

                // The date is shown only when it is neither DateTime.MinValue nor the date parsed
                // from an embedded string; either value blanks textBox01. Because &&
                // short-circuits, the parse runs only when the date is not MinValue.
                if (TransferRecord.F2ManuImpoDate != DateTime.MinValue
                    && TransferRecord.F2ManuImpoDate != DateTime.Parse(EmbeddedStringReader.ReadString(145553)))
                {
                    textBox01.Text = TransferRecord.F2ManuImpoDate.ToString();
                }
                else
                {
                    textBox01.Text = string.Empty;
                }

                textBox09.Text = TransferRecord.F2ManuImpoCollName;
                // checkBox13 to checkBox23 map one-to-one onto Question13 to Question23, each
                // against its own embedded integer.
                checkBox02.Checked = TransferRecord.PurchaseNameFirst == EmbeddedDataReader.ReadInt32(46980);
                checkBox01.Checked = TransferRecord.PurchaseNameFirst == EmbeddedDataReader.ReadInt32(46984);
                checkBox13.Checked = TransferRecord.Question13 == EmbeddedDataReader.ReadInt32(46992);
                checkBox14.Checked = TransferRecord.Question14 == EmbeddedDataReader.ReadInt32(46996);
                checkBox15.Checked = TransferRecord.Question15 == EmbeddedDataReader.ReadInt32(47000);
                checkBox16.Checked = TransferRecord.Question16 == EmbeddedDataReader.ReadInt32(47004);
                checkBox17.Checked = TransferRecord.Question17 == EmbeddedDataReader.ReadInt32(47008);
                checkBox18.Checked = TransferRecord.Question18 == EmbeddedDataReader.ReadInt32(47012);
                checkBox19.Checked = TransferRecord.Question19 == EmbeddedDataReader.ReadInt32(47016);
                checkBox20.Checked = TransferRecord.Question20 == EmbeddedDataReader.ReadInt32(47020);
                checkBox21.Checked = TransferRecord.Question21 == EmbeddedDataReader.ReadInt32(47024);
                checkBox22.Checked = TransferRecord.Question22 == EmbeddedDataReader.ReadInt32(47028);
                checkBox23.Checked = TransferRecord.Question23 == EmbeddedDataReader.ReadInt32(47032);
            }
        }

        private void SaveRecord()
        {
            // SelectedFirearmId is assigned before the save, so it changes even when SaveF4473
            // returns false.
            SelectedFirearmId = currentForm.FirearmId;
            using (DataAccess dac = new DataAccess())
            {
                // statusModel is written only after the form save succeeds, so a failed save
                // leaves the stored status untouched.
                if (dac.SaveF4473(currentForm))
                {
                    dac.SaveStatus(statusModel);
                }
            }
        }

        private void DeleteRecord(int id)
        {
            using (DataAccess dac = new DataAccess())
            {
                dac.DeleteF4473(id);
            }
        }

        /// <summary>
        /// Works like SaveRecord, but with the caller's form and status, and it leaves
        /// SelectedFirearmId unchanged.
        /// </summary>
        private void SaveRecordStatus(F4473 form, Status_Model status)
        {
            using (DataAccess dac = new DataAccess())
            {
                if (dac.SaveF4473(form))
                {
                    dac.SaveStatus(status);
                }
            }
        }

        /// <summary>
        /// Writes statusModel without saving any form first.
        /// </summary>
        private void SaveRecordAlways()
        {
            using (DataAccess dac = new DataAccess())
            {
                dac.SaveStatus(statusModel);
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // When the product name matches an embedded string, the tick does nothing at all.
            if (Application.ProductName == EmbeddedStringReader.ReadString(29197))
            {
                return;
            }
            try
            {
                // At zero, sort orders are restored before the grids are rebound and reapplied
                // afterward, and then the countdown restarts at interval.
                if (progressCircle01.Value == 0)
                {
                    buttonOne.Enabled = EmbeddedDataReader.ReadInt32(47036) != 0;
                    RestoreSortOrders();
                    BindGrids();
                    ApplySortState();
                    progressCircle01.Value = interval;
                    intervalTextBox.Text = interval.ToString();
                }
                else
                {
                    progressCircle01.Value = progressCircle01.Value - EmbeddedDataReader.ReadInt32(47040);
                    // The remaining count is parsed back from intervalTextBox on each tick, so
                    // that text box serves as the counter. Any exception in the tick is caught and
                    // discarded, and the timer keeps firing.
                    int remaining = int.Parse(intervalTextBox.Text) - EmbeddedDataReader.ReadInt32(47044);
                    intervalTextBox.Text = remaining.ToString();
                }
            }
            catch
            {
            }
        }

        private void OnFormClosed(object sender, EventArgs e)
        {
            // Closing starts refreshTimer and stops ProgressTimer.
            refreshTimer.Start();
            ProgressTimer.Stop();
        }

        /// <summary>
        /// Uses the same restore, bind and apply order as the timer. The circle is reset only when
        /// autoSaveSwitch is on, but the text is always reset.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            RestoreSortOrders();
            BindGrids();
            ApplySortState();
            if (autoSaveSwitch.Value)
            {
                progressCircle01.Value = interval;
            }
            intervalTextBox.Text = interval.ToString();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // interval is fixed from the slider at load, and it is also the circle's Maximum, so
            // the countdown starts full.
            interval = intervalSlider.Value;
            progressCircle01.Maximum = interval;
            progressCircle01.Value = interval;
            intervalTextBox.Text = interval.ToString();
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            // Turning the switch on restarts the countdown from a full circle.
            if (autoSaveSwitch.Value)
            {
                refreshTimer.Start();
                progressCircle01.Value = interval;
                return;
            }
            refreshTimer.Stop();
            // Turning it off stops refreshTimer and sets the circle to an embedded value.
            progressCircle01.Value = EmbeddedDataReader.ReadInt32(47048);
        }

        #endregion private methods
    }
}
