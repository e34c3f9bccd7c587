using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using DebenuPDFLibraryDLL1011;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>
    /// What the electronic 4473 disposition asks of the PDF writer besides the 4473 itself: the multiple sale report
    /// of the handguns sold to one buyer (shown or printed), and the names the transfer receipt
    /// (createTransferReceipt) gives the library and its last step.
    /// </summary>
    public partial class CreatePDF
    {
        /// <summary>The PDF library under the name the transfer receipt uses (the same instance as PDFDoc1).</summary>
        private PDFLibrary pdfLibrary
        {
            get { return PDFDoc1; }
        }

        /// <summary>Opens a saved PDF (the transfer receipt's last step), as openPDF does.</summary>
        private void LaunchFile(string file)
        {
            openPDF(file);
        }

        /// <summary>Makes the multiple sale report and opens it.</summary>
        public void ShowPDF(Multiple_Report_Model report, List<Firearm_Model> handguns, string buyerName)
        {
            string file = CreateMultipleSaleReport(report, handguns, buyerName);
            if (file != null)
            {
                openPDF(file);
            }
        }

        /// <summary>Makes the multiple sale report and sends it to the printer (the shell's print verb).</summary>
        public void PrintPDF(Multiple_Report_Model report, List<Firearm_Model> handguns, string buyerName)
        {
            string file = CreateMultipleSaleReport(report, handguns, buyerName);
            if (file != null)
            {
                Process.Start(new ProcessStartInfo(file) { Verb = "print", UseShellExecute = true });
            }
        }

        /// <summary>
        /// Fills the multiple sale report template (Forms\MultipleSaleReport.pdf beside the program): each field titled
        /// as a report value takes that value (dates as MM/dd/yyyy), and each handgun fills its numbered row
        /// (Manufacturer1, Model1, SerialNumber1, Type1, Caliber1, SaleDate1, ...). Saved under the documents folder the
        /// 4473 goes to; null when the template does not load.
        /// </summary>
        private string CreateMultipleSaleReport(Multiple_Report_Model report, List<Firearm_Model> handguns, string buyerName)
        {
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Forms\MultipleSaleReport.pdf");
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Brightwater TelvoLio");
            if (PDFDoc1.LoadFromFile(template, "") != 1)
            {
                return null;
            }
            foreach (PropertyInfo property in typeof(Multiple_Report_Model).GetProperties())
            {
                object value = property.GetValue(report, null);
                if (value != null)
                {
                    PDFDoc1.SetFormFieldValueByTitle(property.Name, FieldText(value));
                }
            }
            for (int i = 0; i < handguns.Count; i++)
            {
                string row = (i + 1).ToString();
                PDFDoc1.SetFormFieldValueByTitle("Manufacturer" + row, handguns[i].manufacturer);
                PDFDoc1.SetFormFieldValueByTitle("Model" + row, handguns[i].model);
                PDFDoc1.SetFormFieldValueByTitle("SerialNumber" + row, handguns[i].serialnumber);
                PDFDoc1.SetFormFieldValueByTitle("Type" + row, handguns[i].firearmtype);
                PDFDoc1.SetFormFieldValueByTitle("Caliber" + row, handguns[i].calibergauge);
                PDFDoc1.SetFormFieldValueByTitle("SaleDate" + row, FieldText(handguns[i].SaleDate));
            }
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, CleanFileName(string.Format("Multiple Sale Report {0} {1}.pdf", buyerName, DateTime.Now.ToString("MM-dd-yyyy HH mm ss"))));
            PDFDoc1.SaveToFile(file);
            return file;
        }

        private static string FieldText(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("MM/dd/yyyy");
            }
            return Convert.ToString(value);
        }
    }
}
