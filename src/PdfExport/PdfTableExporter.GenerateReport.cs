/*
 * Fills a form from three DataTables and saves it under a generated name. GenerateReport first
 * builds the output path, an address string, two chosen values and a type label from table cells,
 * then calls pdfLibrary with a template path. Only when that call returns the int stored at 5464
 * does it apply settings, write named fields, draw boxes and hand over the output path. Field
 * names and many values come from StringTable. Sizes, slot indexes, row numbers and box geometry
 * come from ResourceBlob, at byte offsets that step by 4 for ints and 8 for doubles. The shared
 * pdfLibrary and dbConnection fields carry state between these steps.
 */
namespace PdfExport
{
    internal sealed partial class PdfTableExporter : System.IDisposable
    {
        public void GenerateReport(System.Data.DataTable mainTable, System.Data.DataTable detailTable, System.Data.DataTable extraTable, bool option)
        {
            string templatePath = InstanceHolder1102.Call(SharedHolder048.Invoke(InstanceHolder0733.Call()), StringTable.Get(24559));
            // The int read from ResourceBlob is cast to a SpecialFolder value, so the base folder
            // is chosen by stored data rather than by a named enum member.
            string folder = SingletonHolder712.Call((System.Environment.SpecialFolder)ResourceBlob.ReadInt32(5296));
            string subFolder = StringTable.Get(10955);
            // The array length and every slot index are read from ResourceBlob, so the order of
            // the name parts is set by those stored ints, not by the order of these assignments.
            string[] nameParts = new string[ResourceBlob.ReadInt32(5300)];
            int dateIndex = ResourceBlob.ReadInt32(5304);
            System.DateTime now = Sentinel088.Call();
            nameParts[dateIndex] = Sentinel053.Call(ref now, StringTable.Get(4633));
            nameParts[ResourceBlob.ReadInt32(5308)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(5312)] = CellText(mainTable, 5316, 24626);
            nameParts[ResourceBlob.ReadInt32(5320)] = StringTable.Get(4530);
            nameParts[ResourceBlob.ReadInt32(5324)] = CellText(mainTable, 5328, 11027);
            nameParts[ResourceBlob.ReadInt32(5332)] = StringTable.Get(24703);
            string outputPath = InstanceHolder010.Call(folder, subFolder, NormalizeText(Sentinel032.Call(nameParts)));

            string[] addressParts;
            // All cell reads up to the template check run even when that check fails, so a missing
            // column or row still throws here. The first branch fills seven slots and the second
            // five, leaving out the separator at 1199 and the 11100 cell.
            if (!InstanceHolder0872.Call(CellText(mainTable, 5336, 11100)))
            {
                addressParts = new string[ResourceBlob.ReadInt32(5340)];
                addressParts[ResourceBlob.ReadInt32(5344)] = CellText(mainTable, 5348, 11073);
                addressParts[ResourceBlob.ReadInt32(5352)] = StringTable.Get(1196);
                addressParts[ResourceBlob.ReadInt32(5356)] = CellText(mainTable, 5360, 11115);
                addressParts[ResourceBlob.ReadInt32(5364)] = StringTable.Get(1196);
                addressParts[ResourceBlob.ReadInt32(5368)] = CellText(mainTable, 5372, 11027);
                addressParts[ResourceBlob.ReadInt32(5376)] = StringTable.Get(1199);
                addressParts[ResourceBlob.ReadInt32(5380)] = CellText(mainTable, 5384, 11100);
            }
            else
            {
                addressParts = new string[ResourceBlob.ReadInt32(5388)];
                addressParts[ResourceBlob.ReadInt32(5392)] = CellText(mainTable, 5396, 11073);
                addressParts[ResourceBlob.ReadInt32(5400)] = StringTable.Get(1196);
                addressParts[ResourceBlob.ReadInt32(5404)] = CellText(mainTable, 5408, 11115);
                addressParts[ResourceBlob.ReadInt32(5412)] = StringTable.Get(1196);
                addressParts[ResourceBlob.ReadInt32(5416)] = CellText(mainTable, 5420, 11027);
            }
            string addressText = Sentinel032.Call(addressParts);

            // When the test on the 12737 cell holds, the 12656 cell is used; otherwise a fixed
            // string is used.
            string firstValue = InstanceHolder0872.Call(CellText(mainTable, 5424, 12737)) ? CellText(mainTable, 5428, 12656) : StringTable.Get(24730);
            // Either the 11273 cell (read at row offset 5440) or the tested 11310 cell itself is
            // used, depending on the test.
            string secondValue = InstanceHolder0872.Call(CellText(mainTable, 5432, 11310)) ? CellText(mainTable, 5440, 11273) : CellText(mainTable, 5436, 11310);
            string typeLabel = StringTable.Get(24737);
            // Each following line replaces the label only when the test on its cell returns false,
            // so the last match wins. For example, if the cells at 5444 and 5456 both give false,
            // the result is string 24746. The checks at 5448 and 5452 set the same label.
            typeLabel = !InstanceHolder0872.Call(CellText(mainTable, 5444, 11783)) ? StringTable.Get(24740) : typeLabel;
            typeLabel = !InstanceHolder0872.Call(CellText(mainTable, 5448, 12063)) ? StringTable.Get(24743) : typeLabel;
            typeLabel = !InstanceHolder0872.Call(CellText(mainTable, 5452, 11866)) ? StringTable.Get(24743) : typeLabel;
            typeLabel = !InstanceHolder0872.Call(CellText(mainTable, 5456, 11895)) ? StringTable.Get(24746) : typeLabel;
            typeLabel = !InstanceHolder0872.Call(CellText(mainTable, 5460, 12164)) ? StringTable.Get(10388) : typeLabel;

            // Everything from here to the end depends on this call's result; if it differs, no
            // fields are set and nothing is opened.
            if (InstanceHolder0042.Invoke(pdfLibrary, templatePath, "") == ResourceBlob.ReadInt32(5464))
            {
                SelfHolder103.Invoke(pdfLibrary, StringTable.Get(24749));
                SharedHolder011.Invoke(pdfLibrary, ResourceBlob.ReadInt32(5468));
                SingletonHolder90.Invoke(pdfLibrary, ResourceBlob.ReadInt32(5472));
                SingletonHolder116.Invoke(pdfLibrary, ResourceBlob.ReadDouble(5476), ResourceBlob.ReadDouble(5484), ResourceBlob.ReadDouble(5492));
                SelfHolder037.Invoke(pdfLibrary, ResourceBlob.ReadDouble(5500));
                SetField(24762, CellText(extraTable, 5508, 1219));
                SetField(24793, CellText(detailTable, 5512, 24804));
                SetField(24827, CellText(detailTable, 5516, 24856));

                SetField(24875, SingletonHolder252.Invoke(CellText(extraTable, 5520, 1280), ResourceBlob.ReadInt32(5524)));
                // The lookup result is an array of lists, indexed with the int at 5532. That list,
                // with the int at 5536, produces the value for field 24911.
                System.Collections.Generic.List<string>[] lookup = SharedHolder093.Invoke(dbConnection, SelfHolder014.Call(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(mainTable), ResourceBlob.ReadInt32(5528)), StringTable.Get(24896))));
                SetField(24911, SingletonHolder182.Invoke(lookup[ResourceBlob.ReadInt32(5532)], ResourceBlob.ReadInt32(5536)));
                SetField(24934, CellText(detailTable, 5540, 24963));

