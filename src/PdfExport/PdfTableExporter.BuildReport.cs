/*
 * Fills a PDF form template with sale, option and customer data taken from DataTables, then
 * flattens, encrypts, saves and opens the result. BuildReport loads the template from the
 * application's base directory and builds an output path under a special folder. It then writes
 * every value through pdfLibrary.SetFormFieldValueByTitle. When the customer row count matches a
 * value read from ResourceBlob, one customer's columns go straight into the form. Otherwise the
 * form gets a placeholder, and the customer rows are rendered in pages through RenderTableToPdf
 * and WriteTextField into the same output file.
 */
using System;
using System.Data;
using System.IO;

namespace PdfExport
{
	internal sealed partial class PdfTableExporter : IDisposable
	{
		/// <summary>
		/// Returns the output path, or string.Empty when the template load result does not match
		/// the expected value, in which case nothing is written. Every row index comes from
		/// ResourceBlob, so each table must hold a row at those indexes or the DataRow access
		/// throws.
		/// </summary>
		public string BuildReport(DateTime InTransDate, DataTable DScustomers, string FFLNumber, DataTable DSoptions, DataTable DSsalesitems, DataTable DSsalesnums, int invoiceNumber)
		{
			// The customer row count picks between the single-customer branch and the paged
			// branch, and sets how many rows the paged branch renders.
			int num = DScustomers.Rows.Count;
			int num2 = ResourceBlob.ReadInt32(3136);
			// This formatted date starts the output file name and is also passed to
			// RenderTableToPdf for each page.
			string text = InTransDate.ToString(StringTable.Get(17275));
			// The output folder is created if it is absent, so the later SaveToFile calls have a
			// directory to write into.
			if (!Directory.Exists(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3140)) + StringTable.Get(18012)))
			{
				Directory.CreateDirectory(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3144)) + StringTable.Get(18012));
			}
			// The template is found relative to the application's base directory, not the current
			// working directory.
			string text2 = AppDomain.CurrentDomain.BaseDirectory + StringTable.Get(18047);
			string text3 = string.Empty;
			// The template is loaded with an empty password, and success is judged by comparing
			// the result to a value read from ResourceBlob.
			if (pdfLibrary.LoadFromFile(text2, "") == ResourceBlob.ReadInt32(3148))
			{
				string text4 = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3152));
				string str = StringTable.Get(18012);
				string[] array = new string[]
				{
					text,
					StringTable.Get(4530),
					invoiceNumber.ToString(),
					StringTable.Get(4530),
					DSsalesitems.Rows[ResourceBlob.ReadInt32(3180)][StringTable.Get(17156)].ToString(),
					StringTable.Get(18092)
				};
				// The file name joins the date, the invoice number and a sales item column with
				// separators and a suffix, then passes through NormalizeText. It is appended to
				// the folder text with no separator added, so the StringTable folder text must end
				// with one.
				text3 = text4 + str + NormalizeText(string.Concat(array));
				string text5 = string.Empty;
				// The options text is built only when DSoptions has the expected row count; any
				// other count gives a fixed StringTable text instead.
				if (DSoptions.Rows.Count == ResourceBlob.ReadInt32(3188))
				{
					// When the column read by StringTable.Get(1219) is empty, only the 17156
					// column is used; otherwise both are joined with the separator.
					text5 = string.IsNullOrEmpty(DSoptions.Rows[ResourceBlob.ReadInt32(3192)][StringTable.Get(1219)].ToString())
						? DSoptions.Rows[ResourceBlob.ReadInt32(3204)][StringTable.Get(17156)].ToString()
						: DSoptions.Rows[ResourceBlob.ReadInt32(3196)][StringTable.Get(17156)].ToString() + StringTable.Get(17179) + DSoptions.Rows[ResourceBlob.ReadInt32(3200)][StringTable.Get(1219)].ToString();
					string[] array2 = new string[]
					{
						text5,
						StringTable.Get(17179),
						DSoptions.Rows[ResourceBlob.ReadInt32(3224)][StringTable.Get(17231)].ToString().Trim(),
						StringTable.Get(17179),
						DSoptions.Rows[ResourceBlob.ReadInt32(3236)][StringTable.Get(1253)].ToString(),
						StringTable.Get(1199),
						DSoptions.Rows[ResourceBlob.ReadInt32(3248)][StringTable.Get(1262)].ToString(),
						StringTable.Get(1196),
						DSoptions.Rows[ResourceBlob.ReadInt32(3260)][StringTable.Get(1273)].ToString()
					};
					// The final options text is the name part, a trimmed column and three more
					// columns joined by fixed separators; it is written to a form field further
					// down.
					text5 = string.Concat(array2);
				}
				else
				{
					text5 = StringTable.Get(17244);
				}
				// The sales item text uses the same composition as the options text and is written
				// to its own form field.
				string text6 = string.IsNullOrEmpty(DSsalesitems.Rows[ResourceBlob.ReadInt32(3264)][StringTable.Get(1219)].ToString())
					? DSsalesitems.Rows[ResourceBlob.ReadInt32(3276)][StringTable.Get(17156)].ToString()
					: DSsalesitems.Rows[ResourceBlob.ReadInt32(3268)][StringTable.Get(17156)].ToString() + StringTable.Get(17179) + DSsalesitems.Rows[ResourceBlob.ReadInt32(3272)][StringTable.Get(1219)].ToString();
				string[] array3 = new string[]
				{
					text6,
					StringTable.Get(17179),
					DSsalesitems.Rows[ResourceBlob.ReadInt32(3296)][StringTable.Get(17231)].ToString().Trim(),
					StringTable.Get(17179),
					DSsalesitems.Rows[ResourceBlob.ReadInt32(3308)][StringTable.Get(1253)].ToString(),
					StringTable.Get(1199),
					DSsalesitems.Rows[ResourceBlob.ReadInt32(3320)][StringTable.Get(1262)].ToString(),
					StringTable.Get(1196),
					DSsalesitems.Rows[ResourceBlob.ReadInt32(3332)][StringTable.Get(1273)].ToString()
				};
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18119), string.Concat(array3));

				// This code value sets one of three fields to the same marker value; a code
				// matching none of the three leaves all of them unset.
				string text7 = DSsalesitems.Rows[ResourceBlob.ReadInt32(3336)][StringTable.Get(18150)].ToString();
				if (text7 == StringTable.Get(18169))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18172), StringTable.Get(17446));
				}
				else if (text7 == StringTable.Get(14832))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18205), StringTable.Get(17446));
				}
				else if (text7 == StringTable.Get(14838))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18232), StringTable.Get(17446));
				}
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18259), text5);

				// text7 is reused here for the sales number code, which has the same three-way
				// mapping onto a different set of fields.
				text7 = DSsalesnums.Rows[ResourceBlob.ReadInt32(3340)][StringTable.Get(17474)].ToString();
				if (text7 == StringTable.Get(17483))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18290), StringTable.Get(17446));
				}
				else if (text7 == StringTable.Get(14832))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18323), StringTable.Get(17446));
				}
				else if (text7 == StringTable.Get(14838))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18350), StringTable.Get(17446));
				}
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18377), DSsalesnums.Rows[ResourceBlob.ReadInt32(3344)][StringTable.Get(17639)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18396), DSsalesitems.Rows[ResourceBlob.ReadInt32(3348)][StringTable.Get(18415)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18432), DSsalesitems.Rows[ResourceBlob.ReadInt32(3352)][StringTable.Get(18443)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18460), DSsalesitems.Rows[ResourceBlob.ReadInt32(3356)][StringTable.Get(18471)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18490), DSsalesitems.Rows[ResourceBlob.ReadInt32(3360)][StringTable.Get(18509)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18526), DSsalesitems.Rows[ResourceBlob.ReadInt32(3364)][StringTable.Get(17568)].ToString());

				// Several codes map onto one field that takes one of three values; an unmatched
				// code leaves the field as the template had it.
				text7 = DSsalesitems.Rows[ResourceBlob.ReadInt32(3368)][StringTable.Get(18443)].ToString();
				if (text7 == StringTable.Get(18537) || text7 == StringTable.Get(18547) || text7 == StringTable.Get(18562))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18572), StringTable.Get(12588));
				}
				else if (text7 == StringTable.Get(18552) || text7 == StringTable.Get(18567))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18572), StringTable.Get(11471));
				}
				else if (text7 == StringTable.Get(18542) || text7 == StringTable.Get(18557))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18572), StringTable.Get(5841));
				}

				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18587), DSoptions.Rows[ResourceBlob.ReadInt32(3384)][StringTable.Get(18415)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18606), DSoptions.Rows[ResourceBlob.ReadInt32(3388)][StringTable.Get(18443)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18617), DSoptions.Rows[ResourceBlob.ReadInt32(3392)][StringTable.Get(18471)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18628), DSoptions.Rows[ResourceBlob.ReadInt32(3396)][StringTable.Get(18509)].ToString());
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18647), DSsalesnums.Rows[ResourceBlob.ReadInt32(3400)][StringTable.Get(17568)].ToString());

				// The same code-to-value mapping is applied to the options row but written to a
				// different field.
				text7 = DSoptions.Rows[ResourceBlob.ReadInt32(3404)][StringTable.Get(18443)].ToString();
				if (text7 == StringTable.Get(18537) || text7 == StringTable.Get(18547) || text7 == StringTable.Get(18562))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18658), StringTable.Get(12588));
				}
				else if (text7 == StringTable.Get(18552) || text7 == StringTable.Get(18567))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18658), StringTable.Get(11471));
				}
				else if (text7 == StringTable.Get(18542) || text7 == StringTable.Get(18557))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18658), StringTable.Get(5841));
				}

				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(17706), FFLNumber);
				pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(6757), InTransDate.ToString(StringTable.Get(17685)));
				// num3 is the row index used to read the single customer's columns.
				int num3 = ResourceBlob.ReadInt32(3420);
				// In the single-customer branch, eight customer columns are copied into form
				// fields and the file is saved before flattening.
				if (num == ResourceBlob.ReadInt32(3424))
				{
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18673), DScustomers.Rows[num3][StringTable.Get(18673)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18698), DScustomers.Rows[num3][StringTable.Get(9355)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18707), DScustomers.Rows[num3][StringTable.Get(9579)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18732), DScustomers.Rows[num3][StringTable.Get(9507)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18743), DScustomers.Rows[num3][StringTable.Get(17860)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18756), DScustomers.Rows[num3][StringTable.Get(17890)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18771), DScustomers.Rows[num3][StringTable.Get(9409)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18796), DScustomers.Rows[num3][StringTable.Get(17782)].ToString());
					num3 += ResourceBlob.ReadInt32(3428);
					pdfLibrary.SaveToFile(text3);
				}
				else
				{
					// In the paged branch, a sales item column and placeholder text are written
					// into the form, and the file is saved to text3 before the loop passes that
					// same path to WriteTextField.
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18819), DSsalesitems.Rows[ResourceBlob.ReadInt32(3432)][StringTable.Get(18834)].ToString());
					pdfLibrary.SetFormFieldValueByTitle(StringTable.Get(18771), StringTable.Get(18849));
					pdfLibrary.SaveToFile(text3);
					int num4 = num;
					num2 = Convert.ToInt32(Math.Floor(Convert.ToDouble(num / ResourceBlob.ReadInt32(3436))));
					if (num4 % ResourceBlob.ReadInt32(3440) >= ResourceBlob.ReadInt32(3444))
					{
						num2 += ResourceBlob.ReadInt32(3448);
					}
					// num5 is the starting row offset of each page and advances by a fixed step
					// per pass.
					int num5 = ResourceBlob.ReadInt32(3452);
					for (int i = ResourceBlob.ReadInt32(3456); i <= num2; i += ResourceBlob.ReadInt32(3476))
					{
						// Each pass renders one slice of DScustomers, starting at num5, for page i
						// and writes it into text3; the boolean flag is true when the ResourceBlob
						// value is non-zero.
						WriteTextField(RenderTableToPdf(num5, num, i, DScustomers, text, DSsalesitems.Rows[ResourceBlob.ReadInt32(3460)][StringTable.Get(17156)].ToString(), DSsalesitems.Rows[ResourceBlob.ReadInt32(3464)][StringTable.Get(18834)].ToString()), text3, ResourceBlob.ReadInt32(3468) != 0);
						num5 += ResourceBlob.ReadInt32(3472);
					}
				}
				// Field indexes are walked downward from FormFieldCount until j reaches a lower
				// bound, with both the bound and the step read from ResourceBlob.
				for (int j = pdfLibrary.FormFieldCount(); j > ResourceBlob.ReadInt32(3484); j -= ResourceBlob.ReadInt32(3480))
				{
					pdfLibrary.FlattenFormField(j);
				}
				// Encryption uses empty user and owner passwords, with the mode and the eight
				// permission inputs read from ResourceBlob. It runs after flattening and before
				// the final save, so the saved file carries it.
				pdfLibrary.Encrypt("", "", ResourceBlob.ReadInt32(3488), pdfLibrary.EncodePermissions(ResourceBlob.ReadInt32(3492), ResourceBlob.ReadInt32(3496), ResourceBlob.ReadInt32(3500), ResourceBlob.ReadInt32(3504), ResourceBlob.ReadInt32(3508), ResourceBlob.ReadInt32(3512), ResourceBlob.ReadInt32(3516), ResourceBlob.ReadInt32(3520)));
				pdfLibrary.SaveToFile(text3);
				// The document is opened only after the final save, so it shows the flattened and
				// encrypted file.
				OpenDocument(text3);
			}
			// This is string.Empty when the template failed to load.
			return text3;
		}
	}
}
