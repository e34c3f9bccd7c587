/*
 * Fills a PDF form template with values for one record and one transfer position, then passes the
 * output path to OpenDocument. FillPdfForm first prepares a folder path under a special folder. It
 * then collects text in the accumulator `shit` and three header values, taken from itemTable and
 * headerTable when transferIndex is zero or from the transferTable row at transferIndex otherwise.
 * Only when the template call on pdfLibrary returns the expected code does it write named fields
 * through SingletonHolder14 and build an output path. At position zero it fills item-based and
 * lookup-based fields. At any other position most of those fields receive empty strings, so one
 * template serves both cases.
 */
#pragma warning disable CS1591

namespace PdfExport {
    internal sealed partial class PdfTableExporter : global::System.IDisposable {
        /// <summary>
        /// recordId, transferIndex and copyNumber all feed the output file name. transferIndex also
        /// selects the data source for the composite text and acts as the flag that switches on or
        /// blanks most fields. fieldValue is written unchanged to one field. The shared fields
        /// pdfLibrary and dataHelper carry the template and the stored-procedure calls across this
        /// method.
        /// </summary>
        public void FillPdfForm(int recordId, global::System.Data.DataRow infoRow, global::System.Data.DataTable headerTable, global::System.Data.DataTable transferTable, string title, global::System.Data.DataTable itemTable, string fieldValue, int transferIndex, int copyNumber)
        {
            // The path is built from a special folder plus the folder name StringTable.Get(21576).
            // When the check on it fails, SelfHolder141 is called on a path built from the same
            // folder name, so later steps can rely on that folder having been handled.
            if (!Sentinel121.Call(InstanceHolder1102.Call(SingletonHolder712.Call((global::System.Environment.SpecialFolder)ResourceBlob.ReadInt32(4564)), StringTable.Get(21576))))
            {
                _ = SelfHolder141.Call(InstanceHolder1102.Call(SingletonHolder712.Call((global::System.Environment.SpecialFolder)ResourceBlob.ReadInt32(4568)), StringTable.Get(21576)));
            }

            // The template path is combined from the result of SharedHolder048 and a fixed name.
            // It is only used by the template call further down, and nothing here checks it
            // beforehand.
            string templatePath = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.Get(21613));
            var outputPath = string.Empty;
            // `shit` accumulates text through SelfHolder098 in both branches below. Its final
            // content is written to a single form field after the template step.
            var shit = Sentinel115.Call();
            // The three header values start empty, so a nonzero transferIndex writes empty strings
            // to their fields instead of reusing values from an earlier call.
            string firstHeaderValue = string.Empty;
            string secondHeaderValue = string.Empty;
            string thirdHeaderValue = string.Empty;
            // Position zero draws everything from itemTable and headerTable. Any other position
            // ignores those for the composite text and reads the transferTable row whose position
            // equals transferIndex.
            if (transferIndex == 0)
            {
                // The test on the item value in column StringTable.Get(11100) picks the shape of
                // the first entry. When it passes, only three item values go through
                // SingletonHolder792. Otherwise all four values, including the tested one, go into
                // the format from StringTable.Get(21685).
                if (InstanceHolder0872.Call(InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4572)), StringTable.Get(11100))))))
                {
                    // The format StringTable.Get(21660) is the same one the nonzero branch uses,
                    // so both paths produce a three-value entry of the same shape.
                    _ = SelfHolder098.Invoke(shit, SingletonHolder792.Call(StringTable.Get(21660), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4576)), StringTable.Get(11073)))), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4580)), StringTable.Get(11115)))), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4584)), StringTable.Get(11027))))));
                }
                else
                {
                    // This is the four-value form. The extra value is the same column that was
                    // tested in the condition above.
                    _ = SelfHolder098.Invoke(shit, InstanceHolder0493.Call(StringTable.Get(21685), new object[] { InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4596)), StringTable.Get(11073)))), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4604)), StringTable.Get(11115)))), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4612)), StringTable.Get(11027)))), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4620)), StringTable.Get(11100)))) }));
                }

                // A second entry with four more item values is always appended at position zero,
                // after whichever first entry was chosen. Unlike the first entry, these values are
                // not passed through InstanceHolder1043.
                _ = SelfHolder098.Invoke(shit, InstanceHolder0493.Call(StringTable.Get(21720), new object[] { InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4632)), StringTable.Get(11178))), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4640)), StringTable.Get(11144))), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4648)), StringTable.Get(11235))), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4656)), StringTable.Get(11252))) }));
                // These three values are kept in locals because they are written to their own
                // fields only after the template call succeeds. The values are read from
                // headerTable rows chosen by stored offsets.
                firstHeaderValue = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4660)), StringTable.Get(21235)));
                secondHeaderValue = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4664)), StringTable.Get(21268)));
                thirdHeaderValue = InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4668)), StringTable.Get(21301)));
            }
            else
            {
                // transferIndex is used directly as the row position in transferTable, so the
                // caller must pass a position that exists there. Three columns from that row form
                // the entry.
                _ = SelfHolder098.Invoke(shit, SingletonHolder792.Call(StringTable.Get(21660), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(transferTable), transferIndex), StringTable.Get(20839))), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(transferTable), transferIndex), StringTable.Get(20858))), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(transferTable), transferIndex), StringTable.Get(20879)))));
            }

            // All field writes and the output path depend on this return code. If it differs,
            // outputPath stays empty and the final two calls still run with string.Empty.
            if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, string.Empty) == ResourceBlob.ReadInt32(4672))
            {
                // The folder name is the same string as in the folder check at the top, but the
                // special folder comes from its own stored value.
                string baseFolder = SingletonHolder712.Call((global::System.Environment.SpecialFolder)ResourceBlob.ReadInt32(4676));
                string folderName = StringTable.Get(21576);
                // The name alternates values with the separator StringTable.Get(4530) and ends
                // with the suffix StringTable.Get(21753). For example, recordId 12, transferIndex
                // 0 and copyNumber 2 give the text of 12, separator, 0, separator, the item value,
                // separator, 2, then the suffix.
                string[] nameParts = new string[] { SelfHolder013.Call(ref recordId), StringTable.Get(4530), SelfHolder013.Call(ref transferIndex), StringTable.Get(4530), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4704)), StringTable.Get(11027))), StringTable.Get(4530), SelfHolder013.Call(ref copyNumber), StringTable.Get(21753) };
                // Only the joined file name goes through NormalizeText. The base folder and folder
                // name are combined with it unchanged.
                outputPath = InstanceHolder010.Call(baseFolder, folderName, NormalizeText(Sentinel032.Call(nameParts)));
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21782), StringTable.Get(21791));
                // Five headerTable values are joined with the separators StringTable.Get(17179)
                // (twice), 1199 and 1196, in that order. Each value goes through
                // InstanceHolder1043 first.
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21794), Sentinel032.Call(new string[] { InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4728)), StringTable.Get(19319)))), StringTable.Get(17179), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4740)), StringTable.Get(19356)))), StringTable.Get(17179), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4752)), StringTable.Get(19389)))), StringTable.Get(1199), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4764)), StringTable.Get(19418)))), StringTable.Get(1196), InstanceHolder1043.Invoke(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4776)), StringTable.Get(19449)))) }));
                // This writes out everything appended to the accumulator by either branch above.
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21849), InstanceHolder0683.Invoke(shit));
                // At a nonzero transferIndex these three fields receive the empty defaults.
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21878), firstHeaderValue);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21903), secondHeaderValue);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21922), thirdHeaderValue);
                // Four fields come straight from infoRow columns, with fieldValue written between
                // them unchanged.
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21949), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(infoRow, StringTable.Get(9355))));
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21964), fieldValue);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21995), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(infoRow, StringTable.Get(9507))));
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22012), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(infoRow, StringTable.Get(9579))));
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22033), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(infoRow, StringTable.Get(9409))));
                // The lookup fields are written only at position zero. At other positions they are
                // not touched, so they keep whatever the template supplies.
                if (transferIndex == 0)
                {
                    // The key for the stored procedure comes from a headerTable value converted by
                    // SelfHolder014. The result table is queried once and reused for all three
                    // fields below.
                    global::System.Data.DataTable lookupTable = dataHelper.ExecuteStoredProcedure(StringTable.Get(20245), SelfHolder014.Call(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4780)), StringTable.Get(20356))), ResourceBlob.ReadInt32(4784), string.Empty, string.Empty);
                    // A row count above the stored threshold fills the three lookup fields from
                    // the result. Otherwise the same three field names are set to empty strings.
                    if (InstanceHolder108.Invoke(SingletonHolder272.Invoke(lookupTable)) > ResourceBlob.ReadInt32(4788))
                    {
                        _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(20369), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4792)), StringTable.Get(20402))));
                        // Two lookup columns are combined around the separator
                        // StringTable.Get(1199) by the same three-argument call that builds the
                        // output path.
                        _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(20415), InstanceHolder010.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4796)), StringTable.Get(20440))), StringTable.Get(1199), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4800)), StringTable.Get(20455)))));
                        // Four lookup values are joined with the separators 17179, 1199 and 1196,
                        // following the same pattern as the header text above.
                        _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(20472), Sentinel032.Call(new string[] { InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4812)), StringTable.Get(17231))), StringTable.Get(17179), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4824)), StringTable.Get(1253))), StringTable.Get(1199), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4836)), StringTable.Get(1262))), StringTable.Get(1196), InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(lookupTable), ResourceBlob.ReadInt32(4848)), StringTable.Get(1273))) }));
                    } else
                    {
                        // Clearing these explicitly means a lookup that finds no rows leaves these
                        // three fields empty.
                        _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(20369), string.Empty);
                        _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(20415), string.Empty);
                        _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(20472), string.Empty);
                    }
                }

                // Each of the twelve fields from here on tests one item column against
                // StringTable.Get(11468) with Sentinel026. A pass writes StringTable.Get(17483)
                // and a failure writes StringTable.Get(14881). At a nonzero transferIndex the
                // field is empty.
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22064), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4852)), StringTable.Get(12234))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22069), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4856)), StringTable.Get(12264))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22074), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4860)), StringTable.Get(12294))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22079), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4864)), StringTable.Get(12324))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22084), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4868)), StringTable.Get(12354))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22089), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4872)), StringTable.Get(12384))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22094), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4876)), StringTable.Get(12414))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22099), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4880)), StringTable.Get(12444))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22104), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4884)), StringTable.Get(12737))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22109), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4888)), StringTable.Get(12474))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22114), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4892)), StringTable.Get(12504))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22119), transferIndex == 0 ? Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4896)), StringTable.Get(12534))), StringTable.Get(11468)) ? StringTable.Get(17483) : StringTable.Get(14881) : string.Empty);
                // At position zero, if either column 12553 or 12575 fails the SelfHolder110 check,
                // column 12553 alone decides the value, using the same mapping as the twelve
                // fields above. Only when both pass is the third value StringTable.Get(21104)
                // written.
                string selection = transferIndex != 0
                    ? string.Empty
                    : !SelfHolder110.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4900)), StringTable.Get(12553))), StringTable.Get(11468)) || !SelfHolder110.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4904)), StringTable.Get(12575))), StringTable.Get(11468))
                        ? !Sentinel026.Call(InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4908)), StringTable.Get(12553))), StringTable.Get(11468)) ? StringTable.Get(14881) : StringTable.Get(17483)
                        : StringTable.Get(21104);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22126), selection);
                // The last three fields copy raw item and header values at position zero and write
                // empty strings otherwise.
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(22133), transferIndex == 0 ? InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4912)), StringTable.Get(12656))) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(21150), transferIndex == 0 ? InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(itemTable), ResourceBlob.ReadInt32(4916)), StringTable.Get(12798))) : string.Empty);
                _ = SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(6757), transferIndex == 0 ? InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(headerTable), ResourceBlob.ReadInt32(4920)), StringTable.Get(20216))) : string.Empty);
            }

            // Both final calls run even when the template step failed. In that case they receive
            // the empty outputPath.
            SingletonHolder57.Invoke(pdfLibrary, outputPath);
            // OpenDocument is given the same path just passed to SingletonHolder57, so it runs
            // after that call has completed.
            OpenDocument(outputPath);
        }
    }
}

#pragma warning restore CS1591
