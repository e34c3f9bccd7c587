/*
 * Fills this form's text boxes and date inputs from cells of detailTable, and its remark box from
 * historyTable, then handles form load by setting up and placing a second ManInquiryDetail. Every
 * field goes through Cell or CellText, which turn a pair of integer keys into a row argument and a
 * column name. Three fields pick between two columns depending on StringChecker.Call. The last
 * three fields are read inside empty catch blocks, so a failure there leaves that control
 * unchanged while the rest stay loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataAccess;

namespace TelvoLio.ManInquire
{
    public partial class ManInquiryDetail : OfficeForm
    {
        /// <summary>
        /// The row argument is the integer ConfigValues gives for rowKey, and the column is the
        /// string ResourceStrings gives for columnKey. Callers pass a different rowKey on every
        /// call, so nothing here shows that two calls read the same row.
        /// </summary>
        private object Cell(DataTable table, int rowKey, int columnKey)
        {
            return RowFieldReader.Invoke(SingletonHolder0282.Invoke(Singleton023.Invoke(table), ConfigValues.GetInt(rowKey)), ResourceStrings.GetString(columnKey));
        }

        /// <summary>
        /// Returns the cell passed through InstanceHolder087.Invoke, which is the form every text
        /// box receives.
        /// </summary>
        private string CellText(DataTable table, int rowKey, int columnKey)
        {
            return InstanceHolder087.Invoke(Cell(table, rowKey, columnKey));
        }

        private void LoadFields()
        {
            InstanceHolder038.Invoke(firearmOwnerTextBox, CellText(detailTable, 38088, 9692));
            TextBoxX target = firearmBarrelTextBox;
            string text;
            // When StringChecker.Call is false for column key 20920, that column is read a second
            // time and used. Otherwise the barrel box takes column key 9788.
            if (!StringChecker.Call(CellText(detailTable, 38092, 20920)))
            {
                text = CellText(detailTable, 38096, 20920);
            }
            else
            {
                text = CellText(detailTable, 38100, 9788);
            }
            InstanceHolder038.Invoke(target, text);
            InstanceHolder038.Invoke(cityBox, CellText(detailTable, 38104, 9639));
            InstanceHolder038.Invoke(firearmTypeTextBox, CellText(detailTable, 38108, 9664));
            InstanceHolder038.Invoke(departmentBox, CellText(detailTable, 38112, 9681));
            // Same two-column choice as the barrel box, but the ternary is written the other way
            // round: a true result falls back to column key 9717.
            InstanceHolder038.Invoke(firearmModelTextBox, StringChecker.Call(CellText(detailTable, 38116, 20979)) ? CellText(detailTable, 38124, 9717) : CellText(detailTable, 38120, 20979));
            InstanceHolder038.Invoke(firearmMakeTextBox, CellText(detailTable, 38128, 9740));
            InstanceHolder038.Invoke(firearmSerialTextBox, StringChecker.Call(CellText(detailTable, 38132, 21021)) ? CellText(detailTable, 38140, 9765) : CellText(detailTable, 38136, 21021));
            InstanceHolder038.Invoke(contactBox, CellText(detailTable, 38144, 9820));
            InstanceHolder038.Invoke(historyOwnerTextBox, CellText(detailTable, 38148, 9843));
            InstanceHolder038.Invoke(historyStatusTextBox, CellText(detailTable, 38152, 9872));
            InstanceHolder038.Invoke(historyNoteTextBox, CellText(detailTable, 38156, 9901));
            InstanceHolder038.Invoke(faxBox, CellText(detailTable, 38160, 9924));
            InstanceHolder038.Invoke(addressBox, CellText(detailTable, 38164, 9949));
            InstanceHolder038.Invoke(historyCodeTextBox, CellText(detailTable, 38168, 9970));
            InstanceHolder038.Invoke(emailBox, CellText(detailTable, 38172, 9991));
            // This date and every field above it have no guard, so an exception here ends
            // LoadFields before the later fields are filled.
            SharedHolder26.Invoke(birthDateInput, SingletonHolder0043.Call(Cell(detailTable, 38176, 13678)));
            InstanceHolder038.Invoke(codeBox, CellText(detailTable, 38180, 20786));
            InstanceHolder038.Invoke(nameBox, CellText(detailTable, 38184, 20830));
            InstanceHolder038.Invoke(phoneBox, CellText(detailTable, 38188, 21175));
            // Each of the remaining reads has its own empty catch, so one failure doesn't skip the
            // others.
            try
            {
                InstanceHolder038.Invoke(remarkBox, CellText(historyTable, 38192, 83120));
            }
            catch
            {
            }
            try
            {
                SharedHolder26.Invoke(startDateInput, SingletonHolder0043.Call(Cell(detailTable, 38196, 20740)));
            }
            catch
            {
            }
            try
            {
                SharedHolder26.Invoke(endDateInput, SingletonHolder0043.Call(Cell(detailTable, 38200, 20872)));
            }
            catch
            {
            }
        }

        private void OnDetailLoad(object sender, EventArgs e)
        {
            SharedHolder06.Call(this, SingletonHolder079.Call(Cell(detailTable, 38204, 46983)));
            // The dialog is whatever ActiveContext.Call returns, not this instance.
            ManInquiryDetail dialog = ActiveContext.Call();
            try
            {
                SharedHolder06.Invoke(dialog, Singleton073.Call(this));
                SingletonHolder1413.Invoke(dialog, (FormStartPosition)ConfigValues.GetInt(38208));
                Point location = SingletonHolder0153.Call(this, Point.Empty);
                // location is passed by ref, so it is read again before computing the Y offset.
                int x = SingletonHolder0933.Call(ref location) + ConfigValues.GetInt(38212);
                location = SingletonHolder0153.Call(this, Point.Empty);
                LocationSetter.Invoke(dialog, new Point(x, PointY.Call(ref location) + ConfigValues.GetInt(38216)));
                SingletonHolder0412.Invoke(dialog);
            }
            finally
            {
                // Runs even when a step above throws. The null check covers ActiveContext.Call
                // returning null.
                if (dialog != null)
                {
                    SingletonHolder119.Invoke(dialog);
                }
            }
        }
    }
}
