/*
 * Builds a filled-in PDF from a form template for one transaction id and passes the saved file to
 * OpenSupportMail. GenerateReport first reads a customer table and a transaction table through
 * connectionString. It folds several customer columns into one description string, works out the
 * output path and removes any file already at that path. Form fields are written through the
 * shared pdfLibrary instance only after the template loads with the expected result code; pages
 * are then processed and the document saved. Any other load result ends the method with no new
 * file and no OpenSupportMail call.
 */
using System;
using System.Data;
using System.IO;

namespace Singletons
{
    internal sealed partial class CustomerPdfExporter : IDisposable
    {
        public void GenerateReport(int intAcqTranID)
        {
            // The customer table is read for the description, the file name and most form fields,
            // so it is fetched once up front and indexed repeatedly.
            DataTable dtCustomerInfo = Holder002.Invoke(connectionString, intAcqTranID);
            // The transaction table is read only inside the template-loaded branch. Each of its
            // reads assumes the indexed row exists.
            DataTable dtTransactionInfo = SharedHolder77.Invoke(connectionString, ResourceStrings.Get(28501), intAcqTranID, EmbeddedBlob.ReadInt32(7724), "", "", "", EmbeddedBlob.ReadInt32(7728) != 0);
            // Starts empty because emptiness is how cases 1 to 5 tell whether an earlier case
            // already matched.
            string strDescription = string.Empty;

            // Loop start, end and step come from EmbeddedBlob. The switch only acts on i values 0
            // to 5; any other value passes through unchanged. Ascending order matters because the
            // first matching case chooses the leading text.
            for (int i = EmbeddedBlob.ReadInt32(7732); i < EmbeddedBlob.ReadInt32(7784); i += EmbeddedBlob.ReadInt32(7780))
            {
                switch (i)
                {
                    case 0:
                        // String == is an ordinal comparison. Convert.ToString turns DBNull into
                        // an empty string, so a null column never matches and adds nothing.
                        if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7736)][ResourceStrings.Get(11746)]) == ResourceStrings.Get(11495))
                        {
                            strDescription = ResourceStrings.Get(28631);
                        }
                        break;
                    case 1:
                        // Each later case picks one of two texts: a leading text when nothing
                        // matched before it, or a joining text appended after earlier matches.
                        // Example: if only the columns for cases 2 and 4 match, case 2 sets
                        // Get(28774) and case 4 appends Get(28883). If only case 4 matches, it
                        // sets Get(8780) instead.
                        if (string.IsNullOrEmpty(strDescription))
                        {
                            if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7740)][ResourceStrings.Get(11810)]) == ResourceStrings.Get(11495))
                            {
                                // Concatenating onto an empty string yields Get(28648) alone, the
                                // same outcome as the plain assignments in cases 2 to 5.
                                strDescription = string.Concat(strDescription, ResourceStrings.Get(28648));
                            }
                        }
                        else if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7744)][ResourceStrings.Get(11810)]) == ResourceStrings.Get(11495))
                        {
                            strDescription = string.Concat(strDescription, ResourceStrings.Get(28709));
                        }
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(strDescription))
                        {
                            if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7748)][ResourceStrings.Get(11922)]) == ResourceStrings.Get(11495))
                            {
                                strDescription = ResourceStrings.Get(28774);
                            }
                        }
                        else if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7752)][ResourceStrings.Get(11922)]) == ResourceStrings.Get(11495))
                        {
                            strDescription = string.Concat(strDescription, ResourceStrings.Get(28819));
                        }
                        break;
                    case 3:
                        if (string.IsNullOrEmpty(strDescription))
                        {
                            if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7756)][ResourceStrings.Get(12191)]) == ResourceStrings.Get(11495))
                            {
                                strDescription = ResourceStrings.Get(8844);
                            }
                        }
                        else if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7760)][ResourceStrings.Get(12191)]) == ResourceStrings.Get(11495))
                        {
                            strDescription = string.Concat(strDescription, ResourceStrings.Get(28868));
                        }
                        break;
                    case 4:
                        if (string.IsNullOrEmpty(strDescription))
                        {
                            if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7764)][ResourceStrings.Get(11893)]) == ResourceStrings.Get(11495))
                            {
                                strDescription = ResourceStrings.Get(8780);
                            }
                        }
                        else if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7768)][ResourceStrings.Get(11893)]) == ResourceStrings.Get(11495))
                        {
                            strDescription = string.Concat(strDescription, ResourceStrings.Get(28883));
                        }
                        break;
                    case 5:
                        if (string.IsNullOrEmpty(strDescription))
                        {
                            if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7772)][ResourceStrings.Get(28898)]) == ResourceStrings.Get(11495))
                            {
                                strDescription = ResourceStrings.Get(28999);
                            }
                        }
                        else if (Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7776)][ResourceStrings.Get(28898)]) == ResourceStrings.Get(11495))
                        {
                            strDescription = string.Concat(strDescription, ResourceStrings.Get(29064));
                        }
                        break;
                }
            }

            // Directory.CreateDirectory also creates missing parent folders and does nothing when
            // the folder exists, so this Exists check only skips a redundant call.
            if (!Directory.Exists(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7788)), ResourceStrings.Get(29133))))
            {
                Directory.CreateDirectory(string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7792)), ResourceStrings.Get(29133)));
            }

            // The template path is the InstanceHolder37 result with a fixed suffix appended.
            // LoadFromFile reports a bad path through its return code, checked below.
            string strTemplateFile = string.Concat(InstanceHolder37.Invoke(SelfInstanceHolder054.Invoke()), ResourceStrings.Get(29188));

            DateTime dtDate = SingletonHolder015.Invoke();
            // string.Concat joins the slots in index order, so the name's layout follows the
            // EmbeddedBlob index values, not the order of these statements. An unassigned slot
            // stays null, and Concat treats null as empty.
            string[] fileNameParts = new string[EmbeddedBlob.ReadInt32(7800)];
            fileNameParts[EmbeddedBlob.ReadInt32(7804)] = dtDate.ToString(ResourceStrings.Get(4633));
            fileNameParts[EmbeddedBlob.ReadInt32(7808)] = ResourceStrings.Get(4530);
            fileNameParts[EmbeddedBlob.ReadInt32(7812)] = intAcqTranID.ToString();
            fileNameParts[EmbeddedBlob.ReadInt32(7816)] = ResourceStrings.Get(4530);
            // A customer column becomes part of the file name. That is why the joined name passes
            // through ToSafeFileName.
            fileNameParts[EmbeddedBlob.ReadInt32(7820)] = Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7824)][ResourceStrings.Get(11054)]);
            fileNameParts[EmbeddedBlob.ReadInt32(7828)] = ResourceStrings.Get(29300);
            // Only the joined name goes through ToSafeFileName; the folder and separator prefix
            // are concatenated afterwards and are left untouched.
            string strFile = string.Concat(Environment.GetFolderPath((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(7796)), ResourceStrings.Get(29243), ToSafeFileName(string.Concat(fileNameParts)));

            if (File.Exists(strFile))
            {
                // A failed first delete is reported to DefaultHolder27 with the path, then retried
                // once. The retry is unguarded, so a second failure throws out of GenerateReport
                // before the template is loaded.
                try
                {
                    File.Delete(strFile);
                }
                catch
                {
                    DefaultHolder27.Invoke(string.Format(ResourceStrings.Get(4358), strFile));
                    File.Delete(strFile);
                }
            }

            // Fields are set and the file is saved only when LoadFromFile returns the expected
            // code. By this point any previous output file has already been deleted.
            if (pdfLibrary.LoadFromFile(strTemplateFile, "") == EmbeddedBlob.ReadInt32(7832))
            {
                // These three fields get Get(5841) when their column matches Get(11495) and an
                // empty string otherwise, including when the column is null.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29327), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7836)][ResourceStrings.Get(12832)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29342), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7840)][ResourceStrings.Get(12887)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29357), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7844)][ResourceStrings.Get(12944)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(5841) : string.Empty);

                // Name composition: if column 11127 is empty, the value of column 11054 is used
                // alone; otherwise both are combined through Get(29395). That result becomes the
                // first argument of Get(29368), followed by two more columns.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8257), string.Format(ResourceStrings.Get(29368),
                    string.IsNullOrEmpty(Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7848)][ResourceStrings.Get(11127)]))
                        ? Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7860)][ResourceStrings.Get(11054)])
                        : string.Format(ResourceStrings.Get(29395), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7852)][ResourceStrings.Get(11054)]), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7856)][ResourceStrings.Get(11127)])),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7864)][ResourceStrings.Get(11100)]),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7868)][ResourceStrings.Get(11142)])));

                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8990), string.Format(ResourceStrings.Get(29412),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7872)][ResourceStrings.Get(11536)]),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7876)][ResourceStrings.Get(11501)]),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7880)][ResourceStrings.Get(11575)])));

                // The object[] is passed to string.Format as its params array, so slot n fills
                // placeholder {n}. The array length must exceed every placeholder index in
                // Get(29435); otherwise string.Format throws FormatException.
                object[] addressParts = new object[EmbeddedBlob.ReadInt32(7884)];
                addressParts[EmbeddedBlob.ReadInt32(7888)] = Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7892)][ResourceStrings.Get(11205)]);
                addressParts[EmbeddedBlob.ReadInt32(7896)] = Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7900)][ResourceStrings.Get(11171)]);
                addressParts[EmbeddedBlob.ReadInt32(7904)] = Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7908)][ResourceStrings.Get(11262)]);
                addressParts[EmbeddedBlob.ReadInt32(7912)] = Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7916)][ResourceStrings.Get(11279)]);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(6766), string.Format(ResourceStrings.Get(29435), addressParts));

                // Unlike the empty-or-text fields, this field always gets one of two texts,
                // Get(25295) on a match and Get(25304) otherwise.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(8690), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7920)][ResourceStrings.Get(11466)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(25295) : ResourceStrings.Get(25304));
                // Receives the description built in the switch loop; it is empty when no case
                // matched.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(25350), strDescription);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(25193), string.Format(ResourceStrings.Get(29470), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7924)][ResourceStrings.Get(11378)]), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7928)][ResourceStrings.Get(11403)])));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(25206), string.Format(ResourceStrings.Get(29489), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7932)][ResourceStrings.Get(11428)])));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(25238), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(7936)][ResourceStrings.Get(29506)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(25276), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(7940)][ResourceStrings.Get(29523)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29542), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7944)][ResourceStrings.Get(11612)]));
                // A match writes the fixed Get(24757) text in place of column 12683, which is read
                // only when there is no match.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29549), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7948)][ResourceStrings.Get(12764)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(24757) : Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7952)][ResourceStrings.Get(12683)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29564), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7956)][ResourceStrings.Get(12825)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29571), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(7960)][ResourceStrings.Get(29588)]));

                dtDate = DateFormatter2.Invoke(Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(7964)][ResourceStrings.Get(29630)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29605), dtDate.ToString(ResourceStrings.Get(17712)));

                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29655), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(7968)][ResourceStrings.Get(29672)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29689), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(7972)][ResourceStrings.Get(20429)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29702), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7976)][ResourceStrings.Get(13349)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(20742), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7980)][ResourceStrings.Get(13189)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29731), string.Format(ResourceStrings.Get(29412),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7984)][ResourceStrings.Get(13438)]),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7988)][ResourceStrings.Get(13557)]),
                    Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7992)][ResourceStrings.Get(13672)])));

                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29756), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(7996)][ResourceStrings.Get(12291)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29774), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(8000)][ResourceStrings.Get(12471)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29789), Convert.ToString(dtCustomerInfo.Rows[EmbeddedBlob.ReadInt32(8004)][ResourceStrings.Get(12441)]) == ResourceStrings.Get(11495) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));

                // Convert.ToBoolean throws InvalidCastException on DBNull, so a null in any of
                // these transaction columns aborts the method before saving. Each field title and
                // its column use the same resource index.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29804), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8008)][ResourceStrings.Get(29804)]) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29819), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8012)][ResourceStrings.Get(29819)]) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29834), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8016)][ResourceStrings.Get(29834)]) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29849), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8020)][ResourceStrings.Get(29849)]) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29864), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8024)][ResourceStrings.Get(29864)]) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29879), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8028)][ResourceStrings.Get(29879)]));

                string strTransactionDate;
                // A blank transaction date leaves the field empty instead of passing an empty
                // string to DateFormatter2.
                if (!string.IsNullOrEmpty(Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8032)][ResourceStrings.Get(29892)])))
                {
                    dtDate = DateFormatter2.Invoke(Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8036)][ResourceStrings.Get(29892)]));
                    strTransactionDate = dtDate.ToString(ResourceStrings.Get(17712));
                }
                else
                {
                    strTransactionDate = string.Empty;
                }
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29892), strTransactionDate);

                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29903), Convert.ToString(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8040)][ResourceStrings.Get(29903)]));
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29918), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8044)][ResourceStrings.Get(29918)]) ? ResourceStrings.Get(29771) : ResourceStrings.Get(5841));

                // For this group, true writes Get(5841) and false writes an empty string, so
                // unchecked items leave the field blank.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29933), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8048)][ResourceStrings.Get(29933)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29938), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8052)][ResourceStrings.Get(29938)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29943), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8056)][ResourceStrings.Get(29943)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29948), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8060)][ResourceStrings.Get(29948)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29953), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8064)][ResourceStrings.Get(29953)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29958), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8068)][ResourceStrings.Get(29958)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29963), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8072)][ResourceStrings.Get(29963)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29968), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8076)][ResourceStrings.Get(29968)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29973), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8080)][ResourceStrings.Get(29973)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29978), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8084)][ResourceStrings.Get(29978)]) ? ResourceStrings.Get(5841) : string.Empty);
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(29985), Convert.ToBoolean(dtTransactionInfo.Rows[EmbeddedBlob.ReadInt32(8088)][ResourceStrings.Get(29985)]) ? ResourceStrings.Get(5841) : string.Empty);

                // DefaultHolder05 supplies a third table, separate from the two fetched at the
                // start, and is called only at this point.
                pdfLibrary.SetFormFieldValueByTitle(ResourceStrings.Get(25834), Convert.ToString(DefaultHolder05.Invoke().Rows[EmbeddedBlob.ReadInt32(8092)][ResourceStrings.Get(1219)]));

                // PageCount() is evaluated once in the loop initializer. Page numbers run downward
                // by the EmbeddedBlob step to a lower bound, and every visited number except one
                // is passed to PdfPageSelector.
                for (int page = pdfLibrary.PageCount(); page > EmbeddedBlob.ReadInt32(8104); page -= EmbeddedBlob.ReadInt32(8100))
                {
                    if (page != EmbeddedBlob.ReadInt32(8096))
                    {
                        PdfPageSelector.Invoke(pdfLibrary, page);
                    }
                }

                // OpenSupportMail runs only after SaveToFile returns. An exception from the save
                // skips it.
                pdfLibrary.SaveToFile(strFile);
                OpenSupportMail(strFile);
            }
        }
    }
}
