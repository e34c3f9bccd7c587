/*
 * Builds one customer PDF from a template: BuildReport reads values from the customer, transaction
 * and item tables, fills named form fields on the shared pdfLibrary, saves the result and passes
 * the saved path to OpenSupportMail. Every cell read goes through CellText, which takes the row
 * index from EmbeddedBlob and the column name from ResourceStrings. IsMarked builds on CellText to
 * turn a cell comparison into a flag. The output path and the derived display values are computed
 * before the template call, and field filling runs only when that call's result matches a stored
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        /// <summary>
        /// Reads all three tables through CellText, so each needs the row that the stored index
        /// points at. isAcquisition only chooses which field receives the fill timestamp.
        /// </summary>
        public void BuildReport(DataTable customerTable, DataTable transactionTable, DataTable itemTable, bool isAcquisition)
        {
            // Holder059 combines a value derived from SelfInstanceHolder054 and InstanceHolder37
            // with a resource string. The same helper joins two cells for a field further down.
            string templatePath = Holder059.Invoke(InstanceHolder37.Call(SelfInstanceHolder054.Invoke()), ResourceStrings.Get(24586));
            // The special-folder enum value is read from EmbeddedBlob as an int and cast, not
            // written in code.
            string folder = SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(5280));
            string subFolder = ResourceStrings.Get(10982);
            // The array length and each slot index on the following lines are all read from
            // EmbeddedBlob, so the order of the name parts is set by those stored numbers.
            string[] nameParts = new string[EmbeddedBlob.ReadInt32(5284)];
            int dateIndex = EmbeddedBlob.ReadInt32(5288);
            DateTime now = SingletonHolder015.Invoke();
            // now is passed by ref to Archive together with a format string. The later timestamp
            // steps call SingletonHolder015 again instead of reusing this value.
            nameParts[dateIndex] = Archive.Invoke(ref now, ResourceStrings.Get(4633));
            nameParts[EmbeddedBlob.ReadInt32(5292)] = ResourceStrings.Get(4530);
            nameParts[EmbeddedBlob.ReadInt32(5296)] = CellText(customerTable, 5300, 24653);
            nameParts[EmbeddedBlob.ReadInt32(5304)] = ResourceStrings.Get(4530);
            nameParts[EmbeddedBlob.ReadInt32(5308)] = CellText(customerTable, 5312, 11054);
            nameParts[EmbeddedBlob.ReadInt32(5316)] = ResourceStrings.Get(24730);
            // CleanFileName is applied only to the joined file name, not to folder or subFolder,
            // before the three parts are combined into outputPath.
            string outputPath = DefaultHolder119.Invoke(folder, subFolder, CleanFileName(StringJoiner.Invoke(nameParts)));

            string displayName;
            // The cell for column 11127 is added to the display name only when DefaultHolder99
            // returns false for it. Otherwise the shorter three-cell form built in the else branch
            // is used.
            if (!DefaultHolder99.Invoke(CellText(customerTable, 5320, 11127)))
            {
                string[] parts = new string[EmbeddedBlob.ReadInt32(5324)];
                parts[EmbeddedBlob.ReadInt32(5328)] = CellText(customerTable, 5332, 11100);
                parts[EmbeddedBlob.ReadInt32(5336)] = ResourceStrings.Get(1196);
                parts[EmbeddedBlob.ReadInt32(5340)] = CellText(customerTable, 5344, 11142);
                parts[EmbeddedBlob.ReadInt32(5348)] = ResourceStrings.Get(1196);
                parts[EmbeddedBlob.ReadInt32(5352)] = CellText(customerTable, 5356, 11054);
                // Column 11127 is attached with its own separator (1199), unlike the 1196
                // separator between the other cells.
                parts[EmbeddedBlob.ReadInt32(5360)] = ResourceStrings.Get(1199);
                parts[EmbeddedBlob.ReadInt32(5364)] = CellText(customerTable, 5368, 11127);
                displayName = StringJoiner.Invoke(parts);
            }
            else
            {
                string[] parts = new string[EmbeddedBlob.ReadInt32(5372)];
                parts[EmbeddedBlob.ReadInt32(5376)] = CellText(customerTable, 5380, 11100);
                parts[EmbeddedBlob.ReadInt32(5384)] = ResourceStrings.Get(1196);
                parts[EmbeddedBlob.ReadInt32(5388)] = CellText(customerTable, 5392, 11142);
                parts[EmbeddedBlob.ReadInt32(5396)] = ResourceStrings.Get(1196);
                parts[EmbeddedBlob.ReadInt32(5400)] = CellText(customerTable, 5404, 11054);
                displayName = StringJoiner.Invoke(parts);
            }

            // When DefaultHolder99 returns true for column 12764, the value comes from column
            // 12683. Otherwise a fixed resource string is used, so the field is never filled from
            // 12764 itself.
            string identifier = DefaultHolder99.Invoke(CellText(customerTable, 5408, 12764)) ? CellText(customerTable, 5412, 12683) : ResourceStrings.Get(24757);
            // The reverse pattern: column 11337 is used unless DefaultHolder99 returns true for
            // it, in which case column 11300 is the fallback.
            string secondaryValue = DefaultHolder99.Invoke(CellText(customerTable, 5416, 11337)) ? CellText(customerTable, 5424, 11300) : CellText(customerTable, 5420, 11337);

            // The checks below are independent ifs rather than else-ifs, so the last passing check
            // decides. For example, if both 11810 and 12191 pass, category ends up as resource
            // 10388. Resource 24764 remains only when none pass.
            string category = ResourceStrings.Get(24764);
            if (!DefaultHolder99.Invoke(CellText(customerTable, 5428, 11810)))
            {
                category = ResourceStrings.Get(24767);
            }
            if (!DefaultHolder99.Invoke(CellText(customerTable, 5432, 12090)))
            {
                category = ResourceStrings.Get(24770);
            }
            if (!DefaultHolder99.Invoke(CellText(customerTable, 5436, 11893)))
            {
                category = ResourceStrings.Get(24770);
            }
            if (!DefaultHolder99.Invoke(CellText(customerTable, 5440, 11922)))
            {
                category = ResourceStrings.Get(24773);
            }
            if (!DefaultHolder99.Invoke(CellText(customerTable, 5444, 12191)))
            {
                category = ResourceStrings.Get(10388);
            }

            // The template call takes the template path and an empty string. When its result
            // differs from the stored value, the method returns without filling, saving or calling
            // OpenSupportMail.
            if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(5448))
            {
                SingletonHolder109.Call(pdfLibrary, ResourceStrings.Get(24776));
                SelfInstanceHolder069.Call(pdfLibrary, EmbeddedBlob.ReadInt32(5452));
                Holder051.Call(pdfLibrary, EmbeddedBlob.ReadInt32(5456));
                SharedHolder46.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5460), EmbeddedBlob.ReadDouble(5468), EmbeddedBlob.ReadDouble(5476));
                SingletonHolder050.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5484));
                // Each SingletonHolder056 call takes a field name from ResourceStrings followed by
                // the value to write into it.
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24789), CellText(itemTable, 5492, 1219));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24820), CellText(transactionTable, 5496, 24831));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24854), CellText(transactionTable, 5500, 24883));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24902), InstanceHolder52.Call(CellText(itemTable, 5504, 1280), EmbeddedBlob.ReadInt32(5508)));
                // Reads a customer cell directly, with the same chain that CellText uses but
                // without SelfInstanceHolder085, and hands it through Holder047 to textSplitter.
                // The result is an array of string lists.
                List<string>[] lines = TextSplitHolder.Call(textSplitter, Holder047.Invoke(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(customerTable), EmbeddedBlob.ReadInt32(5512)), ResourceStrings.Get(24923))));
                // Only the list at the stored index is used, passed to Holder120 together with
                // another stored number.
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24938), Holder120.Call(lines[EmbeddedBlob.ReadInt32(5516)], EmbeddedBlob.ReadInt32(5520)));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(24961), CellText(transactionTable, 5524, 24990));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25021), CellText(customerTable, 5528, 13349));

                string addressField = ResourceStrings.Get(25026);
                string[] addressParts = new string[EmbeddedBlob.ReadInt32(5532)];
                addressParts[EmbeddedBlob.ReadInt32(5536)] = CellText(customerTable, 5540, 13438);
                addressParts[EmbeddedBlob.ReadInt32(5544)] = ResourceStrings.Get(25057);
                addressParts[EmbeddedBlob.ReadInt32(5548)] = CellText(customerTable, 5552, 13557);
                addressParts[EmbeddedBlob.ReadInt32(5556)] = ResourceStrings.Get(25057);
                addressParts[EmbeddedBlob.ReadInt32(5560)] = CellText(customerTable, 5564, 13672);
                // The three address cells are joined with separator 25057, the same separator used
                // for the second address below.
                SingletonHolder056.Call(pdfLibrary, addressField, StringJoiner.Invoke(addressParts));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25060), displayName);

                string secondAddressField = ResourceStrings.Get(25083);
                string[] secondAddressParts = new string[EmbeddedBlob.ReadInt32(5568)];
                secondAddressParts[EmbeddedBlob.ReadInt32(5572)] = CellText(customerTable, 5576, 11536);
                secondAddressParts[EmbeddedBlob.ReadInt32(5580)] = ResourceStrings.Get(25057);
                secondAddressParts[EmbeddedBlob.ReadInt32(5584)] = CellText(customerTable, 5588, 11501);
                secondAddressParts[EmbeddedBlob.ReadInt32(5592)] = ResourceStrings.Get(25057);
                secondAddressParts[EmbeddedBlob.ReadInt32(5596)] = CellText(customerTable, 5600, 11575);
                SingletonHolder056.Call(pdfLibrary, secondAddressField, StringJoiner.Invoke(secondAddressParts));

                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(6766), CellText(customerTable, 5604, 11205));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(6781), CellText(customerTable, 5608, 11171));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(20742), CellText(customerTable, 5612, 11262));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(20768), CellText(customerTable, 5616, 11279));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25110), CellText(customerTable, 5620, 11612));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25141), identifier);
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25164), secondaryValue);
                // Two customer cells are combined by Holder059 into a single field value.
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25193), Holder059.Invoke(CellText(customerTable, 5624, 11378), CellText(customerTable, 5628, 11403)));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25206), CellText(customerTable, 5632, 11428));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25219), CellText(transactionTable, 5636, 25238));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25255), CellText(transactionTable, 5640, 25276));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25295), CellText(customerTable, 5644, 11466));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25304), CellText(customerTable, 5648, 25317));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25350), category);
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25359), CellText(customerTable, 5652, 12825));
                SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(25396), CellText(transactionTable, 5656, 25423));

                // Both branches write the same freshly read time with the same format. They differ
                // only in the target field name.
                if (isAcquisition)
                {
                    string dateField = ResourceStrings.Get(25448);
                    now = SingletonHolder015.Invoke();
                    SingletonHolder056.Call(pdfLibrary, dateField, Archive.Invoke(ref now, ResourceStrings.Get(17712)));
                }
                else
                {
                    string dateField = ResourceStrings.Get(25465);
                    now = SingletonHolder015.Invoke();
                    SingletonHolder056.Call(pdfLibrary, dateField, Archive.Invoke(ref now, ResourceStrings.Get(17712)));
                }

                // The cell is tested against three strings in order, and only the first match
                // calls SharedHolder127. When none match, nothing is drawn for this cell.
                string choice = CellText(transactionTable, 5660, 25478);
                if (SingletonHolder0632.Invoke(choice, ResourceStrings.Get(25505)))
                {
                    SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5664), EmbeddedBlob.ReadDouble(5672), EmbeddedBlob.ReadDouble(5680), EmbeddedBlob.ReadDouble(5688), EmbeddedBlob.ReadInt32(5696));
                }
                else if (SingletonHolder0632.Invoke(choice, ResourceStrings.Get(25534)))
                {
                    SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5700), EmbeddedBlob.ReadDouble(5708), EmbeddedBlob.ReadDouble(5716), EmbeddedBlob.ReadDouble(5724), EmbeddedBlob.ReadInt32(5732));
                }
                else if (SingletonHolder0632.Invoke(choice, ResourceStrings.Get(25561)))
                {
                    SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5736), EmbeddedBlob.ReadDouble(5744), EmbeddedBlob.ReadDouble(5752), EmbeddedBlob.ReadDouble(5760), EmbeddedBlob.ReadInt32(5768));
                }

                // Both branches read the same three columns, but with different stored row indices
                // and different SharedHolder127 arguments, depending on whether this customer cell
                // matches resource 11495.
                if (SingletonHolder0632.Invoke(CellText(customerTable, 5772, 14393), ResourceStrings.Get(11495)))
                {
                    bool first = IsMarked(customerTable, 5776, 12832, 5780);
                    bool second = IsMarked(customerTable, 5784, 12887, 5788);
                    bool third = IsMarked(customerTable, 5792, 12944, 5796);
                    // The combined case is tested first. If first were checked alone first, a row
                    // with all three flags set would take the first-only call. When no flag is
                    // set, no call is made.
                    if (first && (second || third))
                    {
                        SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5800), EmbeddedBlob.ReadDouble(5808), EmbeddedBlob.ReadDouble(5816), EmbeddedBlob.ReadDouble(5824), EmbeddedBlob.ReadInt32(5832));
                    }
                    else if (first)
                    {
                        SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5836), EmbeddedBlob.ReadDouble(5844), EmbeddedBlob.ReadDouble(5852), EmbeddedBlob.ReadDouble(5860), EmbeddedBlob.ReadInt32(5868));
                    }
                    else if (second || third)
                    {
                        SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5872), EmbeddedBlob.ReadDouble(5880), EmbeddedBlob.ReadDouble(5888), EmbeddedBlob.ReadDouble(5896), EmbeddedBlob.ReadInt32(5904));
                    }
                }
                else
                {
                    bool first = IsMarked(customerTable, 5908, 12832, 5912);
                    bool second = IsMarked(customerTable, 5916, 12887, 5920);
                    bool third = IsMarked(customerTable, 5924, 12944, 5928);
                    if (first && (second || third))
                    {
                        SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5932), EmbeddedBlob.ReadDouble(5940), EmbeddedBlob.ReadDouble(5948), EmbeddedBlob.ReadDouble(5956), EmbeddedBlob.ReadInt32(5964));
                    }
                    else if (first)
                    {
                        SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(5968), EmbeddedBlob.ReadDouble(5976), EmbeddedBlob.ReadDouble(5984), EmbeddedBlob.ReadDouble(5992), EmbeddedBlob.ReadInt32(6000));
                    }
                    else if (second || third)
                    {
                        SharedHolder127.Call(pdfLibrary, EmbeddedBlob.ReadDouble(6004), EmbeddedBlob.ReadDouble(6012), EmbeddedBlob.ReadDouble(6020), EmbeddedBlob.ReadDouble(6028), EmbeddedBlob.ReadInt32(6036));
                    }
                }

                // SelfInstanceHolder035 receives outputPath before OpenSupportMail is given the
                // same path, so the filled document is written there first.
                SelfInstanceHolder035.Call(pdfLibrary, outputPath);
                OpenSupportMail(outputPath);
            }
        }

        /// <summary>
        /// rowOffset is a position in EmbeddedBlob that holds the row index, not the row index
        /// itself. columnKey selects the column name in ResourceStrings.
        /// </summary>
        private static string CellText(DataTable table, int rowOffset, int columnKey)
        {
            return SelfInstanceHolder085.Call(SingletonHolder1412.Call(SharedHolder71.Call(ComboDataSource.Call(table), EmbeddedBlob.ReadInt32(rowOffset)), ResourceStrings.Get(columnKey)));
        }

        /// <summary>
        /// The comparison result becomes 0 or 1 and is tested with &gt; against the stored
        /// threshold. A threshold of 0 makes a match true. Any threshold of 1 or more makes the
        /// result always false, and a negative one makes it always true.
        /// </summary>
        private static bool IsMarked(DataTable table, int rowOffset, int columnKey, int thresholdOffset)
        {
            return (SingletonHolder0632.Invoke(CellText(table, rowOffset, columnKey), ResourceStrings.Get(11495)) ? 1 : 0) > EmbeddedBlob.ReadInt32(thresholdOffset);
        }
    }
}
