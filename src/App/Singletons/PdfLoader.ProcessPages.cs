/*
 * Fills one copy of a form template per table row through the pdfLibrary instance and records each
 * row's output path in PathList. ProcessPages first runs a guard that can end the run before
 * anything is created, then makes sure a folder under a special folder exists. It then loops over
 * rows: it builds a file name, loads the template, writes row cells and settings values into named
 * fields, and hands the result to a save call. CellText reads one cell of LookupTable by row and
 * column, and SetFormField passes one field name and value to the library. Both helpers depend on
 * pdfLibrary and LookupTable being ready before ProcessPages runs.
 */
using System;
using DebenuPDFLibraryDLL1011;

namespace App.Singletons
{
    internal sealed partial class PdfLoader
    {
        /// <summary>
        /// Nothing is returned, so a caller learns the outcome only from PathList and the files
        /// written.
        /// </summary>
        public void ProcessPages()
        {
            // The same dbConnection lookup with the same key is evaluated again in the guard
            // below, so it runs twice rather than sharing one result.
            Sentinel117.Invoke(EmbeddedStringReader.ReadString(11990), StaticHolder117.Call(dbConnection, EmbeddedStringReader.ReadString(12015)));
            // Any of three conditions ends the run: a match on ExportFileSuffix, RowLimit below a
            // threshold read from the data table, or the dbConnection lookup failing the
            // OfferHolder test. With ||, later checks are skipped once an earlier one holds.
            if (SingletonHolder1232.Invoke(ExportFileSuffix, EmbeddedStringReader.ReadString(7291))
                || RowLimit < EmbeddedDataReader.ReadInt32(2072)
                || !OfferHolder.Invoke(StaticHolder117.Call(dbConnection, EmbeddedStringReader.ReadString(12015))))
            {
                return;
            }

            // When the check on the combined path returns false, that path is passed to
            // StaticHolder67. The special folder is read from a different data slot in the check
            // and in the call.
            if (!DirectoryCheck.Invoke(BinderHolder.Invoke(InstanceHolder061.Invoke((Environment.SpecialFolder)EmbeddedDataReader.ReadInt32(2076)), EmbeddedStringReader.ReadString(12040))))
            {
                StaticHolder67.Invoke(BinderHolder.Invoke(InstanceHolder061.Invoke((Environment.SpecialFolder)EmbeddedDataReader.ReadInt32(2080)), EmbeddedStringReader.ReadString(12040)));
            }

            // The template path is resolved once and reused, so every iteration loads the same
            // template again.
            string templatePath = BinderHolder.Invoke(SingletonHolder0312.Call(InstanceHolder059.Invoke()), EmbeddedStringReader.ReadString(12075));

            // Start and step both come from the data table. With a start of 0 and a step of 1, a
            // RowLimit of 3 gives rows 0, 1 and 2.
            for (int row = EmbeddedDataReader.ReadInt32(2084); row < RowLimit; row += EmbeddedDataReader.ReadInt32(2156))
            {
                // Base folder and sub folder are recomputed on every row, although neither depends
                // on row.
                string baseFolder = InstanceHolder061.Invoke((Environment.SpecialFolder)EmbeddedDataReader.ReadInt32(2088));
                string subFolder = EmbeddedStringReader.ReadString(12040);

                // File name: timestamp, page total, user and row number
                string[] nameParts = new string[EmbeddedDataReader.ReadInt32(2092)];
                DateTime now = SingletonHolder0423.Invoke();
                nameParts[EmbeddedDataReader.ReadInt32(2096)] = Holder052.Invoke(ref now, EmbeddedStringReader.ReadString(12116));
                nameParts[EmbeddedDataReader.ReadInt32(2100)] = EmbeddedStringReader.ReadString(12137);
                // PageTotal and row are passed by reference. The loop relies on this call leaving
                // row unchanged, or rows would be skipped or repeated.
                nameParts[EmbeddedDataReader.ReadInt32(2104)] = InstanceHolder0312.Invoke(ref PageTotal);
                nameParts[EmbeddedDataReader.ReadInt32(2108)] = EmbeddedStringReader.ReadString(12137);
                nameParts[EmbeddedDataReader.ReadInt32(2112)] = UserPassword;
                nameParts[EmbeddedDataReader.ReadInt32(2116)] = EmbeddedStringReader.ReadString(12140);
                nameParts[EmbeddedDataReader.ReadInt32(2120)] = InstanceHolder0312.Invoke(ref row);
                nameParts[EmbeddedDataReader.ReadInt32(2124)] = EmbeddedStringReader.ReadString(12157);
                // Only the joined name goes through NormalizePath; baseFolder and subFolder are
                // combined as they are.
                string outputFile = SingletonHolder0973.Invoke(baseFolder, subFolder, NormalizePath(StaticHolder107.Invoke(nameParts)));

                // The form is filled and saved only when the load result equals the value from the
                // data table. Otherwise no file is written for this row, but its path is still
                // recorded below.
                if (TemplateLoadHolder.Call(pdfLibrary, templatePath, "") == EmbeddedDataReader.ReadInt32(2128))
                {
                    if (OfferHolder.Invoke(ErrorCaption))
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12180), EmbeddedStringReader.ReadString(12205));
                    }
                    // Unlike the ErrorCaption test above, this test has an else branch, so this
                    // field is always set to one of two values.
                    if (OfferHolder.Invoke(ErrorMessage))
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12214), EmbeddedStringReader.ReadString(7271));
                    }
                    else
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12214), EmbeddedStringReader.ReadString(7318));
                    }

                    // Values taken from the current record
                    SetFormField(EmbeddedStringReader.ReadString(12221), CellText(row, EmbeddedStringReader.ReadString(5796)));
                    // Two different fields receive the same column of the current row.
                    SetFormField(EmbeddedStringReader.ReadString(12238), CellText(row, EmbeddedStringReader.ReadString(5796)));
                    SetFormField(EmbeddedStringReader.ReadString(12259), CellText(row, EmbeddedStringReader.ReadString(11927)));
                    SetFormField(EmbeddedStringReader.ReadString(7816), CellText(row, EmbeddedStringReader.ReadString(11936)));
                    SetFormField(EmbeddedStringReader.ReadString(12268), CellText(row, EmbeddedStringReader.ReadString(12283)));
                    SetFormField(EmbeddedStringReader.ReadString(12308), CellText(row, EmbeddedStringReader.ReadString(11947)));
                    SetFormField(EmbeddedStringReader.ReadString(12321), CellText(row, EmbeddedStringReader.ReadString(12330)));
                    SetFormField(EmbeddedStringReader.ReadString(12353), CellText(row, EmbeddedStringReader.ReadString(12364)));
                    // The cell is compared with a fixed string, and the field gets either that
                    // same string or a fixed alternative, so the output holds one of exactly two
                    // values.
                    if (Holder035.Invoke(CellText(row, EmbeddedStringReader.ReadString(12375)), EmbeddedStringReader.ReadString(12398)))
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12405), EmbeddedStringReader.ReadString(12398));
                    }
                    else
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12405), EmbeddedStringReader.ReadString(12424));
                    }

                    // The array length and the assigned slot come from the data table. Only one
                    // slot is assigned; any other slots keep the default '\0' character.
                    char[] separators = new char[EmbeddedDataReader.ReadInt32(2132)];
                    separators[EmbeddedDataReader.ReadInt32(2136)] = (char)EmbeddedDataReader.ReadInt32(2140);
                    string[] pathParts = SingletonHolder0492.Call(OutputPath, separators);
                    // Indexing assumes OutputPath splits into enough parts. Too few parts throw
                    // IndexOutOfRangeException, which is not caught here and stops the whole loop.
                    SetFormField(EmbeddedStringReader.ReadString(12433), pathParts[EmbeddedDataReader.ReadInt32(2144)]);
                    SetFormField(EmbeddedStringReader.ReadString(12464), pathParts[EmbeddedDataReader.ReadInt32(2148)]);

                    // The field gets either the compared string itself or a fixed alternative,
                    // depending on ThirdPath.
                    if (Holder035.Invoke(ThirdPath, EmbeddedStringReader.ReadString(11980)))
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12479), EmbeddedStringReader.ReadString(11980));
                    }
                    else
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12479), EmbeddedStringReader.ReadString(11985));
                    }
                    SetFormField(EmbeddedStringReader.ReadString(12492), AnnotationText);
                    if (Holder035.Invoke(FormFieldValue, EmbeddedStringReader.ReadString(7564)))
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12511), EmbeddedStringReader.ReadString(12518));
                    }
                    else
                    {
                        SetFormField(EmbeddedStringReader.ReadString(12511), EmbeddedStringReader.ReadString(12527));
                    }
                    // Any exception from this block is discarded, so the field may stay unset
                    // while filling continues with the settings values.
                    try
                    {
                        if (Holder035.Invoke(Reviewer, EmbeddedStringReader.ReadString(7296)))
                        {
                            SetFormField(EmbeddedStringReader.ReadString(12540), EmbeddedStringReader.ReadString(7296));
                        }
                        else
                        {
                            SetFormField(EmbeddedStringReader.ReadString(12540), EmbeddedStringReader.ReadString(7473));
                        }
                    }
                    catch
                    {
                    }

                    // Values taken from the settings
                    SetFormField(EmbeddedStringReader.ReadString(12559), Version);
                    SetFormField(EmbeddedStringReader.ReadString(7271), Orientation);
                    SetFormField(EmbeddedStringReader.ReadString(7280), PaperSize);
                    SetFormField(EmbeddedStringReader.ReadString(12582), Watermark);
                    SetFormField(EmbeddedStringReader.ReadString(7318), HeaderText);
                    SetFormField(EmbeddedStringReader.ReadString(12597), DefaultFolder);
                    SetFormField(EmbeddedStringReader.ReadString(12616), OutputFormat);
                    SetFormField(EmbeddedStringReader.ReadString(12637), FontFile);
                    SetFormField(EmbeddedStringReader.ReadString(7519), FormFieldName);
                    SetFormField(EmbeddedStringReader.ReadString(12650), CustomerCode);
                    SetFormField(EmbeddedStringReader.ReadString(12669), Keywords);
                    SetFormField(EmbeddedStringReader.ReadString(12688), Subject);
                    SetFormField(EmbeddedStringReader.ReadString(12707), Author);
                    SetFormField(EmbeddedStringReader.ReadString(12726), Title);
                    SetFormField(EmbeddedStringReader.ReadString(12747), ServerPassword);
                    SetFormField(EmbeddedStringReader.ReadString(12776), ProjectCode);
                    SetFormField(EmbeddedStringReader.ReadString(12807), Reference);
                    SetFormField(EmbeddedStringReader.ReadString(12848), Footer4);
                    SetFormField(EmbeddedStringReader.ReadString(12869), Footnote);
                    SetFormField(EmbeddedStringReader.ReadString(12876), TimeoutSeconds);
                    SetFormField(EmbeddedStringReader.ReadString(12883), DefaultSeparator);
                    SetFormField(EmbeddedStringReader.ReadString(12904), DefaultDateFormat);
                    SetFormField(EmbeddedStringReader.ReadString(12943), CacheKeyPrefix);
                    SetFormField(EmbeddedStringReader.ReadString(12982), CacheFolder);
                    SetFormField(EmbeddedStringReader.ReadString(13019), OwnerPassword);

                    string stampField = EmbeddedStringReader.ReadString(13042);
                    // now is refreshed so the stamp reflects the moment of filling rather than the
                    // time used in the file name.
                    now = SingletonHolder0423.Invoke();
                    // The stamp joins the formatted time, a fixed string and one cell. That cell
                    // is read the same way as in CellText, but from SingletonHolder1332's source
                    // and at a fixed row index from the data table, not the current row.
                    SetFormField(stampField, SingletonHolder0973.Invoke(
                        Sentinel110.Invoke(ref now),
                        EmbeddedStringReader.ReadString(1266),
                        SingletonHolder063.Call(SingletonHolder0552.Call(Sentinel128.Call(BindingSource.Call(SingletonHolder1332.Invoke()), EmbeddedDataReader.ReadInt32(2152)), EmbeddedStringReader.ReadString(1323)))));
                    SetFormField(EmbeddedStringReader.ReadString(13055), HighlightText);
                    // This field is cleared on every output by writing an empty string.
                    SetFormField(EmbeddedStringReader.ReadString(13076), string.Empty);
                    // These four fields share one try, so an exception on an earlier one skips the
                    // rest of the four. The exception is discarded.
                    try
                    {
                        SetFormField(EmbeddedStringReader.ReadString(13103), WatermarkImage);
                        SetFormField(EmbeddedStringReader.ReadString(13110), WatermarkOpacity);
                        SetFormField(EmbeddedStringReader.ReadString(13121), BookmarkLevel);
                        SetFormField(EmbeddedStringReader.ReadString(13132), Chapter);
                    }
                    catch
                    {
                    }
                    SetFormField(EmbeddedStringReader.ReadString(13145), Subtitle);
                    SetFormField(EmbeddedStringReader.ReadString(13176), Section);
                    SetFormField(EmbeddedStringReader.ReadString(13203), Header3);
                    SetFormField(EmbeddedStringReader.ReadString(13226), BookmarkPage);
                    // UserPassword is written here and also into the file name built at the top of
                    // the loop.
                    SetFormField(EmbeddedStringReader.ReadString(13249), UserPassword);
                    SetFormField(EmbeddedStringReader.ReadString(13276), NoteText);

                    // The save call is reached only inside the branch where the template load
                    // matched.
                    StaticHolder102.Call(pdfLibrary, outputFile);
                }
                // PathList is indexed by row, so it must hold at least RowLimit entries. The entry
                // is set even when the load failed and no file was saved.
                PathList[row] = outputFile;
            }
        }

        /// <summary>
        /// Passes LookupTable through BindingSource, picks the row with Sentinel128 and the column
        /// with SingletonHolder0552, then converts the cell to text. The stamp field repeats this
        /// chain inline for another source.
        /// </summary>
        private string CellText(int row, string column)
        {
            return SingletonHolder063.Call(SingletonHolder0552.Call(Sentinel128.Call(BindingSource.Call(LookupTable), row), column));
        }

        /// <summary>
        /// Returns the library call's result, but every call in this file discards it, so no
        /// per-field status is checked.
        /// </summary>
        private int SetFormField(string name, string value)
        {
            PDFLibrary library = pdfLibrary;
            return SingletonHolder0632.Call(library, name, value);
        }
    }
}
