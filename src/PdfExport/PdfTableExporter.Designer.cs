using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter
    {
        /// <summary>
        /// Fills the form template with the customer's details and one line per table row, then saves and opens it.
        /// </summary>
        /// <param name="dt"></param>
        public void ExportCustomerReport(DataTable dt, Customer_Info CustomerInfo, double XImage, double YImage, int pg, bool IsExportAll)
        {
            if (!Directory.Exists(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(772)) + StringTable.Get(4533)))
            {
                Directory.CreateDirectory(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(776)) + StringTable.Get(4533));
            }

            string templateFile = StringTable.Get(6441);

            string filePath = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(780));
            var today = DateTime.Now;
            string pdffile = filePath + StringTable.Get(4533) + today.ToString(StringTable.Get(4633)) + StringTable.Get(6516);

            if (pdfLibrary.LoadFromFile(templateFile, "") == ResourceBlob.ReadInt32(784))
            {
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6555), StringTable.Get(6568));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6591), StringTable.Get(6604));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6693), CustomerInfo.Name);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6710), Convert.ToString(dt.Rows[ResourceBlob.ReadInt32(788)][StringTable.Get(6725)]));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6746), CustomerInfo.LicenseNumber);
                today = DateTime.Now;
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6757), today.ToShortDateString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6766), CustomerInfo.Address);

                string[] cityLine = new string[ResourceBlob.ReadInt32(792)];
                cityLine[ResourceBlob.ReadInt32(796)] = CustomerInfo.Abbreviated_City;
                cityLine[ResourceBlob.ReadInt32(800)] = StringTable.Get(1199);
                cityLine[ResourceBlob.ReadInt32(804)] = CustomerInfo.State;
                cityLine[ResourceBlob.ReadInt32(808)] = StringTable.Get(1196);
                cityLine[ResourceBlob.ReadInt32(812)] = CustomerInfo.Zip;
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6781), string.Concat(cityLine));

                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6790), YImage.ToString(StringTable.Get(6801), CultureInfo.InvariantCulture));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(5440), YImage.ToString(StringTable.Get(6801), CultureInfo.InvariantCulture));

                int lTransform = ResourceBlob.ReadInt32(816);
                foreach (DataRow row1 in dt.Rows)
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6806) + lTransform.ToString(), StringTable.Get(6835));

                    int lineNumber = Convert.ToInt32(row1[StringTable.Get(6899)]) + ResourceBlob.ReadInt32(820);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6884) + lTransform.ToString(), lineNumber.ToString());

                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6912) + lTransform.ToString(), Convert.ToString(row1[StringTable.Get(6935)]));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6950) + lTransform.ToString(), XImage.ToString(StringTable.Get(6801), CultureInfo.InvariantCulture));

                    double total = XImage * Convert.ToInt32(row1[StringTable.Get(6935)]);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6977) + lTransform.ToString(), total.ToString(StringTable.Get(6801), CultureInfo.InvariantCulture));

                    lTransform += ResourceBlob.ReadInt32(824);
                }

                if (IsExportAll)
                {
                    int returnCode = pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6996), StringTable.Get(7007));
                    int delreturnCode = pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(7032), string.Empty);
                }
                else
                {
                    int returnCode = pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6996), StringTable.Get(7047));
                    int delreturnCode = pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(7032), StringTable.Get(7070));
                }

                for (int bi = pdfLibrary.FormFieldCount(); bi > ResourceBlob.ReadInt32(832); bi -= ResourceBlob.ReadInt32(828))
                {
                    pdfLibrary.FlattenFormField(bi);
                }

                pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(836), pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(840), ResourceBlob.ReadInt32(844), ResourceBlob.ReadInt32(848), ResourceBlob.ReadInt32(852), ResourceBlob.ReadInt32(856), ResourceBlob.ReadInt32(860), ResourceBlob.ReadInt32(864), ResourceBlob.ReadInt32(868)));
                pdfLibrary.SaveToFile(pdffile);

                // Open the finished document in whatever has been setup in Windows as the pdf viewer
                OpenDocument(pdffile);
                return;
            }

            var result = MessageBox.Show(StringTable.Get(7790));
        }
    }
}