                SetField(24994, CellText(mainTable, 5544, 13322));
                string[] fullNameParts = new string[ResourceBlob.ReadInt32(5548)];
                fullNameParts[ResourceBlob.ReadInt32(5552)] = CellText(mainTable, 5556, 13411);
                fullNameParts[ResourceBlob.ReadInt32(5560)] = StringTable.Get(25030);
                fullNameParts[ResourceBlob.ReadInt32(5564)] = CellText(mainTable, 5568, 13530);
                fullNameParts[ResourceBlob.ReadInt32(5572)] = StringTable.Get(25030);
                fullNameParts[ResourceBlob.ReadInt32(5576)] = CellText(mainTable, 5580, 13645);
                SetField(24999, Sentinel032.Call(fullNameParts));
                SetField(25033, addressText);
                string[] localityParts = new string[ResourceBlob.ReadInt32(5584)];
                localityParts[ResourceBlob.ReadInt32(5588)] = CellText(mainTable, 5592, 11509);
                localityParts[ResourceBlob.ReadInt32(5596)] = StringTable.Get(25030);
                localityParts[ResourceBlob.ReadInt32(5600)] = CellText(mainTable, 5604, 11474);
                localityParts[ResourceBlob.ReadInt32(5608)] = StringTable.Get(25030);
                localityParts[ResourceBlob.ReadInt32(5612)] = CellText(mainTable, 5616, 11548);
                SetField(25056, Sentinel032.Call(localityParts));
                SetField(6766, CellText(mainTable, 5620, 11178));
                SetField(6781, CellText(mainTable, 5624, 11144));
                SetField(20715, CellText(mainTable, 5628, 11235));
                SetField(20741, CellText(mainTable, 5632, 11252));
                SetField(25083, CellText(mainTable, 5636, 11585));
                SetField(25114, firstValue);
                SetField(25137, secondValue);
                SetField(25166, InstanceHolder1102.Call(CellText(mainTable, 5640, 11351), CellText(mainTable, 5644, 11376)));
                SetField(25179, CellText(mainTable, 5648, 11401));
                SetField(25192, CellText(detailTable, 5652, 25211));

