/*
 * Fills a PDF form template stored beside the executable with one label line per table row plus a
 * summary line, then encrypts it and saves it under the user's application data folder. The output
 * path is built before loading, so it is returned even when the template fails to load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DebenuPDFLibraryDLL1011;

namespace Singletons
{
	internal sealed partial class CustomerPdfExporter : IDisposable
	{
		public string RenderTablePage(int Pages, DataTable TableRecords, int Start, string CustName, int Qty, string Address, int DisplayQty)
		{
			string TemplateName = "AcqLabel.pdf";
			string TemplatePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), TemplateName);
			string AppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string LabelFolder = "Documents";
			List<string> NameParts = new List<string>();
			NameParts.Add(DateTime.Now.ToString("yyyyMMdd"));
			NameParts.Add("/");
			NameParts.Add(CustName);
			NameParts.Add("/");
			NameParts.Add(Address);
			NameParts.Add("/");
			NameParts.Add(Qty.ToString());
			NameParts.Add(".pdf");
			string res = Path.Combine(AppDataPath, LabelFolder, CleanFileName(string.Concat(NameParts)));
			if (pdfLibrary.LoadFromFile(TemplatePath, "") == 1)
			{
				int page = 1;
				// Fields count from 1 and rows from Start; for example Pages=3, Start=5 and 7 rows
				// fill only Label1 and Label2 (rows 5 and 6), because index 7 is past the last
				// row.
				while (page <= Pages && Start < TableRecords.Rows.Count)
				{
					int result = pdfLibrary.SetFormFieldValueByTitle(string.Format("{0}{1}", "Label", page), string.Format("{0} {1}            / {2} ", TableRecords.Rows[Start]["Make"].ToString().Trim(), TableRecords.Rows[Start]["Model"].ToString().Trim(), TableRecords.Rows[Start]["Serial"].ToString().Trim()));
					// Start is passed by value, so the caller never sees it advance.
					Start += 1;
					page += 1;
				}
				pdfLibrary.SetFormFieldValueByTitle("Summary", string.Format("{0} / {1} / {2}", Address, Qty, DisplayQty));

				for (int i = pdfLibrary.PageCount(); i > 0; i -= 1)
				{
					int selected = pdfLibrary.SelectPage(i);
				}
				int encrypted = pdfLibrary.Encrypt("", "", 1, pdfLibrary.EncodePermissions(1, 0, 0, 0, 0, 0, 0, 1));
				int Saved = pdfLibrary.SaveToFile(res);
			}
			return res;
		}
	}
}
