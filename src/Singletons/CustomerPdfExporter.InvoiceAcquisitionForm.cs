/*
 * Fills a PDF form template for one invoice from its acquisition, company, license, contact and
 * detail tables, saves it, and then records the document (and any item rows) through the
 * connection string. Column names, field titles and row indexes all come from S and N, so the code
 * shows the shape of the mapping but not its literal keys. Nothing is filled or recorded unless
 * SharedHolder22 reports success on the template, and in that case the returned path stays empty.
 * One of two layouts is chosen by the details flag S(19243): an item list, paged over further
 * pages when it overflows, or a set of marks taken from the acquisition row.
 */
using System;
using System.Data;
using System.IO;

namespace Singletons {

	internal sealed partial class CustomerPdfExporter : IDisposable {

		/// <summary>
		/// Fills the acquisition form for an invoice, saves it in the desktop folder and records the document.
		/// Returns the saved file path and the address line.
		/// </summary>
		public string[] ExportReport(int invoice, DataRow row, DataTable details, DataTable items, int customer) {
			// Every literal in the method goes through these two lookups: S reads a resource
			// string by key and N reads a 32-bit integer from the embedded blob, including row
			// indexes, folder enum values, split characters and loop bounds.
			string S(int key) => ResourceStrings.Get(key);
			int N(int key) => EmbeddedBlob.ReadInt32(key);
			// Convert.ToString returns an empty string for both null and DBNull, so missing cells
			// become "" rather than throwing.
			string Text(object value) => Convert.ToString(value);
			string Clean(object value) => SharedHolder81.Invoke(Text(value));
			// Two-way mark: only an exact match with S(11495) gives S(17510); any other value,
			// empty included, gives S(14908).
			string Mark(object value) => Text(value) == S(11495) ? S(17510) : S(14908);
			void SetField(string title, string value) => SingletonHolder056.Invoke(pdfLibrary, title, value);
			// Maps a code onto one of three values for the field; a code outside all three groups
			// makes no SetField call, so the field keeps whatever the template already holds.
			void SetChoice(string title, string code) {
				if (code == S(18564) || code == S(18574) || code == S(18589)) {
					SetField(title, S(12615));
				} else if (code == S(18579) || code == S(18594)) {
					SetField(title, S(11498));
				} else if (code == S(18569) || code == S(18584)) {
					SetField(title, S(5841));
				}
			}

			DataTable acquisition = Holder002.Invoke(connectionString, invoice);
			DataTable company = Holder029.Invoke(connectionString);
			// The output folder is created before the save path under the same S(19025) suffix is
			// used; CreateDirectory also creates any missing parent folders.
			if (!Directory.Exists(Environment.GetFolderPath((Environment.SpecialFolder)N(3580)) + S(19025))) {
				Directory.CreateDirectory(Environment.GetFolderPath((Environment.SpecialFolder)N(3584)) + S(19025));
			}
			string templatePath = InstanceHolder37.Invoke(SelfInstanceHolder054.Invoke()) + S(19060);
			// Stays empty unless the template loads, and is returned that way.
			string outputPath = string.Empty;
			// Built before the template check, so it is returned even when nothing is filled;
			// RenderTablePage also uses it on every extra item page.
			string addressLine = Clean(acquisition.Rows[N(3596)][S(11100)]) + S(1196) + Clean(acquisition.Rows[N(3608)][S(11142)]) + S(1196) + Clean(acquisition.Rows[N(3620)][S(11054)]) + S(1196) + Clean(acquisition.Rows[N(3632)][S(11127)]);
			string licenseQuery = S(16140);
			// The query arguments below read fixed positions of this split, so the company value
			// must split into enough parts or an IndexOutOfRangeException is thrown.
			string[] companyParts = Text(company.Rows[N(3640)][S(1280)]).Split(new char[] { (char)N(3652) });
			DataTable licenseTable = SharedHolder77.Invoke(connectionString, licenseQuery, N(3656), N(3660), companyParts[N(3664)], companyParts[N(3668)], companyParts[N(3672)], N(3676) != 0);
			string licenseText = string.Empty;
			int firstPageRows = N(3680);
			int rowsPerPage = N(3684);
			// License text is composed only when the lookup returns exactly N(3688) rows; any
			// other count falls back to S(17271).
			if (licenseTable.Rows.Count == N(3688)) {
				// When DefaultHolder99 accepts column S(1219), only S(17183) is used; otherwise
				// S(17164), S(17183), S(17206) and S(1219) are joined. The result then becomes the
				// first argument of format S(17209).
				licenseText = DefaultHolder99.Invoke(Text(licenseTable.Rows[N(3692)][S(1219)])) ? Text(licenseTable.Rows[N(3704)][S(17183)]) : S(17164) + Text(licenseTable.Rows[N(3696)][S(17183)]) + S(17206) + Text(licenseTable.Rows[N(3700)][S(1219)]);
				licenseText = string.Format(S(17209), licenseText, S(17206), Text(licenseTable.Rows[N(3724)][S(17258)]), S(17206), Text(licenseTable.Rows[N(3736)][S(1253)]), Text(licenseTable.Rows[N(3744)][S(1262)]), Text(licenseTable.Rows[N(3752)][S(1273)]));
			} else {
				licenseText = S(17271);
			}
			// Everything up to the return runs only when loading the template returns N(3756).
			if (SharedHolder22.Invoke(pdfLibrary, templatePath, "") == N(3756)) {
				// The file name joins invoice, an acquisition column and customer with S(4530),
				// adds S(19105), and passes the whole name through SafeFileName before it is
				// appended to the folder.
				outputPath = Environment.GetFolderPath((Environment.SpecialFolder)N(3760)) + S(19025) + SafeFileName(invoice.ToString() + S(4530) + Text(acquisition.Rows[N(3780)][S(11054)]) + S(4530) + customer.ToString() + S(19105));
				SetField(S(19132), Text(row[S(9355)]) == S(19165) ? S(19205) : S(19198));
				// The same S(19243) test against S(19260) decides the layout further down and
				// whether item rows are recorded.
				SetField(S(19208), Text(details.Rows[N(3796)][S(19243)]) == S(19260) ? S(19290) : S(19269));
				SetField(S(19301), Text(company.Rows[N(3800)][S(17666)]));
				SetField(S(18146), Clean(details.Rows[N(3812)][S(19346)]) + S(17206) + Clean(details.Rows[N(3824)][S(19383)]) + S(17206) + Clean(details.Rows[N(3836)][S(19416)]) + S(1199) + Clean(details.Rows[N(3848)][S(19445)]) + S(1196) + Clean(details.Rows[N(3860)][S(19476)]));
				SetField(S(19503), Text(details.Rows[N(3864)][S(19516)]));
				SetField(S(18286), licenseText);
				SetField(S(18725), Text(row[S(9355)]));
				SetField(S(18734), Text(row[S(9579)]));
				SetField(S(18759), Text(row[S(9507)]));
				SetField(S(18798), Text(row[S(9409)]));
				DataTable contactTable = SharedHolder77.Invoke(connectionString, S(19549), N(3868), N(3872), Text(row[S(2219)]), Text(row[S(19837)]), "", N(3876) != 0);
				contactTable.TableName = S(19844);
				// Suffix starts with S(1199) and is added only when DefaultHolder99 rejects the
				// contact column; otherwise it is empty.
				string suffix = !DefaultHolder99.Invoke(Text(contactTable.Rows[N(3880)][S(19877)])) ? S(1199) + Clean(contactTable.Rows[N(3884)][S(19877)]) : string.Empty;
				// The second name column is appended after S(14207) only when DefaultHolder99
				// rejects it.
				string name = DefaultHolder99.Invoke(Text(row[S(9541)])) ? Text(row[S(9465)]) : Text(row[S(9465)]) + S(14207) + Text(row[S(9541)]);
				// contactText is reused for every per-item export at the end.
				string contactText = SingletonHolder136.Invoke(name) + S(17206) + Clean(contactTable.Rows[N(3904)][S(19900)]) + suffix + S(17206) + Clean(contactTable.Rows[N(3920)][S(19923)]) + S(1199) + Clean(contactTable.Rows[N(3932)][S(19940)]) + S(1196) + Clean(contactTable.Rows[N(3944)][S(19959)]);
				SetField(S(18700), contactText);
				SetField(S(18770), Text(contactTable.Rows[N(3948)][S(17887)]));
				SetField(S(18783), Text(contactTable.Rows[N(3952)][S(17917)]));
				SetField(S(19974), Text(contactTable.Rows[N(3956)][S(19995)]));
				string[] parts = Text(details.Rows[N(3960)][S(8443)]).Split(new char[] { (char)N(3972) });
				// The length check guards every indexed read of parts inside this block.
				if (parts.Length > N(3976)) {
					SetField(S(20016), parts[N(3980)] + parts[N(3984)] + parts[N(3988)]);
					SetField(S(20035), parts[N(3992)]);
					SetField(S(20052), parts[N(3996)]);
					SetField(S(20071), parts[N(4000)]);
					SetField(S(20090), Text(details.Rows[N(4004)][S(17588)]));
					// The choice field is set only when column S(20099) equals S(17510).
					if (Text(details.Rows[N(4008)][S(20099)]) == S(17510)) {
						SetChoice(S(20112), parts[N(4012)]);
					}
				}
				// No length check precedes these reads, so the company value must split into
				// enough parts here as well.
				parts = Text(company.Rows[N(4028)][S(1280)]).Split(new char[] { (char)N(4040) });
				SetField(S(18614), parts[N(4044)] + parts[N(4048)] + parts[N(4052)]);
				SetField(S(20125), parts[N(4056)]);
				SetField(S(20142), parts[N(4060)]);
				SetField(S(18655), parts[N(4064)]);
				SetField(S(20161), Text(company.Rows[N(4068)][S(17595)]));
				SetChoice(S(20170), Holder131.Invoke());
				SetField(S(17733), Text(details.Rows[N(4084)][S(20183)]));
				SetField(S(20230), Text(details.Rows[N(4088)][S(20243)]));
				DataTable extraTable = DataTableFactory.Load(S(20272), Convert.ToInt32(details.Rows[N(4092)][S(20383)]), N(4096), "", "");
				// When the lookup returns no rows, the three fields are set to empty strings
				// instead of keeping the template's text.
				if (extraTable.Rows.Count > N(4100)) {
					SetField(S(20396), Text(extraTable.Rows[N(4104)][S(20429)]));
					SetField(S(20442), Text(extraTable.Rows[N(4108)][S(20467)]) + S(1199) + Text(extraTable.Rows[N(4112)][S(20482)]));
					SetField(S(20499), Text(extraTable.Rows[N(4124)][S(17258)]) + S(17206) + Text(extraTable.Rows[N(4136)][S(1253)]) + S(1199) + Text(extraTable.Rows[N(4148)][S(1262)]) + S(1196) + Text(extraTable.Rows[N(4160)][S(1273)]));
				} else {
					SetField(S(20396), string.Empty);
					SetField(S(20442), string.Empty);
					SetField(S(20499), string.Empty);
				}
				SetField(S(20518), Clean(details.Rows[N(4164)][S(19346)]));
				SetField(S(20567), Text(details.Rows[N(4168)][S(20582)]));
				SetField(S(20605), Text(details.Rows[N(4172)][S(20630)]));
				SetField(S(20647), Text(details.Rows[N(4176)][S(20647)]));
				SetField(S(20668), Text(details.Rows[N(4180)][S(20697)]));
				SetField(S(6766), Text(details.Rows[N(4184)][S(20712)]));
				SetField(S(6781), Text(details.Rows[N(4188)][S(20729)]));
				SetField(S(20742), Text(details.Rows[N(4192)][S(20753)]));
				SetField(S(20768), Text(details.Rows[N(4196)][S(20775)]));
				SetField(S(20786), Text(row[S(9355)]) == S(19165) ? S(19205) : S(19198));
				if (Text(details.Rows[N(4200)][S(19243)]) == S(19260)) {
					// The total count is written even when only part of the list fits on the first
					// page.
					SetField(S(20809), items.Rows.Count.ToString());
					int itemCount = items.Rows.Count;
					// Caps the rows placed on the form: with 12 items and firstPageRows 8, shown
					// is 8 and the other 4 go to extra pages.
					int shown = itemCount <= firstPageRows ? itemCount : firstPageRows;
					for (int z = N(4204); z < shown; z += N(4212)) {
						// Field titles are numbered by appending z plus N(4208) to S(20826), one
						// per shown row.
						SetField(S(20826) + (z + N(4208)), S(20841) + Text(items.Rows[z][S(20866)]) + Text(items.Rows[z][S(20885)]) + Text(items.Rows[z][S(20906)]));
					}
					// The filled form is saved first; the extra pages below are then appended to
					// the same outputPath, so this call must come before them.
					SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
					if (itemCount > firstPageRows) {
						int remaining = itemCount - firstPageRows;
						// remaining / rowsPerPage is integer division (25 / 10 gives 2), and a
						// zero rowsPerPage throws DivideByZeroException; the remainder check below
						// may add N(4224) pages for the leftover rows.
						int pageCount = Holder048.Invoke(Holder086.Invoke(DefaultHolder120.Invoke(remaining / rowsPerPage)));
						if (remaining % rowsPerPage >= N(4220)) {
							pageCount += N(4224);
						}
						// The whole set of extra pages is rendered once for each of these three
						// labels.
						string[] copies = new string[] { S(20923), S(20940), S(21023) };
						foreach (string copy in copies) {
							// start is reset for each label so every copy pages through the same
							// items from the end of the first page.
							int start = firstPageRows;
							// Runs from N(4248) up to and including pageCount, moving start
							// forward by rowsPerPage each time.
							for (int page = N(4248); page <= pageCount; page += N(4256)) {
								AppendPages(RenderTablePage(rowsPerPage, items, start, addressLine, page, copy, pageCount), outputPath, N(4252) != 0);
								start += rowsPerPage;
							}
						}
					}
				} else {
					// In this layout each mark comes from one acquisition column through Mark.
					SetField(S(21042), Mark(acquisition.Rows[N(4264)][S(12261)]));
					SetField(S(21049), Mark(acquisition.Rows[N(4268)][S(12291)]));
					SetField(S(21056), Mark(acquisition.Rows[N(4272)][S(12321)]));
					SetField(S(21063), Mark(acquisition.Rows[N(4276)][S(12351)]));
					SetField(S(21070), Mark(acquisition.Rows[N(4280)][S(12381)]));
					SetField(S(21077), Mark(acquisition.Rows[N(4284)][S(12411)]));
					SetField(S(21084), Mark(acquisition.Rows[N(4288)][S(12441)]));
					SetField(S(21091), Mark(acquisition.Rows[N(4292)][S(12471)]));
					SetField(S(21098), Mark(acquisition.Rows[N(4296)][S(12764)]));
					SetField(S(21105), Mark(acquisition.Rows[N(4300)][S(12501)]));
					SetField(S(21112), Mark(acquisition.Rows[N(4304)][S(12531)]));
					SetField(S(21119), Mark(acquisition.Rows[N(4308)][S(12561)]));
					string marked;
					// If either column matches S(11495), the mark depends only on S(12580); if
					// neither matches, S(21131) is used.
					if (Text(acquisition.Rows[N(4312)][S(12580)]) == S(11495) || Text(acquisition.Rows[N(4316)][S(12602)]) == S(11495)) {
						marked = Text(acquisition.Rows[N(4320)][S(12580)]) == S(11495) ? S(17510) : S(14908);
					} else {
						marked = S(21131);
					}
					SetField(S(21126), marked);
					SetField(S(21136), Text(acquisition.Rows[N(4324)][S(12683)]));
					SetField(S(21177), Text(acquisition.Rows[N(4328)][S(12825)]));
					// This layout saves the form without any extra pages.
					SelfInstanceHolder035.Invoke(pdfLibrary, outputPath);
				}
				DataTable documentTable = new DataTable();
				documentTable.Columns.Add(new DataColumn(S(2219), typeof(int)));
				documentTable.Columns.Add(new DataColumn(S(21200), typeof(int)));
				documentTable.Columns.Add(new DataColumn(S(21213), typeof(int)));
				documentTable.Columns.Add(new DataColumn(S(19269), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19346), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(21234), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(8443), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(17588), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(20099), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(21245), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(20183), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(20243), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19383), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19416), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19516), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19445), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19476), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(19243), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(21262), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(21295), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(21328), typeof(string)));
				documentTable.Columns.Add(new DataColumn(S(20383), typeof(int)));
				// NewRow only creates a row with the table's schema; it becomes part of the table
				// through InsertAt.
				DataRow documentRow = documentTable.NewRow();
				documentRow[S(21200)] = invoice;
				documentRow[S(21213)] = customer;
				documentRow[S(19269)] = Text(details.Rows[N(4332)][S(19269)]);
				documentRow[S(19346)] = Text(details.Rows[N(4336)][S(19346)]);
				documentRow[S(21234)] = Text(details.Rows[N(4340)][S(21234)]);
				documentRow[S(8443)] = Text(details.Rows[N(4344)][S(8443)]);
				documentRow[S(17588)] = Text(details.Rows[N(4348)][S(17588)]);
				documentRow[S(20099)] = Text(details.Rows[N(4352)][S(20099)]);
				documentRow[S(21245)] = Text(details.Rows[N(4356)][S(21245)]);
				documentRow[S(20183)] = Text(details.Rows[N(4360)][S(20183)]);
				documentRow[S(20243)] = Text(details.Rows[N(4364)][S(20243)]);
				documentRow[S(19383)] = Text(details.Rows[N(4368)][S(19383)]);
				documentRow[S(19416)] = Text(details.Rows[N(4372)][S(19416)]);
				documentRow[S(19516)] = Text(details.Rows[N(4376)][S(19516)]);
				documentRow[S(19445)] = Text(details.Rows[N(4380)][S(19445)]);
				documentRow[S(19476)] = Text(details.Rows[N(4384)][S(19476)]);
				documentRow[S(19243)] = Text(details.Rows[N(4388)][S(19243)]);
				documentRow[S(21262)] = Text(details.Rows[N(4392)][S(21262)]);
				documentRow[S(21295)] = Text(details.Rows[N(4396)][S(21295)]);
				documentRow[S(21328)] = Text(details.Rows[N(4400)][S(21328)]);
				// Convert.ToInt32 throws on DBNull or on text that is not a number, which stops
				// the method before anything is recorded.
				documentRow[S(20383)] = Convert.ToInt32(details.Rows[N(4404)][S(20383)]);
				documentTable.Rows.InsertAt(documentRow, N(4408));
				documentTable.TableName = S(21361);
				// Holder077 receives the named table before SelfInstanceHolder073 stores it
				// through the connection string.
				Holder077.Invoke(documentTable);
				SelfInstanceHolder073.Invoke(connectionString, documentTable, N(4412) != 0);
				// Runs only after the document row has been recorded.
				OpenSupportMail(outputPath);
				// Item rows are recorded only for the item-list layout.
				if (Text(details.Rows[N(4416)][S(19243)]) == S(19260)) {
					DataTable itemTable = new DataTable();
					itemTable.Columns.Add(new DataColumn(S(2219), typeof(int)));
					itemTable.Columns.Add(new DataColumn(S(21200), typeof(int)));
					itemTable.Columns.Add(new DataColumn(S(21213), typeof(int)));
					itemTable.Columns.Add(new DataColumn(S(20866), typeof(string)));
					itemTable.Columns.Add(new DataColumn(S(20885), typeof(string)));
					itemTable.Columns.Add(new DataColumn(S(20906), typeof(string)));
					for (int index = N(4420); index < items.Rows.Count; index += N(4428)) {
						DataRow itemRow = itemTable.NewRow();
						itemRow[S(21200)] = invoice;
						itemRow[S(21213)] = customer;
						itemRow[S(20866)] = Text(items.Rows[index][S(20866)]);
						itemRow[S(20885)] = Text(items.Rows[index][S(20885)]);
						itemRow[S(20906)] = Text(items.Rows[index][S(20906)]);
						itemTable.Rows.InsertAt(itemRow, N(4424));
						// A nine-argument overload of ExportReport, not this method, is called
						// once per item with that item's index and the license text, acquisition
						// table and contact text built above.
						ExportReport(invoice, row, details, items, licenseText, acquisition, contactText, index, customer);
					}
					// The item table is passed on only when at least one item row was added.
					if (itemTable.Rows.Count > N(4432)) {
						itemTable.TableName = S(21378);
						Holder077.Invoke(itemTable);
						SingletonHolder0362.Invoke(connectionString, itemTable, N(4436) != 0);
					}
				}
			}
			// The first element is the saved path, or empty when the template did not load; the
			// second is the address line.
			return new string[] { outputPath, addressLine };
		}
	}
}
