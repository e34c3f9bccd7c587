/*
 * Handles saving the form and the firearm grid on the Export control. SaveForm copies control
 * values into the shared form4473 object. When a fixed date string parses, it writes that date
 * into a run of form4473 fields. It then fills three values left null, passes form4473 to a
 * DataAccess and stores the result back on it, and fills statusModel and hands it to the same
 * DataAccess. OnFirearmsGridMouseDown may call SaveForm and keep its result in currentRecordId,
 * which OnAddFirearmClick gives to AddFirearmDialog before reloading the grid. ImageToByteArray is
 * a separate helper that writes an image into a memory stream and returns its bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Payments.Receipts;
using DevComponents.DotNetBar.Controls;

namespace TelvoLio.Dispositions
{
    public partial class Export : UserControl
    {
        private int SaveForm()
        {
            // The DataAccess is created before the try, so the finally block passes it to
            // ConnectionCloser whether the body returns or throws. There is no catch, so any
            // failure reaches the caller.
            DataAccess dataAccess = DataAccessFactory.Invoke();
            // parsedDate stays at default(DateTime) if the parse below fails, and that default is
            // still written to statusModel near the end.
            DateTime parsedDate = default;
            try
            {
                // Values from the four text boxes go through SelfHolder017 before being stored;
                // the code box value is stored as read, without that step.
                Holder045.Invoke(form4473, SelfHolder017.Invoke(ControlValueReader.Invoke(identifierTextBox)));
                SingletonHolder078.Invoke(form4473, SelfHolder017.Invoke(ControlValueReader.Invoke(addressBox)));
                InstanceHolder0343.Invoke(form4473, SelfHolder017.Invoke(ControlValueReader.Invoke(importerTextBox)));
                BirchForge.Invoke(form4473, SelfHolder017.Invoke(ControlValueReader.Invoke(amountBox)));
                InstanceHolder1302.Invoke(form4473, ControlValueReader.Invoke(codeBox));
                // Sentinel022 parses a fixed DefaultValues string into parsedDate; only on success
                // is the date copied into the fields below, otherwise this method leaves them
                // untouched.
                if (Sentinel022.Invoke(DefaultValues.GetString(62505), ref parsedDate))
                {
                    CobaltBeacon.Invoke(form4473, parsedDate);
                    SingletonHolder071.Invoke(form4473, parsedDate);
                    BirchBeacon.Invoke(form4473, parsedDate);
                    InstanceHolder1192.Invoke(form4473, parsedDate);
                    SingletonHolder082.Invoke(form4473, parsedDate);
                    Holder077.Invoke(form4473, parsedDate);
                    Sentinel135.Invoke(form4473, parsedDate);
                    InstanceHolder145.Invoke(form4473, parsedDate);
                    InstanceHolder0333.Invoke(form4473, parsedDate);
                    InstanceHolder0333.Invoke(form4473, parsedDate);
                    Holder128.Invoke(form4473, parsedDate);
                    InstanceHolder0412.Invoke(form4473, parsedDate);
                    InstanceHolder0303.Invoke(form4473, parsedDate);
                    InstanceHolder1353.Invoke(form4473, parsedDate);
                    InstanceHolder078.Invoke(form4473, parsedDate);
                    InstanceHolder1344.Invoke(form4473, parsedDate);
                    InstanceHolder0622.Invoke(form4473, parsedDate);
                    SingletonHolder060.Invoke(form4473, parsedDate);
                }

                // Each of these three values is set only when null, all from the same
                // InstanceHolder0632 call on this control, so values already present are kept.
                if (Holder082.Invoke(form4473) == null)
                {
                    InstanceHolder020.Invoke(form4473, InstanceHolder0632.Invoke(this, BirchMirror.Invoke()));
                }

                if (InstanceHolder0392.Invoke(form4473) == null)
                {
                    InstanceHolder0764.Invoke(form4473, InstanceHolder0632.Invoke(this, BirchMirror.Invoke()));
                }

                if (SingletonHolder040.Invoke(form4473) == null)
                {
                    InstanceHolder0773.Invoke(form4473, InstanceHolder0632.Invoke(this, BirchMirror.Invoke()));
                }

                // The DataAccess result is written back on form4473 before any statusModel values
                // are read from it.
                Sentinel110.Invoke(form4473, InstanceHolder1263.Invoke(dataAccess, form4473));
                // statusModel receives the same value SaveForm returns, together with other
                // form4473 values, a constant, a value from InstanceHolder080 and parsedDate, and
                // is then passed to the DataAccess.
                InstanceHolder0804.Invoke(statusModel, InstanceHolder140.Invoke(form4473));
                EmberRelay.Invoke(statusModel, ConstantResolver.ReadInt32(22376));
                Holder087.Invoke(statusModel, Holder051.Invoke(form4473));
                InstanceHolder0393.Invoke(statusModel, DuneJournal.Invoke(form4473));
                Sentinel089.Invoke(statusModel, InstanceHolder128.Invoke(form4473));
                InstanceHolder0832.Invoke(statusModel, InstanceHolder080.Invoke());
                Sentinel129.Invoke(statusModel, parsedDate);
                Holder070.Invoke(dataAccess, statusModel);
                return InstanceHolder140.Invoke(form4473);
            }
            finally
            {
                if (dataAccess != null)
                {
                    ConnectionCloser.Invoke(dataAccess);
                }
            }
        }

        public byte[] ImageToByteArray(Image imageIn)
        {
            // The byte result is taken with Sentinel045 before the finally block runs, so handing
            // the stream to ConnectionCloser does not affect the returned array.
            MemoryStream stream = Holder046.Invoke();
            try
            {
                // SingletonHolder016 receives the image, the stream and a value that
                // SingletonHolder050 derives from the same image.
                SingletonHolder016.Invoke(imageIn, stream, SingletonHolder050.Invoke(imageIn));
                return Sentinel045.Invoke(stream);
            }
            finally
            {
                if (stream != null)
                {
                    ConnectionCloser.Invoke(stream);
                }
            }
        }

        private void OnFirearmsGridMouseDown(object sender, MouseEventArgs e)
        {
            // Only the mouse button matching a configured constant is handled; the addMenuItem
            // flag is set once up front and may be set again by the record check.
            if ((int)Sentinel108.Invoke(e) == ConstantResolver.ReadInt32(22380))
            {
                Sentinel004.Invoke(addMenuItem, ConstantResolver.ReadInt32(22384) != 0);
                // ValidateInputs can run twice: when currentRecordId differs from the constant but
                // validation fails, the else-if validates again. SaveForm runs when the id equals
                // the constant and validation passes, or when that second validation succeeds, and
                // its result replaces currentRecordId.
                if (currentRecordId != ConstantResolver.ReadInt32(22388) && ValidateInputs())
                {
                    Sentinel004.Invoke(addMenuItem, ConstantResolver.ReadInt32(22392) != 0);
                }
                else if (ValidateInputs())
                {
                    currentRecordId = SaveForm();
                    Sentinel004.Invoke(addMenuItem, ConstantResolver.ReadInt32(22396) != 0);
                }

                // The hit test uses the event coordinates. A hit of the matching type resets the
                // grid with BirchQuarry, flags the row at the hit index, sets deleteMenuItem and
                // returns early. Any other hit sets deleteMenuItem from its own constant.
                DataGridView.HitTestInfo hitTestInfo = EmberKernel.Invoke(firearmsGrid, SingletonHolder118.Invoke(e), ResourceToken28.Invoke(e));
                if ((int)InstanceHolder0802.Invoke(hitTestInfo) == ConstantResolver.ReadInt32(22400))
                {
                    BirchQuarry.Invoke(firearmsGrid);
                    AmberDispatcher.Invoke(GridSelectionWrapper.Invoke(CellAccessor.Invoke(firearmsGrid), DuneCanvas.Invoke(hitTestInfo)), ConstantResolver.ReadInt32(22404) != 0);
                    Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(22408) != 0);
                    return;
                }

                Sentinel004.Invoke(deleteMenuItem, ConstantResolver.ReadInt32(22412) != 0);
            }
        }

        private void OnAddFirearmClick(object sender, EventArgs e)
        {
            Point gridLocation = InstanceHolder0813.Invoke(firearmsGrid);
            int x = gridLocation.X;
            gridLocation = InstanceHolder0813.Invoke(firearmsGrid);
            Point origin = new Point(x, gridLocation.Y);
            Point screenPoint = BirchSummit.Invoke(firearmsGrid, origin);
            // X is the grid's screen X plus a constant. Y adds a grid value from Holder134 to the
            // screen Y and then divides the sum by another constant.
            Point dialogLocation = new Point(screenPoint.X + ConstantResolver.ReadInt32(22416), (screenPoint.Y + Holder134.Invoke(firearmsGrid)) / ConstantResolver.ReadInt32(22420));
            AddFirearmDialog dialog = InstanceHolder044.Invoke();
            try
            {
                // The dialog gets currentRecordId as held now, which may have been set by an
                // earlier SaveForm call from the grid handler.
                dialog.F4473ID = currentRecordId;
                InstanceHolder0532.Invoke(dialog, dialogLocation);
                DialogPresenter.Invoke(dialog);
                // An alert is shown only when the serial number text is not empty. alertElapsed is
                // a field, so its increment builds up across clicks and each alert receives the
                // running total.
                if (!EmptyChecker.Invoke(ControlValueReader.Invoke(dialog.comboBoxExSerialNumber)))
                {
                    alertElapsed += ConstantResolver.ReadInt32(22424);
                    AlertDisplay.Invoke(AlertFactory.Invoke(TextJoiner.Invoke(DefaultValues.GetString(50649), ControlValueReader.Invoke(dialog.comboBoxExSerialNumber), DefaultValues.GetString(62526)), alertElapsed, ConstantResolver.ReadInt32(22428), ConstantResolver.ReadInt32(22432), (eDesktopAlertColor)ConstantResolver.ReadInt32(22436), (eAlertPosition)ConstantResolver.ReadInt32(22440)));
                }
            }
            finally
            {
                // The dialog goes to ConnectionCloser even if showing it or building the alert
                // throws.
                if (dialog != null)
                {
                    ConnectionCloser.Invoke(dialog);
                }
            }

            // After the dialog, the grid is reloaded for currentRecordId and the count box shows
            // the row count. Export is enabled only when the row count exceeds a configured
            // constant.
            LoadRecords(currentRecordId);
            BirchQuarry.Invoke(firearmsGrid);
            TextBoxX countTextBox = countBox;
            int rowCount = Holder024.Invoke(CellAccessor.Invoke(firearmsGrid));
            TextSetter.Invoke(countTextBox, ByRefHelper.Invoke(ref rowCount));
            ControlEnabler.Invoke(exportButton, Holder024.Invoke(CellAccessor.Invoke(firearmsGrid)) > ConstantResolver.ReadInt32(22444));
        }
    }
}
