using System;
using System.Data;
using System.Windows.Forms;
using Singletons;

namespace TelvoLio.Dashboad.QuickView
{
    public partial class QuickView : DevComponents.DotNetBar.OfficeForm
    {
        private void LoadRecords(string selectedCategory = "all")
        {
            var val = string.Empty;
            var filter = selectedCategory == StringTable.ReadInternedString(117424) ? string.Empty : StringTable.ReadInternedString(143441);
            var dt = new DataTable();
            dt.Columns.Add(StringTable.ReadInternedString(42786), typeof(string));
            dt.Columns.Add(StringTable.ReadInternedString(143051), typeof(string));
            dt.Columns.Add(StringTable.ReadInternedString(143066), typeof(string));
            var rows = dt.Rows;
            var values = new object[3]
            {
                StringTable.ReadInternedString(142001),
                StringTable.ReadInternedString(101553),
                StringTable.ReadInternedString(143564)
            };
            rows.Add(values);
            var rows2 = dt.Rows;
            var values2 = new object[3]
            {
                StringTable.ReadInternedString(143100),
                StringTable.ReadInternedString(101013),
                StringTable.ReadInternedString(143579)
            };
            rows2.Add(values2);
            var rows3 = dt.Rows;
            var values3 = new object[3]
            {
                StringTable.ReadInternedString(67240),
                StringTable.ReadInternedString(66722),
                StringTable.ReadInternedString(143594)
            };
            rows3.Add(values3);
            var rows4 = dt.Rows;
            var values4 = new object[3]
            {
                StringTable.ReadInternedString(67282),
                StringTable.ReadInternedString(66764),
                StringTable.ReadInternedString(143609)
            };
            rows4.Add(values4);
            var rows5 = dt.Rows;
            var values5 = new object[3]
            {
                StringTable.ReadInternedString(67325),
                StringTable.ReadInternedString(66800),
                StringTable.ReadInternedString(143628)
            };
            rows5.Add(values5);
            var rows6 = dt.Rows;
            var values6 = new object[3]
            {
                StringTable.ReadInternedString(143179),
                StringTable.ReadInternedString(66823),
                StringTable.ReadInternedString(143645)
            };
            rows6.Add(values6);
            dt.AcceptChanges();
            foreach (DataRow dataRow8 in dt.Rows)
            {
                val = string.Format(StringTable.ReadInternedString(143662), Convert.ToString(dataRow8[StringTable.ReadInternedString(143051)]), Convert.ToString(dataRow8[StringTable.ReadInternedString(143066)]), filter);
                var text = Convert.ToString(dataRow8[StringTable.ReadInternedString(42786)]);
                if (text == StringTable.ReadInternedString(142001))
                {
                    archiveGrid.DataSource = connection.GetData(val, ResourceReader.ReadInt32(44996), ResourceReader.ReadInt32(45000), startDatePicker.Value, endDatePicker.Value, "", ResourceReader.ReadInt32(45004) != 0);
                    if (archiveGrid.RowCount > ResourceReader.ReadInt32(45008))
                    {
                        archiveGrid.Columns.SetPreferredWidth(ResourceReader.ReadInt32(45012) != 0);
                    }
                }
                else if (text == StringTable.ReadInternedString(143100))
                {
                    closedGrid2.DataSource = connection.GetData(val, ResourceReader.ReadInt32(45016), ResourceReader.ReadInt32(45020), startDatePicker.Value, endDatePicker.Value, "", ResourceReader.ReadInt32(45024) != 0);
                    if (closedGrid2.RowCount > ResourceReader.ReadInt32(45028))
                    {
                        closedGrid2.Columns.SetPreferredWidth(ResourceReader.ReadInt32(45032) != 0);
                    }
                }
                else if (text == StringTable.ReadInternedString(67240))
                {
                    auditGrid.DataSource = connection.GetData(val, ResourceReader.ReadInt32(45036), ResourceReader.ReadInt32(45040), startDatePicker.Value, endDatePicker.Value, "", ResourceReader.ReadInt32(45044) != 0);
                    if (auditGrid.RowCount > ResourceReader.ReadInt32(45048))
                    {
                        auditGrid.Columns.SetPreferredWidth(ResourceReader.ReadInt32(45052) != 0);
                    }
                }
                else if (text == StringTable.ReadInternedString(67282))
                {
                    itemGrid.DataSource = connection.GetData(val, ResourceReader.ReadInt32(45056), ResourceReader.ReadInt32(45060), startDatePicker.Value, endDatePicker.Value, "", ResourceReader.ReadInt32(45064) != 0);
                    if (itemGrid.RowCount > ResourceReader.ReadInt32(45068))
                    {
                        itemGrid.Columns.SetPreferredWidth(ResourceReader.ReadInt32(45072) != 0);
                    }
                }
                else if (text == StringTable.ReadInternedString(67325))
                {
                    detailGrid2.DataSource = connection.GetData(val, ResourceReader.ReadInt32(45076), ResourceReader.ReadInt32(45080), startDatePicker.Value, endDatePicker.Value, "", ResourceReader.ReadInt32(45084) != 0);
                    if (detailGrid2.RowCount > ResourceReader.ReadInt32(45088))
                    {
                        detailGrid2.Columns.SetPreferredWidth(ResourceReader.ReadInt32(45092) != 0);
                    }
                }
                else if (text == StringTable.ReadInternedString(143179))
                {
                    detailGrid.DataSource = connection.GetData(val, ResourceReader.ReadInt32(45096), ResourceReader.ReadInt32(45100), startDatePicker.Value, endDatePicker.Value, "", ResourceReader.ReadInt32(45104) != 0);
                    if (detailGrid.RowCount > ResourceReader.ReadInt32(45108))
                    {
                        detailGrid.Columns.SetPreferredWidth(ResourceReader.ReadInt32(45112) != 0);
                    }
                }
            }
        }

        private void SearchClick(object sender, EventArgs e)
        {
            int count;
            if (dateFilterCheckBox.Checked)
            {
                if (!startDatePicker.Value.IsNull())
                {
                    if (!endDatePicker.Value.IsNull())
                    {
                        count = connection.GetCount(StringTable.ReadInternedString(143952), startDatePicker.Value, endDatePicker.Value);
                        errorLabel.Text = count.ToString();
                        count = connection.GetCount(StringTable.ReadInternedString(144220), startDatePicker.Value, endDatePicker.Value);
                        footerLabel.Text = count.ToString();
                        RefreshGrids(selectedCategory);
                        LoadRecords(selectedCategory);
                        return;
                    }
                }

                MessageBox.Show(StringTable.ReadInternedString(144550));
            }
            else
            {
                count = connection.GetCount(StringTable.ReadInternedString(142569), string.Empty, string.Empty);
                errorLabel.Text = count.ToString();
                count = connection.GetCount(StringTable.ReadInternedString(142721), string.Empty, string.Empty);
                footerLabel.Text = count.ToString();
                RefreshGrids(selectedCategory);
                LoadRecords(selectedCategory);
            }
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