                SetField(25228, CellText(detailTable, 5656, 25249));
                SetField(25268, CellText(mainTable, 5660, 11439));
                SetField(25277, CellText(mainTable, 5664, 25290));
                SetField(25323, typeLabel);
                SetField(25332, CellText(mainTable, 5668, 12798));
                SetField(25369, CellText(detailTable, 5672, 25396));
                // The time is read again so the field gets the fill time rather than the time used
                // in the file name. The option only picks which field receives it; both use format
                // 17685.
                now = Sentinel088.Call();
                if (option)
                {
                    SetField(25421, Sentinel053.Call(ref now, StringTable.Get(17685)));
                }
                else
                {
                    SetField(25438, Sentinel053.Call(ref now, StringTable.Get(17685)));
                }
                string category = CellText(detailTable, 5676, 25451);
                // At most one box is drawn for the category, and none if it matches none of the
                // three strings.
                if (Sentinel026.Call(category, StringTable.Get(25478)))
                {
                    DrawBox(5680);
                }
                else if (Sentinel026.Call(category, StringTable.Get(25507)))
                {
                    DrawBox(5716);
                }
                else if (Sentinel026.Call(category, StringTable.Get(25534)))
                {
                    DrawBox(5752);
                }
                // Both branches test the same three columns, but each reads its rows, flag offsets
                // and box records from its own set of ResourceBlob offsets.
                if (Sentinel026.Call(CellText(mainTable, 5788, 14366), StringTable.Get(11468)))
                {
                    bool first = IsMarked(CellText(mainTable, 5792, 12805), 5796);
                    bool second = IsMarked(CellText(mainTable, 5800, 12860), 5804);
                    bool third = IsMarked(CellText(mainTable, 5808, 12917), 5812);
                    // Since | binds tighter than &&, this reads first && (second | third), and
                    // both operands are already evaluated. The branches are: first with either
                    // other flag, first alone, or second or third without first. With no flag set,
                    // no box is drawn.
                    if (first && second | third)
                    {
                        DrawBox(5816);
                    }
                    else if (first)
                    {
                        DrawBox(5852);
                    }
                    else if (second | third)
                    {
                        DrawBox(5888);
                    }
                }
                else
                {
                    bool first = IsMarked(CellText(mainTable, 5924, 12805), 5928);
                    bool second = IsMarked(CellText(mainTable, 5932, 12860), 5936);
                    bool third = IsMarked(CellText(mainTable, 5940, 12917), 5944);
                    if (first && second | third)
                    {
                        DrawBox(5948);
                    }
                    else if (first)
                    {
                        DrawBox(5984);
                    }
                    else if (second | third)
                    {
                        DrawBox(6020);
                    }
                }
                // OpenDocument receives the same path handed to pdfLibrary just before.
                SingletonHolder57.Invoke(pdfLibrary, outputPath);
                OpenDocument(outputPath);
            }
        }

        /// <summary>
        /// The table and the int read at rowKey are passed along a call chain together with the
        /// column name from StringTable at columnKey, and the last call turns the result into the
        /// returned text. GenerateReport uses this for all three tables.
        /// </summary>
        private static string CellText(System.Data.DataTable table, int rowKey, int columnKey)
        {
            return InstanceHolder0683.Invoke(InstanceHolder004.Invoke(SelfHolder121.Invoke(SingletonHolder272.Invoke(table), ResourceBlob.ReadInt32(rowKey)), StringTable.Get(columnKey)));
        }

        private static bool IsMarked(string value, int key)
        {
            // The match result becomes 0 or 1 and is compared, as unsigned, with the stored int.
            // Since 1 > x holds only for x = 0, the result is true only when the value matches
            // string 11468 and the int at key is zero. A negative stored int becomes a large
            // unsigned number and gives false.
            return (uint)(Sentinel026.Call(value, StringTable.Get(11468)) ? 1 : 0) > (uint)ResourceBlob.ReadInt32(key);
        }

        /// <summary>
        /// The field name is looked up in StringTable by nameKey, and the name and value are passed
        /// to pdfLibrary. SetField is called only after the template check succeeds.
        /// </summary>
        private void SetField(int nameKey, string value)
        {
            SingletonHolder14.Invoke(pdfLibrary, StringTable.Get(nameKey), value);
        }

        private void DrawBox(int key)
        {
            // Each box record is 36 bytes: four doubles followed by one int. For example,
            // DrawBox(5680) reads doubles at 5680, 5688, 5696 and 5704 and an int at 5712, and the
            // next record starts at 5716.
            SharedHolder012.Invoke(pdfLibrary, ResourceBlob.ReadDouble(key), ResourceBlob.ReadDouble(key + 8), ResourceBlob.ReadDouble(key + 16), ResourceBlob.ReadDouble(key + 24), ResourceBlob.ReadInt32(key + 32));
        }
    }
}
