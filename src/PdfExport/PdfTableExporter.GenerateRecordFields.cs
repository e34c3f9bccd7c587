/*
 * Fills a PDF form template with values from the passed record, details and items tables, plus
 * settings, account, profile, customer and contact tables fetched through dbConnection and
 * dataHelper. It saves the filled form under a folder in a special system location, logs the
 * export as DataTables, and opens the saved file. All filling, saving and logging depends on
 * pdfLibrary.LoadFromFile returning an expected value; otherwise only the summary is built and
 * outputPath stays empty. A field in details picks the path: either an item list spread over a
 * first page and extra pages built by ExportTableToPdf and WriteTextField, or a set of
 * settings-driven flag fields. pdfLibrary and dbConnection are instance fields that other methods
 * of this partial class use as well.
 */
using System;
using System.Data;
using System.IO;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        /// <summary>
        /// Returns a string array whose length and slot positions come from ResourceBlob, holding
        /// the saved file path and the summary line. Every table is indexed by row positions read
        /// from ResourceBlob. Each table must hold enough rows, or DataRowCollection throws
        /// IndexOutOfRangeException. The same applies to every column name looked up through
        /// StringTable: a missing column makes the DataRow indexer throw. connectionId and recordId
        /// go into the file name and both log tables.
        /// </summary>
        public string[] GenerateRecordFields(int connectionId, DataRow record, DataTable details, DataTable items, int recordId)
        {
            // The settings table feeds the summary, the output file name and, on the non-item
            // path, the flag fields and option fields near the end.
            DataTable settings = SingletonHolder312.Invoke(dbConnection, connectionId);
            // The account table supplies a delimited value that is split twice: once here for the
            // profile query and again when filling the account fields.
            DataTable account = Sentinel003.Invoke(dbConnection);
            // The folder path is the special folder joined to a StringTable suffix with
            // string.Concat, which adds no separator, so the suffix must carry its own. Creating
            // the folder here means SaveToFile later has an existing directory to write into.
            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3596)), StringTable.GetString(18998))))
            {
                // Directory.CreateDirectory also creates any missing parent folders and does
                // nothing if the folder already exists.
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3600)), StringTable.GetString(18998)));
            }
            // Template location used by LoadFromFile below; string.Concat again adds no path
            // separator between the two parts.
            string templatePath = string.Concat(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.GetString(19033));
            // Stays empty if the template fails to load, and it is returned in that state.
            string outputPath = string.Empty;
            string summary = string.Empty;
            // The summary is built as alternating slots: settings values passed through
            // InstanceHolder1043, with the StringTable 1196 separator between them. It is returned
            // to the caller and passed to ExportTableToPdf for every continuation page.
            string[] summaryParts = new string[ResourceBlob.ReadInt32(3604)];
            summaryParts[ResourceBlob.ReadInt32(3608)] = InstanceHolder1043.Invoke(settings.Rows[ResourceBlob.ReadInt32(3612)][StringTable.GetString(11073)].ToString());
            summaryParts[ResourceBlob.ReadInt32(3616)] = StringTable.GetString(1196);
            summaryParts[ResourceBlob.ReadInt32(3620)] = InstanceHolder1043.Invoke(settings.Rows[ResourceBlob.ReadInt32(3624)][StringTable.GetString(11115)].ToString());
            summaryParts[ResourceBlob.ReadInt32(3628)] = StringTable.GetString(1196);
            summaryParts[ResourceBlob.ReadInt32(3632)] = InstanceHolder1043.Invoke(settings.Rows[ResourceBlob.ReadInt32(3636)][StringTable.GetString(11027)].ToString());
            summaryParts[ResourceBlob.ReadInt32(3640)] = StringTable.GetString(1196);
            summaryParts[ResourceBlob.ReadInt32(3644)] = InstanceHolder1043.Invoke(settings.Rows[ResourceBlob.ReadInt32(3648)][StringTable.GetString(11100)].ToString());
            // string.Concat over an array treats any slot left null as an empty string, so
            // unassigned positions add nothing.
            summary = string.Concat(summaryParts);
            string[] result = new string[ResourceBlob.ReadInt32(3652)];
            string query = StringTable.GetString(16113);
            // Split on the single separator character below gives the parts used as query
            // arguments. If the value has fewer parts than the highest index read, the indexing at
            // the profile call throws IndexOutOfRangeException.
            string accountValue = account.Rows[ResourceBlob.ReadInt32(3656)][StringTable.GetString(1280)].ToString();
            char[] accountSeparators = new char[ResourceBlob.ReadInt32(3660)];
            accountSeparators[ResourceBlob.ReadInt32(3664)] = (char)ResourceBlob.ReadInt32(3668);
            string[] accountParts = accountValue.Split(accountSeparators);
            // Profile lookup that runs the StringTable query with three of the account parts and a
            // boolean derived from a ResourceBlob value being nonzero.
            DataTable profile = SingletonHolder710.Invoke(dbConnection, query, ResourceBlob.ReadInt32(3672), ResourceBlob.ReadInt32(3676), accountParts[ResourceBlob.ReadInt32(3680)], accountParts[ResourceBlob.ReadInt32(3684)], accountParts[ResourceBlob.ReadInt32(3688)], ResourceBlob.ReadInt32(3692) != 0);
            string contactName = string.Empty;
            // The first page holds up to firstPageRows items, and each continuation page holds
            // rowsPerPage. Both limits drive the pagination in the item branch.
            int firstPageRows = ResourceBlob.ReadInt32(3696);
            int rowsPerPage = ResourceBlob.ReadInt32(3700);
            // The contact text is built only when the profile returns exactly the expected row
            // count; any other count, including zero, falls through to the fixed StringTable text.
            if (profile.Rows.Count == ResourceBlob.ReadInt32(3704))
            {
                // When the column read through StringTable 1219 is empty, only the column read
                // through 17156 is used. Otherwise a prefix, that column, a separator and the 1219
                // column are joined, so no separator dangles when the second value is missing.
                contactName = string.IsNullOrEmpty(profile.Rows[ResourceBlob.ReadInt32(3708)][StringTable.GetString(1219)].ToString())
                    ? profile.Rows[ResourceBlob.ReadInt32(3720)][StringTable.GetString(17156)].ToString()
                    : string.Concat(StringTable.GetString(17137), profile.Rows[ResourceBlob.ReadInt32(3712)][StringTable.GetString(17156)].ToString(), StringTable.GetString(17179), profile.Rows[ResourceBlob.ReadInt32(3716)][StringTable.GetString(1219)].ToString());
                // string.Format throws FormatException if the format string references a
                // placeholder index beyond the length of formatArgs.
                string format = StringTable.GetString(17182);
                object[] formatArgs = new object[ResourceBlob.ReadInt32(3724)];
                formatArgs[ResourceBlob.ReadInt32(3728)] = contactName;
                formatArgs[ResourceBlob.ReadInt32(3732)] = StringTable.GetString(17179);
                formatArgs[ResourceBlob.ReadInt32(3736)] = profile.Rows[ResourceBlob.ReadInt32(3740)][StringTable.GetString(17231)].ToString();
                formatArgs[ResourceBlob.ReadInt32(3744)] = StringTable.GetString(17179);
                formatArgs[ResourceBlob.ReadInt32(3748)] = profile.Rows[ResourceBlob.ReadInt32(3752)][StringTable.GetString(1253)].ToString();
                formatArgs[ResourceBlob.ReadInt32(3756)] = profile.Rows[ResourceBlob.ReadInt32(3760)][StringTable.GetString(1262)].ToString();
                formatArgs[ResourceBlob.ReadInt32(3764)] = profile.Rows[ResourceBlob.ReadInt32(3768)][StringTable.GetString(1273)].ToString();
                // The formatted result replaces the contactName built above; that earlier value
                // survives only as the first format argument.
                contactName = string.Format(format, formatArgs);
            }
            else
            {
                // Used for the form field and passed to FillPdfForm whenever the profile row count
                // does not match.
                contactName = StringTable.GetString(17244);
            }

            // The second argument is an empty string. Every step up to the return is skipped
            // unless the load result equals the ResourceBlob value, so a failed load produces no
            // file, no log rows and no opened document.
            if (pdfLibrary.LoadFromFile(templatePath, "") == ResourceBlob.ReadInt32(3772))
            {
                // Same special folder and suffix as the directory check above, so the output lands
                // in the folder that was just ensured to exist.
                string folder = Environment.GetFolderPath((Environment.SpecialFolder)ResourceBlob.ReadInt32(3776));
                string subFolder = StringTable.GetString(18998);
                // The file name is connectionId, a separator, a settings value, another separator,
                // recordId and a fixed suffix. Only this name is passed through NormalizeText; the
                // folder part is used unchanged.
                string[] fileNameParts = new string[ResourceBlob.ReadInt32(3780)];
                fileNameParts[ResourceBlob.ReadInt32(3784)] = connectionId.ToString();
                fileNameParts[ResourceBlob.ReadInt32(3788)] = StringTable.GetString(4530);
                fileNameParts[ResourceBlob.ReadInt32(3792)] = settings.Rows[ResourceBlob.ReadInt32(3796)][StringTable.GetString(11027)].ToString();
                fileNameParts[ResourceBlob.ReadInt32(3800)] = StringTable.GetString(4530);
                fileNameParts[ResourceBlob.ReadInt32(3804)] = recordId.ToString();
                fileNameParts[ResourceBlob.ReadInt32(3808)] = StringTable.GetString(19078);
                outputPath = string.Concat(folder, subFolder, NormalizeText(string.Concat(fileNameParts)));

                // The field gets one of two fixed strings depending on whether the record column
                // read through 9355 equals StringTable 19138. The same test is repeated for a
                // second field further down.
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(19105), record[StringTable.GetString(9355)].ToString() == StringTable.GetString(19138) ? StringTable.GetString(19178) : StringTable.GetString(19171));
                // The test on the details column read through 19216 against 19233 here is the same
                // one that later chooses between the item branch and the settings branch.
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(19181), details.Rows[ResourceBlob.ReadInt32(3812)][StringTable.GetString(19216)].ToString() == StringTable.GetString(19233) ? StringTable.GetString(19263) : StringTable.GetString(19242));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(19274), account.Rows[ResourceBlob.ReadInt32(3816)][StringTable.GetString(17639)].ToString());

                // Address text joined from five details columns, each passed through
                // InstanceHolder1043, with the 17179, 1199 and 1196 separators between them.
                string[] addressParts = new string[ResourceBlob.ReadInt32(3820)];
                addressParts[ResourceBlob.ReadInt32(3824)] = InstanceHolder1043.Invoke(details.Rows[ResourceBlob.ReadInt32(3828)][StringTable.GetString(19319)].ToString());
                addressParts[ResourceBlob.ReadInt32(3832)] = StringTable.GetString(17179);
                addressParts[ResourceBlob.ReadInt32(3836)] = InstanceHolder1043.Invoke(details.Rows[ResourceBlob.ReadInt32(3840)][StringTable.GetString(19356)].ToString());
                addressParts[ResourceBlob.ReadInt32(3844)] = StringTable.GetString(17179);
                addressParts[ResourceBlob.ReadInt32(3848)] = InstanceHolder1043.Invoke(details.Rows[ResourceBlob.ReadInt32(3852)][StringTable.GetString(19389)].ToString());
                addressParts[ResourceBlob.ReadInt32(3856)] = StringTable.GetString(1199);
                addressParts[ResourceBlob.ReadInt32(3860)] = InstanceHolder1043.Invoke(details.Rows[ResourceBlob.ReadInt32(3864)][StringTable.GetString(19418)].ToString());
                addressParts[ResourceBlob.ReadInt32(3868)] = StringTable.GetString(1196);
                addressParts[ResourceBlob.ReadInt32(3872)] = InstanceHolder1043.Invoke(details.Rows[ResourceBlob.ReadInt32(3876)][StringTable.GetString(19449)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18119), string.Concat(addressParts));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(19476), details.Rows[ResourceBlob.ReadInt32(3880)][StringTable.GetString(19489)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18259), contactName);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18698), record[StringTable.GetString(9355)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18707), record[StringTable.GetString(9579)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18732), record[StringTable.GetString(9507)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18771), record[StringTable.GetString(9409)].ToString());

                // Customer lookup keyed by two record columns. Unlike the profile call, its third
                // key argument is an empty string.
                DataTable customer = SingletonHolder710.Invoke(dbConnection, StringTable.GetString(19522), ResourceBlob.ReadInt32(3884), ResourceBlob.ReadInt32(3888), record[StringTable.GetString(2219)].ToString(), record[StringTable.GetString(19810)].ToString(), "", ResourceBlob.ReadInt32(3892) != 0);
                customer.TableName = StringTable.GetString(19817);
                // The leading separator is added only when the column read through 19850 has text,
                // so an empty value leaves no stray separator in the address.
                string customerLine2 = !string.IsNullOrEmpty(customer.Rows[ResourceBlob.ReadInt32(3896)][StringTable.GetString(19850)].ToString())
                    ? string.Concat(StringTable.GetString(1199), InstanceHolder1043.Invoke(customer.Rows[ResourceBlob.ReadInt32(3900)][StringTable.GetString(19850)].ToString()))
                    : string.Empty;
                // The two record columns are joined with a separator only when the second one is
                // non-empty; otherwise the first column is used alone.
                string street = string.IsNullOrEmpty(record[StringTable.GetString(9541)].ToString())
                    ? record[StringTable.GetString(9465)].ToString()
                    : string.Concat(record[StringTable.GetString(9465)].ToString(), StringTable.GetString(14180), record[StringTable.GetString(9541)].ToString());
                string[] customerParts = new string[ResourceBlob.ReadInt32(3904)];
                // The street goes through SingletonHolder1, while the other address parts go
                // through InstanceHolder1043.
                customerParts[ResourceBlob.ReadInt32(3908)] = SingletonHolder1.Invoke(street);
                customerParts[ResourceBlob.ReadInt32(3912)] = StringTable.GetString(17179);
                customerParts[ResourceBlob.ReadInt32(3916)] = InstanceHolder1043.Invoke(customer.Rows[ResourceBlob.ReadInt32(3920)][StringTable.GetString(19873)].ToString());
                customerParts[ResourceBlob.ReadInt32(3924)] = customerLine2;
                customerParts[ResourceBlob.ReadInt32(3928)] = StringTable.GetString(17179);
                customerParts[ResourceBlob.ReadInt32(3932)] = InstanceHolder1043.Invoke(customer.Rows[ResourceBlob.ReadInt32(3936)][StringTable.GetString(19896)].ToString());
                customerParts[ResourceBlob.ReadInt32(3940)] = StringTable.GetString(1199);
                customerParts[ResourceBlob.ReadInt32(3944)] = InstanceHolder1043.Invoke(customer.Rows[ResourceBlob.ReadInt32(3948)][StringTable.GetString(19913)].ToString());
                customerParts[ResourceBlob.ReadInt32(3952)] = StringTable.GetString(1196);
                customerParts[ResourceBlob.ReadInt32(3956)] = InstanceHolder1043.Invoke(customer.Rows[ResourceBlob.ReadInt32(3960)][StringTable.GetString(19932)].ToString());
                // Kept beyond the form fill because FillPdfForm receives the same address for
                // every item in the logging loop.
                string customerAddress = string.Concat(customerParts);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18673), customerAddress);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18743), customer.Rows[ResourceBlob.ReadInt32(3964)][StringTable.GetString(17860)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18756), customer.Rows[ResourceBlob.ReadInt32(3968)][StringTable.GetString(17890)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(19947), customer.Rows[ResourceBlob.ReadInt32(3972)][StringTable.GetString(19968)].ToString());

                // The details identification value is split on one separator character; its parts
                // fill four fields and feed the code mapping below.
                string identification = details.Rows[ResourceBlob.ReadInt32(3976)][StringTable.GetString(8443)].ToString();
                char[] identificationSeparators = new char[ResourceBlob.ReadInt32(3980)];
                identificationSeparators[ResourceBlob.ReadInt32(3984)] = (char)ResourceBlob.ReadInt32(3988);
                string[] parts = identification.Split(identificationSeparators);
                string code;
                // The whole identification block runs only when the split yields more parts than
                // the threshold. Otherwise these fields keep whatever the template holds.
                if (parts.Length > ResourceBlob.ReadInt32(3992))
                {
                    // Three parts are concatenated with no separator into one field, and three
                    // single parts fill the next fields.
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(19989), string.Concat(parts[ResourceBlob.ReadInt32(3996)], parts[ResourceBlob.ReadInt32(4000)], parts[ResourceBlob.ReadInt32(4004)]));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20008), parts[ResourceBlob.ReadInt32(4008)]);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20025), parts[ResourceBlob.ReadInt32(4012)]);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20044), parts[ResourceBlob.ReadInt32(4016)]);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20063), details.Rows[ResourceBlob.ReadInt32(4020)][StringTable.GetString(17561)].ToString());
                    // The code mapping runs only when the details column read through 20072 equals
                    // StringTable 17483.
                    if (details.Rows[ResourceBlob.ReadInt32(4024)][StringTable.GetString(20072)].ToString() == StringTable.GetString(17483))
                    {
                        code = parts[ResourceBlob.ReadInt32(4028)].ToString();
                        // Each code maps to one of three values by group membership. A code
                        // outside all three groups leaves the field unset. The same groups are
                        // reused for the account code further down.
                        if (code == StringTable.GetString(18537) || code == StringTable.GetString(18547) || code == StringTable.GetString(18562))
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20085), StringTable.GetString(12588));
                        }
                        else if (code == StringTable.GetString(18542) || code == StringTable.GetString(18557))
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20085), StringTable.GetString(5841));
                        }
                        else if (code == StringTable.GetString(18552) || code == StringTable.GetString(18567))
                        {
                            pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20085), StringTable.GetString(11471));
                        }
                    }
                }

                // Same account column as the profile split. This split has no length check, so the
                // account value must yield enough parts for every index read below.
                string accountNumber = account.Rows[ResourceBlob.ReadInt32(4044)][StringTable.GetString(1280)].ToString();
                char[] accountNumberSeparators = new char[ResourceBlob.ReadInt32(4048)];
                accountNumberSeparators[ResourceBlob.ReadInt32(4052)] = (char)ResourceBlob.ReadInt32(4056);
                // Reuses the parts variable, discarding the identification parts, which are no
                // longer needed.
                parts = accountNumber.Split(accountNumberSeparators);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18587), string.Concat(parts[ResourceBlob.ReadInt32(4060)], parts[ResourceBlob.ReadInt32(4064)], parts[ResourceBlob.ReadInt32(4068)]));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20098), parts[ResourceBlob.ReadInt32(4072)]);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20115), parts[ResourceBlob.ReadInt32(4076)]);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(18628), parts[ResourceBlob.ReadInt32(4080)]);
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20134), account.Rows[ResourceBlob.ReadInt32(4084)][StringTable.GetString(17568)].ToString());
                // code now comes from InstanceHolder0393 instead of the identification parts, and
                // it is mapped through the same three groups into a different field.
                code = InstanceHolder0393.Call();
                if (code == StringTable.GetString(18537) || code == StringTable.GetString(18547) || code == StringTable.GetString(18562))
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20143), StringTable.GetString(12588));
                }
                else if (code == StringTable.GetString(18542) || code == StringTable.GetString(18557))
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20143), StringTable.GetString(5841));
                }
                else if (code == StringTable.GetString(18552) || code == StringTable.GetString(18567))
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20143), StringTable.GetString(11471));
                }

                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(17706), details.Rows[ResourceBlob.ReadInt32(4100)][StringTable.GetString(20156)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20203), details.Rows[ResourceBlob.ReadInt32(4104)][StringTable.GetString(20216)].ToString());
                // The stored procedure id comes from Convert.ToInt32 on a details column. A DBNull
                // value there throws InvalidCastException, and text that is not numeric throws
                // FormatException.
                DataTable contact = dataHelper.ExecuteStoredProcedure(StringTable.GetString(20245), Convert.ToInt32(details.Rows[ResourceBlob.ReadInt32(4108)][StringTable.GetString(20356)]), ResourceBlob.ReadInt32(4112), "", "");
                // When the contact lookup returns enough rows, three fields are filled from its
                // first indexed row. Otherwise the same three fields are set to empty strings
                // explicitly.
                if (contact.Rows.Count > ResourceBlob.ReadInt32(4116))
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20369), contact.Rows[ResourceBlob.ReadInt32(4120)][StringTable.GetString(20402)].ToString());
                    // Two contact columns joined with the 1199 separator.
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20415), string.Concat(contact.Rows[ResourceBlob.ReadInt32(4124)][StringTable.GetString(20440)].ToString(), StringTable.GetString(1199), contact.Rows[ResourceBlob.ReadInt32(4128)][StringTable.GetString(20455)].ToString()));
                    // Contact address joined from four columns with the 17179, 1199 and 1196
                    // separators, the same pattern used for the other addresses.
                    string[] contactParts = new string[ResourceBlob.ReadInt32(4132)];
                    contactParts[ResourceBlob.ReadInt32(4136)] = contact.Rows[ResourceBlob.ReadInt32(4140)][StringTable.GetString(17231)].ToString();
                    contactParts[ResourceBlob.ReadInt32(4144)] = StringTable.GetString(17179);
                    contactParts[ResourceBlob.ReadInt32(4148)] = contact.Rows[ResourceBlob.ReadInt32(4152)][StringTable.GetString(1253)].ToString();
                    contactParts[ResourceBlob.ReadInt32(4156)] = StringTable.GetString(1199);
                    contactParts[ResourceBlob.ReadInt32(4160)] = contact.Rows[ResourceBlob.ReadInt32(4164)][StringTable.GetString(1262)].ToString();
                    contactParts[ResourceBlob.ReadInt32(4168)] = StringTable.GetString(1196);
                    contactParts[ResourceBlob.ReadInt32(4172)] = contact.Rows[ResourceBlob.ReadInt32(4176)][StringTable.GetString(1273)].ToString();
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20472), string.Concat(contactParts));
                }
                else
                {
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20369), string.Empty);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20415), string.Empty);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20472), string.Empty);
                }
                // Same details column as the first address part, again passed through
                // InstanceHolder1043, here set on its own field.
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20491), InstanceHolder1043.Invoke(details.Rows[ResourceBlob.ReadInt32(4180)][StringTable.GetString(19319)].ToString()));
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20540), details.Rows[ResourceBlob.ReadInt32(4184)][StringTable.GetString(20555)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20578), details.Rows[ResourceBlob.ReadInt32(4188)][StringTable.GetString(20603)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20620), details.Rows[ResourceBlob.ReadInt32(4192)][StringTable.GetString(20620)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20641), details.Rows[ResourceBlob.ReadInt32(4196)][StringTable.GetString(20670)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(6766), details.Rows[ResourceBlob.ReadInt32(4200)][StringTable.GetString(20685)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(6781), details.Rows[ResourceBlob.ReadInt32(4204)][StringTable.GetString(20702)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20715), details.Rows[ResourceBlob.ReadInt32(4208)][StringTable.GetString(20726)].ToString());
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20741), details.Rows[ResourceBlob.ReadInt32(4212)][StringTable.GetString(20748)].ToString());
                // Repeats the record test made for the first form field, writing the same two
                // possible values into a second field.
                pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20759), record[StringTable.GetString(9355)].ToString() == StringTable.GetString(19138) ? StringTable.GetString(19178) : StringTable.GetString(19171));

                // Item branch: taken when the details column read through 19216 equals StringTable
                // 19233. The same test is repeated before logging items, so it must stay identical
                // in both places.
                if (details.Rows[ResourceBlob.ReadInt32(4216)][StringTable.GetString(19216)].ToString() == StringTable.GetString(19233))
                {
                    int itemCount = items.Rows.Count;
                    // Writes the total item count even though the first page may show fewer rows.
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(20782), itemCount.ToString());
                    int itemTotal = items.Rows.Count;
                    // Takes the smaller of the item count and the first-page capacity. For
                    // example, with a capacity of 10, 5 items fill 5 rows and 25 items fill 10.
                    int firstPageCount = itemTotal <= firstPageRows ? itemTotal : firstPageRows;
                    // Each field title comes from InstanceHolder0582 using a StringTable prefix
                    // and the index shifted by a ResourceBlob offset. The value joins a prefix
                    // with three item columns that have no separators between them.
                    for (int index = ResourceBlob.ReadInt32(4220); index < firstPageCount; index += ResourceBlob.ReadInt32(4228))
                    {
                        pdfLibrary.SetFormFieldValueByTitle(
                            InstanceHolder0582.Call(StringTable.GetString(20799), index + ResourceBlob.ReadInt32(4224)),
                            string.Concat(StringTable.GetString(20814), items.Rows[index][StringTable.GetString(20839)].ToString(), items.Rows[index][StringTable.GetString(20858)].ToString(), items.Rows[index][StringTable.GetString(20879)].ToString()));
                    }
                    // Saved before any continuation pages, because WriteTextField works on the
                    // file at outputPath rather than on the loaded form.
                    pdfLibrary.SaveToFile(outputPath);
                    // Continuation pages are produced only when items overflow the first page.
                    if (itemTotal > firstPageRows)
                    {
                        // This initial value is overwritten on the next lines before it is used.
                        int pageCount = ResourceBlob.ReadInt32(4232);
                        int remaining = itemTotal - firstPageRows;
                        // remaining / rowsPerPage is integer division, so the quotient is
                        // truncated before passing through the helper calls. For example, 25 items
                        // with 10 on the first page and 8 per page gives remaining 15 and a
                        // quotient of 1. A rowsPerPage of zero throws DivideByZeroException.
                        pageCount = InstanceHolder0032.Call(InstanceHolder056.Call(SingletonHolder76.Call(remaining / rowsPerPage)));
                        // The remainder decides whether one more page is added for the leftover
                        // rows. In the example above the remainder is 7, so the comparison with
                        // the threshold decides whether a second page exists.
                        if (remaining % rowsPerPage >= ResourceBlob.ReadInt32(4236))
                        {
                            pageCount += ResourceBlob.ReadInt32(4240);
                        }
                        // Three section strings. Every section walks the same pages and the same
                        // item rows.
                        string[] sections = new string[ResourceBlob.ReadInt32(4244)];
                        sections[ResourceBlob.ReadInt32(4248)] = StringTable.GetString(20896);
                        sections[ResourceBlob.ReadInt32(4252)] = StringTable.GetString(20913);
                        sections[ResourceBlob.ReadInt32(4256)] = StringTable.GetString(20996);
                        for (int sectionIndex = ResourceBlob.ReadInt32(4260); sectionIndex < sections.Length; sectionIndex += ResourceBlob.ReadInt32(4276))
                        {
                            string section = sections[sectionIndex];
                            // Reset for each section, so every section starts at the first row
                            // after the first page rather than continuing from the previous
                            // section.
                            int startRow = firstPageRows;
                            for (int page = ResourceBlob.ReadInt32(4264); page <= pageCount; page += ResourceBlob.ReadInt32(4272))
                            {
                                // ExportTableToPdf receives the page window, the summary, the page
                                // number, the section and the page total. Its result is written
                                // into the saved file by WriteTextField.
                                WriteTextField(ExportTableToPdf(rowsPerPage, items, startRow, summary, page, section, pageCount), outputPath, ResourceBlob.ReadInt32(4268) != 0);
                                // Advances the window by one page; the last window may extend past
                                // the item count, and ExportTableToPdf receives it as is.
                                startRow += rowsPerPage;
                            }
                        }
                    }
                }
                else
                {
                    // Non-item branch: each flag field gets StringTable 17483 when its settings
                    // column equals 11468, and 14881 otherwise.
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21015), settings.Rows[ResourceBlob.ReadInt32(4280)][StringTable.GetString(12234)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21022), settings.Rows[ResourceBlob.ReadInt32(4284)][StringTable.GetString(12264)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21029), settings.Rows[ResourceBlob.ReadInt32(4288)][StringTable.GetString(12294)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21036), settings.Rows[ResourceBlob.ReadInt32(4292)][StringTable.GetString(12324)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21043), settings.Rows[ResourceBlob.ReadInt32(4296)][StringTable.GetString(12354)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21050), settings.Rows[ResourceBlob.ReadInt32(4300)][StringTable.GetString(12384)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21057), settings.Rows[ResourceBlob.ReadInt32(4304)][StringTable.GetString(12414)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21064), settings.Rows[ResourceBlob.ReadInt32(4308)][StringTable.GetString(12444)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21071), settings.Rows[ResourceBlob.ReadInt32(4312)][StringTable.GetString(12737)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21078), settings.Rows[ResourceBlob.ReadInt32(4316)][StringTable.GetString(12474)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21085), settings.Rows[ResourceBlob.ReadInt32(4320)][StringTable.GetString(12504)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21092), settings.Rows[ResourceBlob.ReadInt32(4324)][StringTable.GetString(12534)].ToString() == StringTable.GetString(11468) ? StringTable.GetString(17483) : StringTable.GetString(14881));
                    string option;
                    // The first option applies when both settings columns match 11468 through
                    // SelfHolder110. If only the first matches, 17483 is used; any other
                    // combination gives 14881.
                    if (SelfHolder110.Call(settings.Rows[ResourceBlob.ReadInt32(4328)][StringTable.GetString(12553)].ToString(), StringTable.GetString(11468))
                        && SelfHolder110.Call(settings.Rows[ResourceBlob.ReadInt32(4332)][StringTable.GetString(12575)].ToString(), StringTable.GetString(11468)))
                    {
                        option = StringTable.GetString(21104);
                    }
                    else if (settings.Rows[ResourceBlob.ReadInt32(4336)][StringTable.GetString(12553)].ToString() == StringTable.GetString(11468))
                    {
                        option = StringTable.GetString(17483);
                    }
                    else
                    {
                        option = StringTable.GetString(14881);
                    }
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21099), option);
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21109), settings.Rows[ResourceBlob.ReadInt32(4340)][StringTable.GetString(12656)].ToString());
                    pdfLibrary.SetFormFieldValueByTitle(StringTable.GetString(21150), settings.Rows[ResourceBlob.ReadInt32(4344)][StringTable.GetString(12798)].ToString());
                    // Saves the filled form in this branch; both branches therefore write the file
                    // before the logging below.
                    pdfLibrary.SaveToFile(outputPath);
                }

                // One-row log table built from connectionId, recordId and copies of details
                // columns as strings, with the id column converted to int again.
                DataTable recordLog = new DataTable();
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(2219), typeof(int)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21173), typeof(int)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21186), typeof(int)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19242), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19319), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21207), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(8443), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(17561), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(20072), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21218), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(20156), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(20216), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19356), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19389), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19489), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19418), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19449), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(19216), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21235), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21268), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(21301), typeof(string)));
                recordLog.Columns.Add(new DataColumn(StringTable.GetString(20356), typeof(int)));
                // NewRow creates the row with this table's schema but does not add it until
                // InsertAt below.
                DataRow logRow = recordLog.NewRow();
                logRow[StringTable.GetString(21173)] = connectionId;
                logRow[StringTable.GetString(21186)] = recordId;
                logRow[StringTable.GetString(19242)] = details.Rows[ResourceBlob.ReadInt32(4348)][StringTable.GetString(19242)].ToString();
                logRow[StringTable.GetString(19319)] = details.Rows[ResourceBlob.ReadInt32(4352)][StringTable.GetString(19319)].ToString();
                logRow[StringTable.GetString(21207)] = details.Rows[ResourceBlob.ReadInt32(4356)][StringTable.GetString(21207)].ToString();
                logRow[StringTable.GetString(8443)] = details.Rows[ResourceBlob.ReadInt32(4360)][StringTable.GetString(8443)].ToString();
                logRow[StringTable.GetString(17561)] = details.Rows[ResourceBlob.ReadInt32(4364)][StringTable.GetString(17561)].ToString();
                logRow[StringTable.GetString(20072)] = details.Rows[ResourceBlob.ReadInt32(4368)][StringTable.GetString(20072)].ToString();
                logRow[StringTable.GetString(21218)] = details.Rows[ResourceBlob.ReadInt32(4372)][StringTable.GetString(21218)].ToString();
                logRow[StringTable.GetString(20156)] = details.Rows[ResourceBlob.ReadInt32(4376)][StringTable.GetString(20156)].ToString();
                logRow[StringTable.GetString(20216)] = details.Rows[ResourceBlob.ReadInt32(4380)][StringTable.GetString(20216)].ToString();
                logRow[StringTable.GetString(19356)] = details.Rows[ResourceBlob.ReadInt32(4384)][StringTable.GetString(19356)].ToString();
                logRow[StringTable.GetString(19389)] = details.Rows[ResourceBlob.ReadInt32(4388)][StringTable.GetString(19389)].ToString();
                logRow[StringTable.GetString(19489)] = details.Rows[ResourceBlob.ReadInt32(4392)][StringTable.GetString(19489)].ToString();
                logRow[StringTable.GetString(19418)] = details.Rows[ResourceBlob.ReadInt32(4396)][StringTable.GetString(19418)].ToString();
                logRow[StringTable.GetString(19449)] = details.Rows[ResourceBlob.ReadInt32(4400)][StringTable.GetString(19449)].ToString();
                logRow[StringTable.GetString(19216)] = details.Rows[ResourceBlob.ReadInt32(4404)][StringTable.GetString(19216)].ToString();
                logRow[StringTable.GetString(21235)] = details.Rows[ResourceBlob.ReadInt32(4408)][StringTable.GetString(21235)].ToString();
                logRow[StringTable.GetString(21268)] = details.Rows[ResourceBlob.ReadInt32(4412)][StringTable.GetString(21268)].ToString();
                logRow[StringTable.GetString(21301)] = details.Rows[ResourceBlob.ReadInt32(4416)][StringTable.GetString(21301)].ToString();
                // Same Convert.ToInt32 conversion as for the stored procedure, so it fails the
                // same way on DBNull or non-numeric text.
                logRow[StringTable.GetString(20356)] = Convert.ToInt32(details.Rows[ResourceBlob.ReadInt32(4420)][StringTable.GetString(20356)]);
                // DataRowCollection.InsertAt appends the row when the position exceeds the current
                // row count, so on this empty table the row is always added.
                recordLog.Rows.InsertAt(logRow, ResourceBlob.ReadInt32(4424));
                recordLog.TableName = StringTable.GetString(21334);
                // The named table is passed to SharedHolder132 first and then to Sentinel126 with
                // dbConnection and a boolean from ResourceBlob.
                SharedHolder132.Invoke(recordLog);
                Sentinel126.Invoke(dbConnection, recordLog, ResourceBlob.ReadInt32(4428) != 0);
                // Opens the saved file; this happens before the item logging below.
                OpenDocument(outputPath);

                // Same test as the item branch above, so item rows are logged only when the item
                // pages were produced.
                if (details.Rows[ResourceBlob.ReadInt32(4432)][StringTable.GetString(19216)].ToString() == StringTable.GetString(19233))
                {
                    DataTable itemLog = new DataTable();
                    itemLog.Columns.Add(new DataColumn(StringTable.GetString(2219), typeof(int)));
                    itemLog.Columns.Add(new DataColumn(StringTable.GetString(21173), typeof(int)));
                    itemLog.Columns.Add(new DataColumn(StringTable.GetString(21186), typeof(int)));
                    itemLog.Columns.Add(new DataColumn(StringTable.GetString(20839), typeof(string)));
                    itemLog.Columns.Add(new DataColumn(StringTable.GetString(20858), typeof(string)));
                    itemLog.Columns.Add(new DataColumn(StringTable.GetString(20879), typeof(string)));
                    // Walks every item row. The step read from ResourceBlob must be positive, or
                    // the loop never ends.
                    int index = ResourceBlob.ReadInt32(4436);
                    while (index < items.Rows.Count)
                    {
                        DataRow itemRow = itemLog.NewRow();
                        itemRow[StringTable.GetString(21173)] = connectionId;
                        itemRow[StringTable.GetString(21186)] = recordId;
                        itemRow[StringTable.GetString(20839)] = items.Rows[index][StringTable.GetString(20839)].ToString();
                        itemRow[StringTable.GetString(20858)] = items.Rows[index][StringTable.GetString(20858)].ToString();
                        itemRow[StringTable.GetString(20879)] = items.Rows[index][StringTable.GetString(20879)].ToString();
                        // The InsertAt position sets where each new row lands, so the final row
                        // order depends on that value rather than on the order of insertion.
                        itemLog.Rows.InsertAt(itemRow, ResourceBlob.ReadInt32(4440));
                        // Called once per item with that item's index, reusing the contact text,
                        // settings and customer address computed above.
                        FillPdfForm(connectionId, record, details, items, contactName, settings, customerAddress, index, recordId);
                        index += ResourceBlob.ReadInt32(4444);
                    }
                    // The item log is named and persisted only when it holds more rows than the
                    // threshold; an empty items table writes nothing.
                    if (itemLog.Rows.Count > ResourceBlob.ReadInt32(4448))
                    {
                        itemLog.TableName = StringTable.GetString(21351);
                        SharedHolder132.Invoke(itemLog);
                        SelfHolder109.Invoke(dbConnection, itemLog, ResourceBlob.ReadInt32(4452) != 0);
                    }
                }
            }
            // Both slots are filled even when the template failed to load; in that case outputPath
            // is still the empty string.
            result[ResourceBlob.ReadInt32(4456)] = outputPath;
            result[ResourceBlob.ReadInt32(4460)] = summary;
            return result;
        }
    }
}
