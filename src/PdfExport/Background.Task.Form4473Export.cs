/*
 * Fills PDF templates and passes the results on to be opened. ExportReport and WriteFormFields
 * each open a template through the shared pdfLibrary field, set values in it, save to an output
 * path and then call OpenDocument. ExportPages walks the template's pages to build a text list,
 * saves, and passes the list with a second path to InstanceHolder0342. Each method does its work
 * only when the template call returns 0; on any other result it writes nothing.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using TelvoLio;
using TelvoLio.Core;
using DevComponents.DotNetBar;
using System.Linq;
using DevComponents.DotNetBar.Rendering;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;

namespace PdfExport
{
	sealed partial class PdfTableExporter : IDisposable
	{
		/// <summary>
		/// Builds one document for a firearm: it makes sure the output folder exists, clears an
		/// existing output file, sets fields from values derived from the firearm, then saves and
		/// opens the file.
		/// </summary>
		public void ExportReport(CTFirearm firearm)
		{
			// The output path below points into this same folder, so saving depends on the folder
			// being created first when it is missing.
			if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "00 FFL Tools")))
			{
				Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "00 FFL Tools"));
			}
			string templatePath = Path.Combine(SharedHolder048.Invoke(InstanceHolder0733.Invoke()), "00 ATF FORM 4473.pdf");
			string documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			string outputFolder = "00 FFL Tools";
			string outputPath;
			DateTime now = DateTime.Now;
			// The name joins a timestamp formatted by a table string, a separator, a value derived
			// from the firearm and a suffix, then passes through NormalizeText. Calls that give
			// the same time text and the same value produce the same name, so an existing file is
			// removed first.
			outputPath = Path.Combine(documentsFolder, outputFolder, NormalizeText(string.Concat(now.ToString(StringTable.Get(4633)), StringTable.Get(4530), InstanceHolder0892.Invoke(firearm), StringTable.Get(30114))));
			if (File.Exists(outputPath))
			{
				try
				{
					File.Delete(outputPath);
				}
				catch
				{
					// If the first delete throws, a message naming the path is shown and the
					// delete is tried once more. An exception from that second try is not caught
					// here.
					MessageSender.Invoke(InstanceHolder0582.Invoke(StringTable.Get(4358), outputPath));
					File.Delete(outputPath);
				}
			}
			if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == 0)
			{
				SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(30139), SingletonHolder8.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "F1-2_1", SelfHolder107.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "f1-1_1", SelfHolder034.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "F1-3mcc1", InstanceHolder0892.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "F1-2_2b", InstanceHolder0222.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "F1-4_2", FirearmValueHolder.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "F1-5_1", SelfHolder118.Invoke(firearm));
				// These three fields get "X" when Sentinel026 returns true for the firearm's
				// SharedHolder099 value and the given label; otherwise they get an empty string.
				SingletonHolder14.Invoke(pdfLibrary, "F1-7_1i", Sentinel026.Invoke(SharedHolder099.Invoke(firearm), "Employment / Pawn") ? "X" : string.Empty);
				SingletonHolder14.Invoke(pdfLibrary, "F1-8_1i", Sentinel026.Invoke(SharedHolder099.Invoke(firearm), "Confirm Identity") ? "X" : string.Empty);
				SingletonHolder14.Invoke(pdfLibrary, "F1-13_1i", Sentinel026.Invoke(SharedHolder099.Invoke(firearm), "Hunt / Sport") ? "X" : string.Empty);
				SingletonHolder14.Invoke(pdfLibrary, "gun_list", SingletonHolder136.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "license_number", Sentinel085.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "license_jurisdiction", InstanceHolder1303.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "license_expiration", SelfHolder084.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "ffl_number", InstanceHolder0843.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "address", SharedHolder002.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "city, zip", InstanceHolder0513.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "email", ContactValueHolder.Invoke(firearm));
				SingletonHolder14.Invoke(pdfLibrary, "phone", InstanceHolder1222.Invoke(firearm));
				// Saving comes after every field is set, and opening comes after saving, so the
				// opened file is the finished one.
				SingletonHolder57.Invoke(pdfLibrary, outputPath);
				OpenDocument(outputPath);
			}
		}

		public void ExportPages(string fileName)
		{
			string templatePath = Path.Combine(SharedHolder048.Invoke(InstanceHolder0733.Invoke()), "PDFTemplates", fileName);
			string pageList = string.Empty;
			// The output keeps the template's file name but goes to a folder built from the string
			// table.
			string outputPath = Path.Combine(StringTable.Get(30410), fileName);
			if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == 0)
			{
				int page = 1;
				// Page starts at 1, and the loop goes on only while it stays below the count from
				// SingletonHolder141. The step is read from ResourceBlob, and SelfHolder013 also
				// receives page by ref.
				while (page < SingletonHolder141.Invoke(pdfLibrary))
				{
					// Each pass rebuilds the list from the running list, a per-page value, the
					// literal "dl_FULL", the page text and ".pdf".
					pageList = Sentinel032.Invoke(new string[]
					{
						pageList,
						InstanceHolder082.Invoke(pdfLibrary, page),
						"dl_FULL",
						SelfHolder013.Invoke(ref page),
						".pdf"
					});
					page += ResourceBlob.ReadInt32(8172);
				}
				InstanceHolder045.Invoke(pdfLibrary);
				SingletonHolder57.Invoke(pdfLibrary, outputPath);
				InstanceHolder0342.Invoke(Path.Combine(StringTable.Get(30432), fileName, StringTable.Get(30449)), pageList);
			}
		}

		public void WriteFormFields()
		{
			string templatePath = Path.Combine(SharedHolder048.Invoke(InstanceHolder0733.Invoke()), StringTable.Get(24559));
			// The special folder's enum value is read from ResourceBlob, not written as a literal.
			string outputPath = Path.Combine(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(8176)), StringTable.Get(30470));
			if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == 0)
			{
				SelfHolder103.Invoke(pdfLibrary, "F1");
				SharedHolder011.Invoke(pdfLibrary, 596);
				SingletonHolder90.Invoke(pdfLibrary, 623);
				SingletonHolder116.Invoke(pdfLibrary, 150, 108, 78);
				SelfHolder037.Invoke(pdfLibrary, 95);
				// Each of these calls passes five numbers. Among the literal rows, every column
				// rises from one call to the next, and one row takes its values from ResourceBlob.
				SharedHolder012.Invoke(pdfLibrary, 80, 69, 49, 31, 7);
				SharedHolder012.Invoke(pdfLibrary, 129, 108, 96, 79, 65);
				SharedHolder012.Invoke(pdfLibrary, ResourceBlob.ReadDouble(8296), ResourceBlob.ReadDouble(8304), ResourceBlob.ReadDouble(8312), ResourceBlob.ReadDouble(8320), ResourceBlob.ReadInt32(8328));
				SharedHolder012.Invoke(pdfLibrary, 265, 227, 198, 167, 143);
				SharedHolder012.Invoke(pdfLibrary, 315, 270, 235, 199, 171);
				SharedHolder012.Invoke(pdfLibrary, 378, 333, 297, 230, 197);
				SharedHolder012.Invoke(pdfLibrary, 475, 410, 358, 281, 239);
				SharedHolder012.Invoke(pdfLibrary, 551, 481, 416, 336, 287);
				SharedHolder012.Invoke(pdfLibrary, 683, 587, 508, 388, 329);
				SingletonHolder57.Invoke(pdfLibrary, outputPath);
				OpenDocument(outputPath);
			}
		}

		private void OpenDocument(string path)
		{
			string viewerPath = string.Empty;
			// DataAccess is disposed right after the "PdfViewer" setting is read; only the string
			// is kept.
			using (TelvoLio.DataAccess dataAccess = SingletonHolder852.Invoke())
			{
				viewerPath = Sentinel005.Invoke(dataAccess, SharedHolder015.Invoke(), "PdfViewer");
			}
			// When InstanceHolder0872 returns false for the setting, that viewer is started with
			// the path wrapped in double quotes, and a null path becomes an empty string.
			if (!InstanceHolder0872.Invoke(viewerPath))
			{
				Process viewer = SelfHolder002.Invoke();
				try
				{
					InstanceHolder1223.Invoke(SelfHolder012.Invoke(viewer), viewerPath ?? "");
					InstanceHolder0362.Invoke(SelfHolder012.Invoke(viewer), path == null ? "" : "\"" + path + "\"");
					InstanceHolder1272.Invoke(viewer);
					return;
				}
				catch
				{
					// Any failure while starting the viewer falls back to InstanceHolder103 with
					// the path.
					InstanceHolder103.Invoke(path ?? "");
					return;
				}
				finally
				{
					// This runs after either return, so viewer reaches InstanceHolder0702 whether
					// it started or not.
					InstanceHolder0702.Invoke(viewer);
				}
			}
			// Without a viewer setting, the path itself is set on a new process and started, with
			// the same fallback and cleanup as above.
			Process process = SelfHolder002.Invoke();
			try
			{
				InstanceHolder1223.Invoke(SelfHolder012.Invoke(process), path ?? "");
				InstanceHolder1272.Invoke(process);
				return;
			}
			catch
			{
				InstanceHolder103.Invoke(path ?? "");
				return;
			}
			finally
			{
				InstanceHolder0702.Invoke(process);
			}
		}
	}
}
