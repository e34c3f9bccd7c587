/*
 * Saves the firearm being edited after the user confirms a dialog, copying the form inputs into
 * firearmTable, clearing a fixed set of its cells and tagging it with selectedId before handing it
 * over with the connection. Only when that save call returns true does it build and save a history
 * table holding user data, a status text and a message built from selectedId. It then shows a
 * desktop alert through ShowSaveAlert, resets the form and refreshes the list. Every cell write
 * goes through SetCell, which resolves its position and column name from integer keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm : OfficeForm
    {
        #region Events
        private void SaveFirearmClick(object sender, EventArgs e)
        {
            // Evaluated before any SetCell call, so it sees the table as it stood before this
            // save. The bool becomes 1u or 0u and must exceed the flag as unsigned: 0u exceeds
            // nothing, and 1u exceeds only 0. So flagged is true only when the check returns true
            // and the flag is 0.
            bool flagged = (InstanceHolder0412.Invoke(
                                StaticHolder013.Invoke(
                                    SingletonHolder0132.Invoke(
                                        InstanceHolder044.Invoke(InstanceHolder713.Invoke(firearmTable), IntConstants.GetFlag(73152)),
                                        StringResources.GetString(26566))),
                                StringResources.GetString(128038)) ? 1u : 0u) > (uint)IntConstants.GetFlag(73156);

            // The save goes ahead only when the dialog's result, cast to int, equals the expected
            // flag; any other answer leaves the table untouched.
            if ((int)SelfHolder047.Call(StringResources.GetString(296717), StringResources.GetString(296937),
                    (MessageBoxButtons)IntConstants.GetFlag(73160),
                    (MessageBoxIcon)IntConstants.GetFlag(73164),
                    (MessageBoxDefaultButton)IntConstants.GetFlag(73168)) != IntConstants.GetFlag(73172))
                return;

            // Sixteen inputs are read through FormNameReader; fieldInput17 alone goes through
            // ValueReader.
            SetCell(firearmTable, 73176, 11050, FormNameReader.Invoke(fieldInput01));
            SetCell(firearmTable, 73180, 49592, FormNameReader.Invoke(fieldInput02));
            SetCell(firearmTable, 73184, 11075, FormNameReader.Invoke(fieldInput03));
            SetCell(firearmTable, 73188, 11086, FormNameReader.Invoke(fieldInput04));
            SetCell(firearmTable, 73192, 11111, FormNameReader.Invoke(fieldInput05));
            SetCell(firearmTable, 73196, 11134, FormNameReader.Invoke(fieldInput06));
            SetCell(firearmTable, 73200, 11159, FormNameReader.Invoke(fieldInput07));
            SetCell(firearmTable, 73204, 32678, FormNameReader.Invoke(fieldInput08));
            SetCell(firearmTable, 73208, 11949, FormNameReader.Invoke(fieldInput09));
            SetCell(firearmTable, 73212, 12001, FormNameReader.Invoke(fieldInput10));
            SetCell(firearmTable, 73216, 11972, FormNameReader.Invoke(fieldInput11));
            SetCell(firearmTable, 73220, 12030, FormNameReader.Invoke(fieldInput12));
            SetCell(firearmTable, 73224, 12053, FormNameReader.Invoke(fieldInput13));
            SetCell(firearmTable, 73228, 12078, FormNameReader.Invoke(fieldInput14));
            SetCell(firearmTable, 73232, 49634, FormNameReader.Invoke(fieldInput15));
            SetCell(firearmTable, 73236, 49655, FormNameReader.Invoke(fieldInput16));
            SetCell(firearmTable, 73240, 11358, ValueReader.Invoke(fieldInput17));
            // These cells are written as DBNull on every save, whatever they held before.
            SetCell(firearmTable, 73244, 26368, DBNull.Value);
            SetCell(firearmTable, 73248, 26399, DBNull.Value);
            SetCell(firearmTable, 73252, 26436, DBNull.Value);
            SetCell(firearmTable, 73256, 26473, DBNull.Value);
            SetCell(firearmTable, 73260, 26504, DBNull.Value);
            SetCell(firearmTable, 73264, 26537, DBNull.Value);
            SetCell(firearmTable, 73268, 155843, DBNull.Value);
            SetCell(firearmTable, 73272, 26601, DBNull.Value);
            SetCell(firearmTable, 73276, 26566, DBNull.Value);
            SetCell(firearmTable, 73280, 26316, DBNull.Value);
            // This cell is cleared only when SingletonHolder0922 returns true.
            if (SingletonHolder0922.Call())
                SetCell(firearmTable, 73284, 25650, DBNull.Value);
            // Ties the saved record to the currently selected item.
            SetCell(firearmTable, 73288, 34169, selectedId);
            SetCell(firearmTable, 73292, 155889, DBNull.Value);

            StaticHolder070.Invoke(firearmTable, StringResources.GetString(26155));

            // A false result skips the history step and falls through to the failure alert below.
            if (StaticHolder096.Invoke(connection, firearmTable, IntConstants.GetFlag(73296) != 0))
            {
                DataTable history = WaleHolder.Invoke(connection, IntConstants.GetFlag(73300));
                StaticHolder070.Invoke(history, StringResources.GetString(296085));
                // The element of this array picked by a flag is passed on when filling the first
                // history cell.
                List<string>[] userData = DataRowLoader.Invoke(connection, user_id);

                SetCell(history, 73304, 30700, InstanceHolder382.Invoke(userData[IntConstants.GetFlag(73308)], IntConstants.GetFlag(73312)));
                // Picks one of two status texts from flagged, computed before the form values
                // overwrote the table.
                SetCell(history, 73316, 296122, flagged ? StringResources.GetString(297025) : StringResources.GetString(296958));
                SetCell(history, 73320, 296191, SingletonHolder0765.Call());
                // selectedId is passed by ref here, so the next line writes whatever value it
                // holds after this call.
                SetCell(history, 73324, 296214, SingletonHolder1113.Call(StringResources.GetString(296243), SingletonHolder078.Call(ref selectedId), StringResources.GetString(296274)));
                SetCell(history, 73328, 21088, selectedId);

                bool historySaved = StaticHolder096.Invoke(connection, history, IntConstants.GetFlag(73332) != 0);
                InstanceHolder1384.Invoke(connection, selectedId);

                // The counter is raised before the alert so ShowSaveAlert passes the updated
                // value.
                alertCounter += IntConstants.GetFlag(73336);
                ShowSaveAlert(296309, 73340, 73344, 73348, 73352);

                ResetFormValues();
                RefreshFirearms();
                // Returning here keeps the failure alert below from also appearing after a
                // successful save.
                return;
            }

            alertCounter += IntConstants.GetFlag(73356);
            ShowSaveAlert(296370, 73360, 73364, 73368, 73372);
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Resolves an element of the table from the integer that rowFlag maps to and a column name
        /// from columnKey, then passes both with the value to SingletonHolder1443.
        /// </summary>
        private void SetCell(DataTable table, int rowFlag, int columnKey, object value)
        {
            SingletonHolder1443.Invoke(
                InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), IntConstants.GetFlag(rowFlag)),
                StringResources.GetString(columnKey),
                value);
        }

        /// <summary>
        /// Builds the alert text from two fixed strings around a value derived from selectedId
        /// (passed by ref), then passes it with alertCounter, two flags and the DevComponents color
        /// and position enums to SelfHolder008.
        /// </summary>
        private void ShowSaveAlert(int messageKey, int firstFlag, int secondFlag, int colorFlag, int positionFlag)
        {
            SelfHolder008.Invoke(InstanceHolder0654.Call(
                SingletonHolder1113.Call(StringResources.GetString(296243), SingletonHolder078.Call(ref selectedId), StringResources.GetString(messageKey)),
                alertCounter,
                IntConstants.GetFlag(firstFlag),
                IntConstants.GetFlag(secondFlag),
                (eDesktopAlertColor)IntConstants.GetFlag(colorFlag),
                (eAlertPosition)IntConstants.GetFlag(positionFlag)));
        }

        #endregion Methods
    }
}
