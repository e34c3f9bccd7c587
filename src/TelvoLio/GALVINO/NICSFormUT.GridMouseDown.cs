/*
 * Handles a mouse press on the personnel grid: it finds the clicked row and loads that person's
 * record. It stamps the record's check date, saves it, and then copies the buyer's details into
 * input elements of the page shown in the browser control. GridMouseDown2 relies on the form's
 * shared dataGrid, dataAccess, browser and currentRecord members. The save happens before any page
 * element is touched.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using TelvoLio.Models;
using PdfExport;

namespace TelvoLio.GALVINO
{
    public partial class NICSFormUT : OfficeForm
    {
        /// <summary>
        /// Loads and saves the record, then fills the page. A click off the rows keeps the row
        /// index read from ResourceBlob.
        /// </summary>
        private void GridMouseDown2(object sender, MouseEventArgs e)
        {
            // Any exception, including a row index outside the grid or a missing page element, is
            // caught and its message shown; a failure part way through still leaves the page
            // partly filled.
            try
            {
                var hit = dataGrid.HitTest(e.X, e.Y);
                int rowIndex = ResourceBlob.ReadInt32(44028);
                // The hit row replaces the stored index only when the hit type equals a value read
                // from ResourceBlob.
                if ((int)hit.Type == ResourceBlob.ReadInt32(44032))
                    rowIndex = hit.RowIndex;
                // A cell value that Convert.ToInt32 cannot handle throws and ends up in the catch
                // below.
                var personnelId = Convert.ToInt32(dataGrid.Rows[rowIndex].Cells[ResourceBlob.ReadInt32(44036)].Value);

                currentRecord = dataAccess.GetF4473ByPersonnel(personnelId);
                Form4473 f4473 = currentRecord;
                DateTime today, checkDate;
                // The check date is the transfer date, except when the transfer date equals the
                // date parsed from the table string. In that case today's date with its time cut
                // off is used.
                if (currentRecord.TransferDate != DateTime.Parse(StringTable.Get(40227)))
                {
                    checkDate = currentRecord.TransferDate;
                }
                else
                {
                    today = DateTime.Now;
                    checkDate = today.Date;
                }
                f4473.NicsCheckDate = checkDate;
                // The record is saved and the personnel info updated before any field is filled,
                // so a later page failure does not undo them.
                dataAccess.SaveF4473(currentRecord);
                dataAccess.UpdatePersonnelInfo(personnelId);

                // Clearing first matters because the middle name is written only when present;
                // without it, the previous buyer's middle name would stay.
                ClearFormFields();
                if (!string.IsNullOrWhiteSpace(currentRecord.BuyerMiddleName))
                    browser.Document.GetElementById(StringTable.Get(54544)).SetAttribute(StringTable.Get(3105), currentRecord.BuyerMiddleName);
                browser.Document.GetElementById(StringTable.Get(8365)).SetAttribute(StringTable.Get(3105), currentRecord.BuyerLastName);
                browser.Document.GetElementById(StringTable.Get(54551)).SetAttribute(StringTable.Get(3105), currentRecord.BuyerFirstName);
                browser.Document.GetElementById(StringTable.Get(54570)).SetAttribute(StringTable.Get(3105), currentRecord.BuyerSuffix);
                browser.Document.GetElementById(StringTable.Get(54591)).SetAttribute(StringTable.Get(3105), currentRecord.BuyerSsn);

                // string.Equals is ordinal and case-sensitive, so any other value, null included,
                // gets the second option.
                if (string.Equals(currentRecord.BuyerSex, StringTable.Get(40343)))
                    browser.Document.GetElementById(StringTable.Get(40346)).SetAttribute(StringTable.Get(3105), StringTable.Get(40343));
                else
                    browser.Document.GetElementById(StringTable.Get(40346)).SetAttribute(StringTable.Get(3105), StringTable.Get(40353));

                if (!string.IsNullOrWhiteSpace(currentRecord.PlaceOfBirth))
                {
                    string placeOfBirth = currentRecord.PlaceOfBirth;
                    // The separator array, the separator's position and character, and the index
                    // of the kept part all come from ResourceBlob. An index past the number of
                    // parts throws.
                    char[] separators = new char[ResourceBlob.ReadInt32(44040)];
                    separators[ResourceBlob.ReadInt32(44044)] = (char)ResourceBlob.ReadInt32(44048);
                    string birthPlacePart = placeOfBirth.Split(separators)[ResourceBlob.ReadInt32(44052)].Trim();
                    browser.Document.GetElementById(StringTable.Get(54612)).SetAttribute(StringTable.Get(3105), birthPlacePart);
                }

                if (!string.IsNullOrWhiteSpace(currentRecord.BirthStateCode))
                {
                    // This writes to the same element as the place of birth, so the state name
                    // replaces it when both are set.
                    string birthState = dataAccess.GetStateName(currentRecord.BirthStateCode);
                    browser.Document.GetElementById(StringTable.Get(54612)).SetAttribute(StringTable.Get(3105), birthState);
                }

                // A default is written first. Each race check below may overwrite it, so the last
                // matching check in this order wins; RaceWhite beats the rest.
                browser.Document.GetElementById(StringTable.Get(54619)).SetAttribute(StringTable.Get(3105), StringTable.Get(24737));
                if (currentRecord.RaceAmericanIndian == ResourceBlob.ReadInt32(44056))
                    browser.Document.GetElementById(StringTable.Get(54619)).SetAttribute(StringTable.Get(3105), StringTable.Get(24740));
                if (currentRecord.RaceAsian == ResourceBlob.ReadInt32(44060))
                    browser.Document.GetElementById(StringTable.Get(54619)).SetAttribute(StringTable.Get(3105), StringTable.Get(24743));
                if (currentRecord.RacePacificIslander == ResourceBlob.ReadInt32(44064))
                    browser.Document.GetElementById(StringTable.Get(54619)).SetAttribute(StringTable.Get(3105), StringTable.Get(24743));
                if (currentRecord.RaceBlack == ResourceBlob.ReadInt32(44068))
                    browser.Document.GetElementById(StringTable.Get(54619)).SetAttribute(StringTable.Get(3105), StringTable.Get(24746));
                if (currentRecord.RaceWhite == ResourceBlob.ReadInt32(44072))
                    browser.Document.GetElementById(StringTable.Get(54619)).SetAttribute(StringTable.Get(3105), StringTable.Get(10388));

                if (currentRecord.Ethnicity == ResourceBlob.ReadInt32(44076))
                    browser.Document.GetElementById(StringTable.Get(54628)).SetAttribute(StringTable.Get(3105), StringTable.Get(54684));
                else
                    browser.Document.GetElementById(StringTable.Get(54628)).SetAttribute(StringTable.Get(3105), StringTable.Get(54707));

                // The two height values are joined with no separator. For example, 5 feet and 11
                // inches gives "511".
                browser.Document.GetElementById(StringTable.Get(54651)).SetAttribute(StringTable.Get(3105), string.Concat(currentRecord.HeightFeet, currentRecord.HeightInches));
                browser.Document.GetElementById(StringTable.Get(54664)).SetAttribute(StringTable.Get(3105), currentRecord.Weight);

                HtmlElement birthDateElement = browser.Document.GetElementById(StringTable.Get(54677));
                string valueAttribute = StringTable.Get(3105);
                string dateFormat = StringTable.Get(17137);
                // today is reused only as a temporary here. Month, day and year are passed to the
                // table's format string in that order.
                today = currentRecord.DateOfBirth;
                object month = today.Month;
                today = currentRecord.DateOfBirth;
                object day = today.Day;
                today = currentRecord.DateOfBirth;
                birthDateElement.SetAttribute(valueAttribute, string.Format(dateFormat, month, day, (object)today.Year));
            }
            catch (Exception ex)
            {
                // The message box is owned by this form, and the exception is not rethrown.
                MessageBox.Show(this, ex.Message);
            }
        }
    }
}
