/*
 * Fills a PDF template with values read from an F4473 and a firearm list, and writes the result
 * through Plover to a dated path in a folder under a system special folder. It first works out
 * shared values: an answer flag, a combined name line and the output path. It then deletes any
 * earlier file at that path and opens the template. Only if the open succeeds does it write fields
 * in a fixed order and place up to three stored signature images, each gated on f4473 values and
 * the signed argument. When there are more firearms than the first page's bound, each continuation
 * page comes from GenerateReport and goes to TryDeleteFile. The path is then handed to LaunchFile.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using AuthorizeNet.Api.Contracts.V1;
using Dapper;
using DebenuPDFLibraryDLL1011;
using TelvoLio;
using TelvoLio.Models;
using Singletons;

namespace TelvoLio
{
    public partial class CreatePDF : IDisposable
    {
        /// <summary>
        /// Fills in the 4473 PDF form, adds continuation pages for additional firearms and opens the result.
        /// </summary>
        /// <param name="f4473">F4473 object</param>
        /// <param name="firearms">List of TempFirearm_Model objects</param>
        /// <param name="signed">Whether the captured signatures are placed on the form</param>
        public void create4473Form(F4473 f4473, List<TempFirearm_Model> firearms, bool signed, bool NFA = false)
        {
            // The signature size comes from IntConstants. The first and third blocks use both
            // sigWidth and sigHeight, while the second block keeps sigWidth but takes its height
            // from IntConstants.GetDouble(180).
            double sigWidth = IntConstants.GetDouble(44);
            double sigHeight = IntConstants.GetDouble(52);
            // sigLeft and sigTop are reassigned inside each signature block before they are read,
            // so each block draws at its own position. firearmCount and pageCount are likewise
            // reassigned before any read.
            int sigLeft = IntConstants.GetFlag(60);
            int sigTop = IntConstants.GetFlag(64);
            int firearmCount = IntConstants.GetFlag(68);
            int pageCount = IntConstants.GetFlag(72);
            int answerFlag;
            // answerFlag gets the GetFlag(96) value only when all five f4473 readers differ from
            // their own constants; if any one matches, it gets GetFlag(100). Three of these
            // readers are written again inside the signed section and the other two right after
            // it, so the same values both fill form fields and decide whether the third block
            // runs.
            if (InstanceHolder10410.Invoke(f4473) != IntConstants.GetFlag(76) && Form4473IntReaderA.Invoke(f4473) != IntConstants.GetFlag(80) && SingletonHolder1062.Invoke(f4473) != IntConstants.GetFlag(84) && Form4473IntReaderB.Invoke(f4473) != IntConstants.GetFlag(88) && InstanceHolder0643.Invoke(f4473) != IntConstants.GetFlag(92))
                answerFlag = IntConstants.GetFlag(96);
            else
                answerFlag = IntConstants.GetFlag(100);
            // Any nonzero answerFlag counts as a yes, not just one particular value.
            bool isYesAnswer = answerFlag != 0;

            // When the SingletonHolder0036 test on StaticHolder108's value passes, the name line
            // is SelfHolder040's value alone. Otherwise it joins SelfHolder040's value, the
            // resource 651 separator and StaticHolder108's value. The result is written to the
            // first page and passed to every GenerateReport call, so all pages carry the same
            // text.
            string nameLine = SingletonHolder0036.Call(StaticHolder108.Invoke(f4473))
                ? SelfHolder040.Invoke(f4473)
                : SingletonHolder1113.Call(SelfHolder040.Invoke(f4473), StringResources.GetString(651), StaticHolder108.Invoke(f4473));

            // The folder is created when the existence check fails, so the later write has
            // somewhere to go. It joins the same resource 656 name that reportsFolder uses for the
            // output path.
            if (!InstanceHolder332.Call(InstanceHolder10910.Call(FolderLocator.Call((Environment.SpecialFolder)IntConstants.GetFlag(104)), StringResources.GetString(656))))
                InstanceHolder0066.Call(InstanceHolder10910.Call(FolderLocator.Call((Environment.SpecialFolder)IntConstants.GetFlag(108)), StringResources.GetString(656)));

            // pdfFile is the template path: the Jasper.Call result passed through
            // InstanceHolder0506 and joined with resource 687. It is read only by the open call
            // below.
            string pdfFile = InstanceHolder10910.Call(InstanceHolder0506.Invoke(Jasper.Call()), StringResources.GetString(687));
            // reportsPath uses the special folder from GetFlag(112), while the existence check
            // uses GetFlag(104) and the creation uses GetFlag(108). The output file lands in the
            // created folder only when these constants name the same folder.
            string reportsPath = FolderLocator.Call((Environment.SpecialFolder)IntConstants.GetFlag(112));
            string reportsFolder = StringResources.GetString(656);
            string fileNameFormat = StringResources.GetString(742);
            string ffl4473FilePath;
            // This date appears in the file name through the resource 785 format. Two calls with
            // the same formatted date and the same f4473 values therefore build the same path,
            // which is why any existing file is removed first.
            DateTime date = SingletonHolder0765.Call();
            int number;
            // ffl4473FilePath joins reportsPath and the folder name with a file name. That name is
            // built by formatting resource 742 with the formatted date, SingletonHolder0182's
            // value and SelfHolder040's value, then passing the result through InstanceHolder0206.
            // The same path is given to Plover, to each TryDeleteFile call and to LaunchFile.
            ffl4473FilePath = SingletonHolder1113.Call(reportsPath, reportsFolder, InstanceHolder0206.Call(StaticHolder067.Call(fileNameFormat, InstanceHolder0594.Call(ref date, StringResources.GetString(785)), SingletonHolder0182.Invoke(f4473), SelfHolder040.Invoke(f4473))));

            // The earlier file is removed before the template is opened. If the open below fails,
            // the old file is gone and nothing replaces it.
            if (Holder025.Call(ffl4473FilePath))
            {
                try
                {
                    // A failed delete falls into the catch, which passes a message formatted from
                    // resource 454 and the path to SingletonHolder0704, then tries once more. An
                    // exception from the second try leaves the method.
                    InstanceHolder1149.Call(ffl4473FilePath);
                }
                catch
                {
                    SingletonHolder0704.Call(SingletonHolder1262.Call(StringResources.GetString(454), ffl4473FilePath));
                    InstanceHolder1149.Call(ffl4473FilePath);
                }
            }

            // Everything that fills, writes and launches the form runs only when the open call
            // returns the GetFlag(116) value. Any other result ends the method with no new file
            // written.
            if (SingletonHolder1095.Invoke(pdfLibrary, pdfFile, "") == IntConstants.GetFlag(116))
            {
                // Holder146's value is written here and reused twice later: in the third block's
                // StringEquality test against resource 3682, and as an argument to each
                // GenerateReport call.
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(806), Holder146.Invoke(f4473));

                // The first page lists firearms from index GetFlag(120) in steps of GetFlag(124).
                // It stops at the smaller of the list count and GetFlag(128), so firearms past
                // that bound appear only through the continuation pages.
                int i = IntConstants.GetFlag(120);
                // firearmCount is taken from the list here. It then sets this loop's bound and
                // later decides whether continuation pages are made and is passed to each
                // GenerateReport call.
                firearmCount = FirearmCountReader.Invoke(firearms);
                for (; i < firearmCount && i < IntConstants.GetFlag(128); i += IntConstants.GetFlag(124))
                {
                    // Each row's field names come from formatting a resource string with the index
                    // i, so row i writes its five fields under names that carry i.
                    TempFirearm_Model firearm = SingletonHolder039.Invoke(firearms, i);
                    // The first field is WadeHolder's value alone when the SingletonHolder0036
                    // test on Holder143's value passes. Otherwise it is WadeHolder's and
                    // Holder143's values joined by resource 860, each passed through
                    // SingletonHolder0582 before writing.
                    StaticHolder107.Invoke(pdfLibrary, SingletonHolder1262.Call(StringResources.GetString(829), i),
                                     SingletonHolder0036.Call(Holder143.Invoke(firearm))
                                         ? SingletonHolder0582.Invoke(WadeHolder.Invoke(firearm))
                                         : SingletonHolder1113.Call(SingletonHolder0582.Invoke(WadeHolder.Invoke(firearm)), StringResources.GetString(860), SingletonHolder0582.Invoke(Holder143.Invoke(firearm))));
                    // Each of the other four row fields passes a single firearm value through
                    // SingletonHolder0582 before writing.
                    StaticHolder107.Invoke(pdfLibrary, SingletonHolder1262.Call(StringResources.GetString(867), i), SingletonHolder0582.Invoke(SingletonHolder1313.Invoke(firearm)));
                    StaticHolder107.Invoke(pdfLibrary, SingletonHolder1262.Call(StringResources.GetString(884), i), SingletonHolder0582.Invoke(NfaItemBarrelReader.Invoke(firearm)));
                    StaticHolder107.Invoke(pdfLibrary, SingletonHolder1262.Call(StringResources.GetString(915), i), SingletonHolder0582.Invoke(StaticHolder125.Invoke(firearm)));
                    StaticHolder107.Invoke(pdfLibrary, SingletonHolder1262.Call(StringResources.GetString(944), i), SingletonHolder0582.Invoke(NfaItemQuantityReader.Invoke(firearm)));
                }

                // The fixed fields from here follow one pattern: a resource string names the field
                // and a value read from f4473 fills it.
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(975), InstanceHolder0443.Invoke(f4473));
                // number is a reused local because SingletonHolder078.Call takes its argument by
                // ref. A ref argument must be an assignable variable, not a direct call result.
                number = Holder118.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1002), SingletonHolder078.Call(ref number));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1017), InstanceHolder41.Invoke(f4473));
                number = SingletonHolder1413.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1042), SingletonHolder078.Call(ref number));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1063), nameLine);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1082), InstanceHolder1153.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1103), InstanceHolder982.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1126), StaticHolder058.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1155), StaticHolder030.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1164), InstanceHolder453.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1201), SingletonHolder051.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1212), InstanceHolder942.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1227), Form4473StringReaderA.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1240), SingletonHolder0033.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1253), Myrtle.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1276), QuayHolder.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1295), SingletonHolder0375.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1314), SingletonHolder047.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1327), SingletonHolder0543.Invoke(f4473));

                // This date is split into three fields. EyotHolder and StaticHolder100 each yield
                // an int that SelfHolder024 formats with resource 1359, and StaticHolder078's int
                // goes through SingletonHolder078. date is reread before each call because it is
                // passed by ref, so each call starts from the stored value even if a callee
                // changes it.
                date = SharedInstanceHolder85.Invoke(f4473);
                number = EyotHolder.Call(ref date);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1340), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                date = SharedInstanceHolder85.Invoke(f4473);
                number = StaticHolder100.Call(ref date);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1364), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                date = SharedInstanceHolder85.Invoke(f4473);
                number = StaticHolder078.Call(ref date);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1379), SingletonHolder078.Call(ref number));

                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1396), SingletonHolder1072.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1403), InstanceHolder1405.Invoke(f4473));
                // From here several values are turned into text with ToString before writing, so
                // they appear in their default string form rather than through SingletonHolder078.
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1412), SingletonHolder0476.Invoke(f4473).ToString());
                number = Holder094.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1429), SingletonHolder078.Call(ref number));
                number = InstanceHolder0353.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1434), SingletonHolder078.Call(ref number));
                number = InstanceHolder059.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1445), SingletonHolder078.Call(ref number));
                number = SingletonHolder008.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1450), SingletonHolder078.Call(ref number));
                number = Form4473CountReaderC.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1467), SingletonHolder078.Call(ref number));
                number = InstanceHolder0332.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1478), SingletonHolder078.Call(ref number));
                number = InstanceHolder1282.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1499), SingletonHolder078.Call(ref number));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1530), Form4473CountReaderH.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1555), InstanceHolder0996.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1564), InstanceHolder004.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1573), InstanceHolder49.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1582), Form4473OptionalIntReaderB.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1591), InstanceHolder662.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1600), InstanceHolder712.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1609), Form4473OptionalIntReaderG.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1618), InstanceHolder1017.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1627), SharedInstanceHolder71.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1636), StaticHolder075.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1645), InstanceHolder086.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1654), SingletonHolder0282.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1663), SingletonHolder1284.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1672), Form4473ValueReaderA.Invoke(f4473).ToString());
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1681), SingletonHolder0326.Invoke(f4473).ToString());
                // This field is written only when SingletonHolder0532's value is not null, and
                // then only after StaticHolder013 processes it. A null value means no write for
                // this field.
                if (SingletonHolder0532.Invoke(f4473) != null)
                {
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1692), StaticHolder013.Invoke(SingletonHolder0532.Invoke(f4473)));
                }

                // first signature block
                if (Form4473IntReaderC.Invoke(f4473) == IntConstants.GetFlag(132) & signed)
                {
                    // This block runs only when Form4473IntReaderC's value equals GetFlag(132) and
                    // signed is true; the & operator evaluates both sides, so the reader is called
                    // even when signed is false. The stored signature is loaded as a Bitmap,
                    // passed to SingletonHolder048, added through PdfDocumentInfo to get an image
                    // id, then configured and drawn. Any exception, including a failed Bitmap
                    // cast, is caught and discarded, so the date below is still written.
                    try
                    {
                        Bitmap signature = (Bitmap)SingletonHolder0384.Call(InstanceHolder0932.Invoke(f4473));
                        SingletonHolder048.Invoke(signature, InstanceHolder0422.Call());
                        int imageId = PdfDocumentInfo.Invoke(pdfLibrary, InstanceHolder0413.Call(signature), IntConstants.GetFlag(136));
                        SingletonHolder0732.Invoke(pdfLibrary, imageId);
                        SingletonHolder0176.Invoke(pdfLibrary, IntConstants.GetFlag(140));
                        SingletonHolder1302.Invoke(pdfLibrary, IntConstants.GetFlag(144));
                        // The position is set inside the block, so this block draws at its own
                        // constants regardless of the values set at the top of the method.
                        sigLeft = IntConstants.GetFlag(148);
                        sigTop = IntConstants.GetFlag(152);
                        InstanceHolder1266.Invoke(pdfLibrary, sigLeft, sigTop, sigWidth, sigHeight);
                    }
                    catch
                    {
                    }
                    // The date fields are written only when two InstanceHolder070 checks pass. One
                    // compares against DateTime.MinValue and one against the date
                    // InstanceHolder1175 builds from resource 1703; if either fails, all three
                    // fields are left unwritten. This check sits outside the try, so it runs
                    // whether or not the image was placed.
                    if (InstanceHolder070.Call(SingletonHolder083.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(SingletonHolder083.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            // This is the same three-part split used for the earlier date, applied
                            // to SingletonHolder083's date.
                            date = SingletonHolder083.Invoke(f4473);
                            number = EyotHolder.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1744), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                            date = SingletonHolder083.Invoke(f4473);
                            number = StaticHolder100.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1791), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                            date = SingletonHolder083.Invoke(f4473);
                            number = StaticHolder078.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1834), SingletonHolder078.Call(ref number));
                        }
                    }
                }

                number = Form4473IntReaderD.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1879), SingletonHolder078.Call(ref number));
                number = InstanceHolder1299.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1894), SingletonHolder078.Call(ref number));
                number = InstanceHolder17.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1909), SingletonHolder078.Call(ref number));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1920), Form4473StringReaderB.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1941), InstanceHolder1454.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1966), Holder104.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(1993), StaticHolder065.Invoke(f4473));
                // This value joins InstanceHolder1269's and InstanceHolder0153's values around
                // resource 651, the same separator the name line uses.
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2030), SingletonHolder1113.Call(InstanceHolder1269.Invoke(f4473), StringResources.GetString(651), InstanceHolder0153.Invoke(f4473)));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2069), SelfHolder060.Invoke(f4473));
                // The same two-check guard and three-part split apply here to InstanceHolder0094's
                // date, with no signature image tied to it.
                if (InstanceHolder070.Call(InstanceHolder0094.Invoke(f4473), DateTime.MinValue))
                {
                    if (InstanceHolder070.Call(InstanceHolder0094.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                    {
                        date = InstanceHolder0094.Invoke(f4473);
                        number = EyotHolder.Call(ref date);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2088), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                        date = InstanceHolder0094.Invoke(f4473);
                        number = StaticHolder100.Call(ref date);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2121), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                        date = InstanceHolder0094.Invoke(f4473);
                        number = StaticHolder078.Call(ref date);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2150), SingletonHolder078.Call(ref number));
                    }
                }
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2181), InstanceHolder254.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2228), Form4473StringReaderC.Invoke(f4473));
                // Unlike the split dates, this one is written as a single field, formatted with
                // resource 2262 through InstanceHolder0594. Every single-field date below uses
                // that same format and the same two-check guard.
                if (InstanceHolder070.Call(SingletonHolder1362.Invoke(f4473), DateTime.MinValue))
                {
                    if (InstanceHolder070.Call(SingletonHolder1362.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                    {
                        date = SingletonHolder1362.Invoke(f4473);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2245), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                    }
                }
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2283), SharedInstanceHolder33.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2314), SingletonHolder0136.Invoke(f4473));

                // Everything in this section is written only for a signed form. With signed false
                // these fields get no values, while the fields after the section are written
                // either way.
                if (signed)
                {
                    if (InstanceHolder070.Call(InstanceHolder1444.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(InstanceHolder1444.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            // The same guard and three-part split as the signature dates apply
                            // here to InstanceHolder1444's date, though no image is drawn in this
                            // section.
                            date = InstanceHolder1444.Invoke(f4473);
                            number = EyotHolder.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2347), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                            date = InstanceHolder1444.Invoke(f4473);
                            number = StaticHolder100.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2394), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                            date = InstanceHolder1444.Invoke(f4473);
                            number = StaticHolder078.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2437), SingletonHolder078.Call(ref number));
                        }
                    }
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2482), Sage.Invoke(f4473));
                    // InstanceHolder10410's value is one of the five tested for answerFlag.
                    // Form4473IntReaderA and InstanceHolder0643 further down are two more, so
                    // these fields show the very values that decide whether the third block runs.
                    number = InstanceHolder10410.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2489), SingletonHolder078.Call(ref number));
                    number = Holder093.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2520), SingletonHolder078.Call(ref number));
                    number = InstanceHolder0973.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2551), SingletonHolder078.Call(ref number));
                    number = SharedInstanceHolder50.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2580), SingletonHolder078.Call(ref number));
                    // Each date in this section has its own two-check guard. A date failing either
                    // check leaves only its own field unwritten, and the count fields around it
                    // are still written.
                    if (InstanceHolder070.Call(Form4473DateReaderA.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(Form4473DateReaderA.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = Form4473DateReaderA.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2615), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = Form4473IntReaderA.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2656), SingletonHolder078.Call(ref number));
                    if (InstanceHolder070.Call(SingletonHolder0235.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(SingletonHolder0235.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = SingletonHolder0235.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2683), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = InstanceHolder0515.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2718), SingletonHolder078.Call(ref number));
                    if (InstanceHolder070.Call(SingletonHolder0313.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(SingletonHolder0313.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = SingletonHolder0313.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2743), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = SelfHolder123.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2776), SingletonHolder078.Call(ref number));
                    if (InstanceHolder070.Call(OrchidHolder.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(OrchidHolder.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = OrchidHolder.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2807), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = SingletonHolder0274.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2846), SingletonHolder078.Call(ref number));
                    if (InstanceHolder070.Call(Form4473DateReaderB.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(Form4473DateReaderB.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = Form4473DateReaderB.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2879), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = InstanceHolder0643.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2920), SingletonHolder078.Call(ref number));
                    number = InstanceHolder933.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2953), SingletonHolder078.Call(ref number));
                    // The two checks are folded into one && condition here. Because of
                    // short-circuit evaluation, this behaves the same as the nested form used for
                    // the other dates.
                    if (InstanceHolder070.Call(InstanceHolder0116.Invoke(f4473), DateTime.MinValue) && InstanceHolder070.Call(InstanceHolder0116.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                    {
                        date = InstanceHolder0116.Invoke(f4473);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(2998), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                    }
                    if (InstanceHolder070.Call(InstanceHolder0623.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(InstanceHolder0623.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = InstanceHolder0623.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3067), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = SingletonHolder108.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3136), SingletonHolder078.Call(ref number));
                    if (InstanceHolder070.Call(Holder113.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(Holder113.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = Holder113.Invoke(f4473);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3187), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                        }
                    }
                    number = InstanceHolder1082.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3224), SingletonHolder078.Call(ref number));
                    number = InstanceHolder095.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3251), SingletonHolder078.Call(ref number));
                    number = KestrelHolder.Invoke(f4473);
                    StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3276), SingletonHolder078.Call(ref number));
                }

                // From here fields are written whether or not signed is set. Form4473IntReaderB
                // and SingletonHolder1062 are the remaining two inputs to answerFlag.
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3307), InstanceHolder1005.Invoke(f4473));
                number = Form4473IntReaderB.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3338), SingletonHolder078.Call(ref number));
                number = SingletonHolder1062.Invoke(f4473);
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3359), SingletonHolder078.Call(ref number));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3386), SharedInstanceHolder21.Invoke(f4473));
                // Two more single-field dates follow, each under the usual two-check guard and
                // formatted with resource 2262.
                if (InstanceHolder070.Call(InstanceHolder0536.Invoke(f4473), DateTime.MinValue))
                {
                    if (InstanceHolder070.Call(InstanceHolder0536.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                    {
                        date = InstanceHolder0536.Invoke(f4473);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3419), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                    }
                }
                if (InstanceHolder070.Call(Form4473DateReaderC.Invoke(f4473), DateTime.MinValue))
                {
                    if (InstanceHolder070.Call(Form4473DateReaderC.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                    {
                        date = Form4473DateReaderC.Invoke(f4473);
                        StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3448), InstanceHolder0594.Call(ref date, StringResources.GetString(2262)));
                    }
                }
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3477), InstanceHolder862.Invoke(f4473));

                // second signature block
                if (FenlandHolder.Invoke(f4473) == IntConstants.GetFlag(156) & signed)
                {
                    // This block mirrors the first. It is gated on FenlandHolder's value equalling
                    // GetFlag(156) together with signed, and it takes its image from
                    // InstanceHolder1442 and its position and settings from its own constants. It
                    // draws with sigWidth but with a height from GetDouble(180) instead of
                    // sigHeight, and exceptions are discarded the same way.
                    try
                    {
                        Bitmap signature = (Bitmap)SingletonHolder0384.Call(InstanceHolder1442.Invoke(f4473));
                        SingletonHolder048.Invoke(signature, InstanceHolder0422.Call());
                        int imageId = PdfDocumentInfo.Invoke(pdfLibrary, InstanceHolder0413.Call(signature), IntConstants.GetFlag(160));
                        SingletonHolder0732.Invoke(pdfLibrary, imageId);
                        SingletonHolder0176.Invoke(pdfLibrary, IntConstants.GetFlag(164));
                        SingletonHolder1302.Invoke(pdfLibrary, IntConstants.GetFlag(168));
                        sigLeft = IntConstants.GetFlag(172);
                        sigTop = IntConstants.GetFlag(176);
                        InstanceHolder1266.Invoke(pdfLibrary, sigLeft, sigTop, sigWidth, IntConstants.GetDouble(180));
                    }
                    catch
                    {
                    }
                    // Its date is SelfHolder072's, split into three fields under the same guard as
                    // the other signature dates.
                    if (InstanceHolder070.Call(SelfHolder072.Invoke(f4473), DateTime.MinValue))
                    {
                        if (InstanceHolder070.Call(SelfHolder072.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                        {
                            date = SelfHolder072.Invoke(f4473);
                            number = EyotHolder.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3504), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                            date = SelfHolder072.Invoke(f4473);
                            number = StaticHolder100.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3549), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                            date = SelfHolder072.Invoke(f4473);
                            number = StaticHolder078.Call(ref date);
                            StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3590), SingletonHolder078.Call(ref number));
                        }
                    }
                }

                // These three fields are written unconditionally, between the second and third
                // signature blocks.
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3633), InstanceHolder1395.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3648), InstanceHolder0275.Invoke(f4473));
                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3665), SingletonHolder0025.Invoke(f4473));

                // third signature block, only when one of the answers is yes
                if (InstanceHolder0015.Invoke(f4473) == IntConstants.GetFlag(188) & isYesAnswer)
                {
                    // Beyond InstanceHolder0015 matching GetFlag(188) and isYesAnswer being true,
                    // this block needs Holder146's value to equal resource 3682 by StringEquality.
                    // If it does not, neither the image nor its date is written.
                    if (StringEquality.Call(Holder146.Invoke(f4473), StringResources.GetString(3682)))
                    {
                        try
                        {
                            // The image comes from SingletonHolder135 and is drawn with the shared
                            // sigWidth and sigHeight at this block's own position. A failure here
                            // is discarded as in the other blocks.
                            Bitmap signature = (Bitmap)SingletonHolder0384.Call(SingletonHolder135.Invoke(f4473));
                            SingletonHolder048.Invoke(signature, InstanceHolder0422.Call());
                            int imageId = PdfDocumentInfo.Invoke(pdfLibrary, InstanceHolder0413.Call(signature), IntConstants.GetFlag(192));
                            SingletonHolder0732.Invoke(pdfLibrary, imageId);
                            SingletonHolder0176.Invoke(pdfLibrary, IntConstants.GetFlag(196));
                            SingletonHolder1302.Invoke(pdfLibrary, IntConstants.GetFlag(200));
                            sigLeft = IntConstants.GetFlag(204);
                            sigTop = IntConstants.GetFlag(208);
                            InstanceHolder1266.Invoke(pdfLibrary, sigLeft, sigTop, sigWidth, sigHeight);
                        }
                        catch
                        {
                        }
                        // The date source, SharedInstanceHolder27, is also passed to every
                        // GenerateReport call, so continuation pages receive it even when this
                        // block is skipped.
                        if (InstanceHolder070.Call(SharedInstanceHolder27.Invoke(f4473), DateTime.MinValue))
                        {
                            if (InstanceHolder070.Call(SharedInstanceHolder27.Invoke(f4473), InstanceHolder1175.Call(StringResources.GetString(1703))))
                            {
                                date = SharedInstanceHolder27.Invoke(f4473);
                                number = EyotHolder.Call(ref date);
                                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3695), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                                date = SharedInstanceHolder27.Invoke(f4473);
                                number = StaticHolder100.Call(ref date);
                                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3724), SelfHolder024.Call(ref number, StringResources.GetString(1359)));
                                date = SharedInstanceHolder27.Invoke(f4473);
                                number = StaticHolder078.Call(ref date);
                                StaticHolder107.Invoke(pdfLibrary, StringResources.GetString(3749), SingletonHolder078.Call(ref number));
                            }
                        }
                    }
                }

                // InstanceHolder1369 is called with two empty strings, a constant and a value
                // SingletonHolder0034 builds from eight constants. It runs after every field and
                // image write and before the Plover call.
                InstanceHolder1369.Invoke(pdfLibrary, "", "", IntConstants.GetFlag(212), SingletonHolder0034.Invoke(pdfLibrary, IntConstants.GetFlag(216), IntConstants.GetFlag(220), IntConstants.GetFlag(224), IntConstants.GetFlag(228), IntConstants.GetFlag(232), IntConstants.GetFlag(236), IntConstants.GetFlag(240), IntConstants.GetFlag(244)));
                // Plover receives ffl4473FilePath only after all first-page writes. The
                // continuation pages that follow are handed this same path.
                Plover.Invoke(pdfLibrary, ffl4473FilePath);

                // additional firearms go on continuation pages
                if (firearmCount > IntConstants.GetFlag(248))
                {
                    // Continuation pages are made only when firearmCount exceeds GetFlag(248).
                    // remaining subtracts GetFlag(252), and the page count starts from the integer
                    // quotient remaining / GetFlag(256), passed through SingletonHolder1215,
                    // SelfHolder049 and InstanceHolder1439. Integer division drops any remainder,
                    // so the next check adds GetFlag(268) when remaining % GetFlag(260) reaches
                    // GetFlag(264).
                    int remaining = firearmCount - IntConstants.GetFlag(252);
                    pageCount = InstanceHolder1439.Call(SelfHolder049.Call(SingletonHolder1215.Call(remaining / IntConstants.GetFlag(256))));
                    if (remaining % IntConstants.GetFlag(260) >= IntConstants.GetFlag(264))
                    {
                        pageCount += IntConstants.GetFlag(268);
                    }
                    // startRow and page are the only arguments to GenerateReport that change
                    // between passes. startRow advances by GetFlag(284) and page by GetFlag(288),
                    // with page running from GetFlag(276) up to and including pageCount.
                    int startRow = IntConstants.GetFlag(272);
                    for (int page = IntConstants.GetFlag(276); page <= pageCount; page += IntConstants.GetFlag(288))
                    {
                        // Each page's GenerateReport result goes to TryDeleteFile together with
                        // the main file path and a flag that is true when GetFlag(280) is nonzero.
                        // The header values passed are the same ones written to the first page,
                        // nameLine included.
                        TryDeleteFile(GenerateReport(startRow, firearmCount, page, firearms, Holder146.Invoke(f4473), nameLine, InstanceHolder1153.Invoke(f4473), InstanceHolder982.Invoke(f4473), SharedInstanceHolder27.Invoke(f4473)), ffl4473FilePath, IntConstants.GetFlag(280) != 0);
                        startRow += IntConstants.GetFlag(284);
                    }
                }
                // LaunchFile receives the main path only after the continuation loop, so every
                // TryDeleteFile call on that path has returned first. It runs only inside the
                // branch where the template opened successfully.
                LaunchFile(ffl4473FilePath);
            }
        }
    }
}
