using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace TelvoLio.Tests
{
    // The state background-check windows (TelvoLio.LEEP).
    public class StateChecksTests
    {
        // The closed days the Commercial Vendor window counts a state waiting period around: the federal
        // holidays of this year and next, a Saturday holiday kept on the Friday before, a Sunday one on the
        // Monday after.
        [Fact]
        public void HolidayTableHasTheObservedFederalHolidaysOfThisAndNextYear()
        {
            var type = Type.GetType("TelvoLio.LEEP.NICSFormPA, TelvoLio", true);
            var window = FormatterServices.GetUninitializedObject(type);
            var table = (DataTable)type.GetMethod("BuildHolidayTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
            var days = table.Rows.Cast<DataRow>().Select(r => (DateTime)r["dateClosed"]).ToList();

            Assert.Equal(20, days.Count);
            Assert.DoesNotContain(days, d => d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday);
            int year = DateTime.Now.Year;
            foreach (int y in new[] { year, year + 1 })
            {
                var november = Enumerable.Range(1, 30).Select(d => new DateTime(y, 11, d));
                Assert.Contains(november.Where(d => d.DayOfWeek == DayOfWeek.Thursday).ElementAt(3), days);
                var may = Enumerable.Range(1, 31).Select(d => new DateTime(y, 5, d));
                Assert.Contains(may.Last(d => d.DayOfWeek == DayOfWeek.Monday), days);
                var july4 = new DateTime(y, 7, 4);
                Assert.Contains(july4.DayOfWeek == DayOfWeek.Saturday ? july4.AddDays(-1) : july4.DayOfWeek == DayOfWeek.Sunday ? july4.AddDays(1) : july4, days);
            }
        }

        // The PDF export's firearm form (PdfExport.PdfTableExporter.ExportReport) filled from a firearm record of the
        // SQL Server stand-in. The record is a CTFirearm row with its transfer (CT4473), its 4473 and the store, read
        // by the program's DataAccess and made into the program's CTFirearm. ExportReport itself cannot run here:
        // it names its output file and its first field from the hidden string table, and the exporter's
        // constructor reads the PDF library's file names from it. So the test takes ExportReport's own steps in its
        // order: the export's helper calls build each field's value from the CTFirearm, and the export's PDF calls
        // load the template, set the fields by title and save through the program's PDF library wrapper (on the
        // PDF library stand-in, which loads and fills without the unlock). The saved file is read back with PDFsharp.
        [Fact]
        public void ExportFillsTheFirearmFormFromAFirearmRecord()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO Store (Store_Trade_Name, Store_Address, Store_Address_City, Store_Address_State, Store_Address_Zip, permitnumber) VALUES ('Hartford Arms', '12 Main St', 'Hartford', 'CT', '06103', 'P-7788');"
                        + "INSERT INTO CT4473 (f4473id, FFL) VALUES (1, '6-06-003-07-1A-12345');"
                        + "INSERT INTO F4473 (First_Name, Middle, Last_Name, Address, City, State, Zip, Birth_State, Date_of_Birth) VALUES ('Ann', 'B', 'Carter', '5 Elm St', 'Bristol', 'CT', '06010', 'CT', '1980-04-02');"
                        + "INSERT INTO CTFirearm (FirearmID, CT4473ID, Manufacturer, Model, SerialNumber, Caliber, Type) VALUES (41, 1, 'Ruger', 'SR9', 'SN-4411', '9mm', 'Pistol');", con).ExecuteNonQuery();
                }

                CTFirearm firearm;
                using (var data = new DataAccess())
                {
                    var row = data.GetCTFirearmById(41);
                    firearm = new CTFirearm(row, data.GetCT4473ByID(row.CT4473ID), data.GetF4473(1));
                }
                Assert.Equal("SN-4411", firearm.SerialNo);
                Assert.Equal("Hartford Arms", firearm.AcquiredFrom);

                string folder = Path.Combine(Path.GetTempPath(), "pdfexport-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    // ExportReport's field titles (its first one, the manufacturer's, is hidden) and the helper call
                    // that gives each one's value.
                    var fields = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("F1-2_1", "SelfHolder107"),
                        new KeyValuePair<string, string>("f1-1_1", "SelfHolder034"),
                        new KeyValuePair<string, string>("F1-3mcc1", "InstanceHolder0892"),
                        new KeyValuePair<string, string>("F1-2_2b", "InstanceHolder0222"),
                        new KeyValuePair<string, string>("F1-4_2", "FirearmValueHolder"),
                        new KeyValuePair<string, string>("F1-5_1", "SelfHolder118"),
                        new KeyValuePair<string, string>("gun_list", "SingletonHolder136"),
                        new KeyValuePair<string, string>("license_number", "Sentinel085"),
                        new KeyValuePair<string, string>("license_jurisdiction", "InstanceHolder1303"),
                        new KeyValuePair<string, string>("license_expiration", "SelfHolder084"),
                        new KeyValuePair<string, string>("ffl_number", "InstanceHolder0843"),
                        new KeyValuePair<string, string>("address", "SharedHolder002"),
                        new KeyValuePair<string, string>("city, zip", "InstanceHolder0513"),
                        new KeyValuePair<string, string>("email", "ContactValueHolder"),
                        new KeyValuePair<string, string>("phone", "InstanceHolder1222"),
                    };
                    string template = Path.Combine(folder, "00 ATF FORM 4473.pdf");
                    File.WriteAllBytes(template, FormTemplate(fields.Select(f => f.Key).Concat(new[] { "F1-7_1i" }).ToArray()));
                    // The saved file's name: the serial number from the export's helper, through its NormalizeText.
                    string serial = (string)Export("InstanceHolder0892", firearm);
                    string output = Path.Combine(folder, (string)Export("PdfTableExporter", "NormalizeText", "20240101_" + serial + ".pdf"));

                    var pdf = new DebenuPDFLibraryDLL1011.PDFLibrary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PDF_LIBRARY_64BIT_PLACEHOLDER"));
                    Assert.True(pdf.LibraryLoaded());
                    Assert.Equal(1, (int)Export("InstanceHolder0042", "Invoke", pdf, template, ""));
                    foreach (var field in fields)
                    {
                        Assert.Equal(1, (int)Export("SingletonHolder14", "Invoke", pdf, field.Key, (string)Export(field.Value, firearm) ?? ""));
                    }
                    bool employment = (bool)Export("Sentinel026", "Invoke", (string)Export("SharedHolder099", firearm), "Employment / Pawn");
                    Export("SingletonHolder14", "Invoke", pdf, "F1-7_1i", employment ? "X" : string.Empty);
                    Assert.Equal(1, (int)Export("SingletonHolder57", "Invoke", pdf, output));
                    pdf.ReleaseLibrary();

                    Assert.Equal("20240101_SN-4411.pdf", Path.GetFileName(output));
                    var saved = PdfSharp.Pdf.IO.PdfReader.Open(output, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                    Assert.Equal("SN-4411", FieldValue(saved, "F1-3mcc1"));
                    Assert.Equal("SR9", FieldValue(saved, "f1-1_1"));
                    Assert.Equal("9mm", FieldValue(saved, "F1-4_2"));
                    Assert.Equal("Hartford Arms", FieldValue(saved, "gun_list"));
                    Assert.Equal("", FieldValue(saved, "F1-7_1i"));
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        // The PDF export's file names (PdfExport.PdfTableExporter.NormalizeText) are cut to 253 characters: a name of
        // 255 characters keeps its first 253, and so does one of 300.
        [Fact]
        public void ExportFileNameIsCutTo253Characters()
        {
            string name = new string('a', 250) + "12345";
            Assert.Equal(name.Substring(0, 253), (string)Export("PdfTableExporter", "NormalizeText", name));
            Assert.Equal(new string('b', 253), (string)Export("PdfTableExporter", "NormalizeText", new string('b', 300)));
        }

        // The state hold window's and the state check windows' data calls on a 4473 of the SQL Server stand-in: the
        // override sets it back to Waiting, the instant check marks it (TransferStatus 1), the duplicates of its
        // transfer are read by column, and removing it from the hold moves its status row out of the waiting status.
        [Fact]
        public void StateHoldCallsMarkTheStored4473()
        {
            using (var sql = new SqlServerStandIn())
            {
                using (var con = new SqlConnection(sql.ConnectionString))
                {
                    con.Open();
                    new SqlCommand("INSERT INTO F4473 (Last_Name, Status, TransferID) VALUES ('Carter', 'Pending', 77), ('Doe', 'Pending', 77), ('Roe', 'Pending', 78);"
                        + "INSERT INTO Status (id, status, status_text) VALUES (1, 5, 'Waiting');"
                        + "INSERT INTO TBL_Vendor (curFFLNumber) VALUES ('6-06-003-07-1A-12345'), ('');", con).ExecuteNonQuery();
                }
                using (var data = new DataAccess())
                {
                    Assert.True(data.StateCanceledTransOverride(1));
                    Assert.Equal("Waiting", data.GetRecordStatus(1));
                    Assert.True(data.UpdateInstantCheck1(2));
                    Assert.Equal("1", data.GetFieldValue("SELECT TransferStatus FROM F4473 WHERE id = @para_int_1", 2, 0, "", "", ""));
                    Assert.Equal(new[] { "Carter", "Doe" }, data.StateDuplicates("TransferID", 77, 1, "", "", "", true).Rows.Cast<DataRow>().Select(r => (string)r["Last_Name"]).OrderBy(n => n));
                    Assert.Equal(2, data.GetPendingF4473Records("Pending").Rows.Count);
                    Assert.Equal("True", data.GetApprovedDealerId(1));
                    Assert.Equal("False", data.GetApprovedDealerId(2));

                    Assert.True(data.StateHoldDelete(1, 0, "", "clerk"));
                    var status = data.GetStatus(1);
                    Assert.Equal(0, status.status);
                    Assert.True(data.Get_Backgrounds_Ready_to_Go(1));
                }
            }
        }

        // The Illinois window colours a row of its check list by the stored status of the record whose id is in column 0.
        [Fact]
        public void IllinoisListColoursAProceedRowGreen()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO Status (id, status, status_text) VALUES (1, 1, 'PROCEED')");
                var type = typeof(TelvoLio.LEEP.NICSFormIL);
                var window = FormatterServices.GetUninitializedObject(type);
                var gridField = type.GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic);
                var grid = (System.Windows.Forms.DataGridView)Activator.CreateInstance(gridField.FieldType);
                grid.Columns.Add("ID", "ID");
                grid.Rows.Add(1);
                gridField.SetValue(window, grid);
                type.GetField("dataAccess", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, new DataAccess());
                type.GetMethod("GridCellFormatting", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { grid,
                    new System.Windows.Forms.DataGridViewCellFormattingEventArgs(0, 0, 1, typeof(string), new System.Windows.Forms.DataGridViewCellStyle()) });
                Assert.Equal(System.Drawing.Color.Green, grid.Rows[0].DefaultCellStyle.ForeColor);
            }
        }

        // Calls PdfExport's helper call of that name (its Invoke) or a static method of the exporter.
        static object Export(string type, object firearm)
        {
            return Export(type, "Invoke", firearm);
        }

        static object Export(string type, string method, params object[] args)
        {
            var t = Type.GetType("PdfExport." + type + ", TelvoLio", true);
            var m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(null, args);
        }

        // The value (/V) of the AcroForm field of that title, read from the document's own dictionaries.
        static string FieldValue(PdfSharp.Pdf.PdfDocument document, string title)
        {
            var fields = document.Internals.Catalog.Elements.GetDictionary("/AcroForm").Elements.GetArray("/Fields");
            for (int i = 0; i < fields.Elements.Count; i++)
            {
                var field = (PdfSharp.Pdf.PdfDictionary)fields.Elements.GetReference(i).Value;
                if (field.Elements.GetString("/T") == title)
                {
                    return field.Elements.GetString("/V");
                }
            }
            throw new Xunit.Sdk.XunitException("no field " + title);
        }

        // A one-page PDF whose AcroForm holds an empty text field of each title.
        static byte[] FormTemplate(string[] titles)
        {
            var objects = new List<string>();
            string kids = string.Join(" ", titles.Select((t, i) => (4 + i) + " 0 R"));
            objects.Add("<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [" + kids + "] /NeedAppearances true >> >>");
            objects.Add("<< /Type /Pages /Kids [3 0 R] /Count 1 >>");
            objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Annots [" + kids + "] >>");
            for (int i = 0; i < titles.Length; i++)
            {
                int top = 760 - i * 24;
                objects.Add("<< /Type /Annot /Subtype /Widget /FT /Tx /T (" + titles[i] + ") /V () /P 3 0 R /Rect [40 " + (top - 18) + " 400 " + top + "] /DA (/Helv 10 Tf 0 g) >>");
            }
            var text = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(text.ToString()));
                text.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(text.ToString());
            text.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                text.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            text.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(text.ToString());
        }

        // The Utah transaction window's load looks its check's licence up by its licence sequence (LicenseInfo_IN).
        [Fact]
        public void UtahTransactionWindowFindsTheStoredLicence()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO LicenseInfo_IN (bname, Business, [Lic Seq]) VALUES ('Kerr Arms', 'Kerr LLC', '1-23'), ('Marsh Guns', 'Marsh Inc', '4-56')");
                using (var window = new TelvoLio.LEEP.UtahTransactionForm { Id = "1-23" })
                {
                    window.GetType().GetMethod("UtahTransactionForm_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                    var licence = window._NICSInfoDT.Rows.Cast<DataRow>().Single();
                    Assert.Equal(new object[] { "Kerr LLC", "Kerr Arms" }, new[] { licence["Business"], licence["bname"] });
                }
            }
        }

        // Without checks through the ATF (USINGATF off) the Tennessee window's transaction-number step is skipped and passes.
        [Fact]
        public void TennesseeNtnStepPassesWithoutATF()
        {
            using (var sql = new SqlServerStandIn())
            {
                sql.Scalar("INSERT INTO AppSetting (Name, Value) VALUES ('USINGATF', 'False')");
                var window = FormatterServices.GetUninitializedObject(typeof(TelvoLio.LEEP.NICSFormTN));
                Assert.True((bool)typeof(TelvoLio.LEEP.NICSFormTN).GetMethod("TryProcessNtn", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null));
            }
        }
    }
}
