/*
 * Two receipt writers fill a PDF template through the shared pdfLibrary field and save the result
 * under a dated name. Each method first checks for a working folder beneath a special system
 * folder and obtains a DirectoryInfo for it when the check fails. It then builds a template path
 * and an output path. If loading the template returns the expected code, it sends a fixed sequence
 * of key and value pairs drawn from the arguments, the mailer and the payment response. It then
 * runs a per-index pass over the document, makes one more library call, saves to the output path
 * and opens the saved file. If the load returns anything else, nothing is written and the method
 * returns without signalling.
 */
using System;
using System.Data;
using System.IO;

namespace PdfExport
{
    internal sealed partial class PdfTableExporter : IDisposable
    {
        /// <summary>
        /// Writes a receipt for a single payment. The amount arrives as an integer and is divided
        /// by a stored double before it is formatted for one of the values.
        /// </summary>
        public void WriteCardReceipt(DataTable table, ReportMailer mailer, AuthorizeNet.Api.Contracts.V1.createTransactionResponse response, int amount, string note, string recipient)
        {
            // The check and the creation branch read the special folder from two separate
            // ResourceBlob offsets (644 and 648). If those hold different values, the folder
            // checked and the folder created differ.
            if (!Sentinel121.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(644)), StringTable.Get(4533))))
            {
                DirectoryInfo di_bakup = SelfHolder141.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(648)), StringTable.Get(4533)));
            }

            // Uses InstanceHolder1102, the same helper that joins the folder path above, to
            // combine a value obtained through InstanceHolder0733 and SharedHolder048 with a fixed
            // name.
            string recieptPDF = InstanceHolder1102.Invoke(SharedHolder048.Call(InstanceHolder0733.Invoke()), StringTable.Get(4572));
            string strPD = SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(652));
            string folderName = StringTable.Get(4533);

            DateTime DateTime_ = Sentinel088.Invoke();
            // The output name joins the special folder read at offset 652, the working folder
            // name, the current time formatted with a pattern from StringTable, and a suffix
            // specific to this method.
            string strPDF = SelfHolder100.Invoke(strPD, folderName, Sentinel053.Invoke(ref DateTime_, StringTable.Get(4633)), StringTable.Get(5601));
            string fullPath = "";

            // The whole fill-and-save sequence runs only when the template load returns the code
            // read at offset 656. Any other result leaves no file and gives the caller no
            // indication.
            if (InstanceHolder0042.Call(pdfLibrary, recieptPDF, "") == ResourceBlob.ReadInt32(656))
            {
                // Each call passes the library, a key from StringTable and a value. The return
                // codes are stored in locals but never tested, so a failing call does not stop the
                // sequence.
                int result = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4679), recipient);
                int result2 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4721), InstanceHolder1102.Invoke(recipient, StringTable.Get(5654)));
                int result3 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4823), note);
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(4846), mailer.ProductVersion);
                int result4 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4875), mailer.CustomerName);
                int result5 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4900), mailer.ProductCode);
                // The auth code, transaction id and account details are read straight from
                // response.transactionResponse. A null response or transactionResponse therefore
                // throws here, after earlier values have already been sent.
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(4935), response.transactionResponse.authCode);
                DebenuPDFLibraryDLL1011.PDFLibrary lib5 = pdfLibrary;
                string s2 = StringTable.Get(4954);
                // The clock is read again, so the time sent at this key can differ from the one in
                // the file name.
                DateTime_ = Sentinel088.Invoke();
                int result7 = SingletonHolder14.Call(lib5, s2, InstanceHolder1163.Invoke(ref DateTime_));
                int result8 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4979), response.transactionResponse.transId);
                int result9 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4996), InstanceHolder010.Invoke(response.transactionResponse.accountType, StringTable.Get(5011), response.transactionResponse.accountNumber));
                int result10 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5016), InstanceHolder010.Invoke(StringTable.Get(5685), recipient, StringTable.Get(5774)));
                int result11 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5185), InstanceHolder010.Invoke(StringTable.Get(5809), recipient, StringTable.Get(5830)));
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(5293), StringTable.Get(5841));
                // Only the key at 5326 gets this scaled value. The three keys that follow receive
                // the unscaled amount, each formatted with the same pattern from 5363.
                double num3 = InstanceHolder055.Invoke(amount) / ResourceBlob.ReadDouble(660);
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(5326), InstanceHolder0582.Invoke(StringTable.Get(5363), num3));
                int result13 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5394), InstanceHolder0582.Invoke(StringTable.Get(5363), InstanceHolder055.Invoke(amount)));
                int result14 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5423), InstanceHolder0582.Invoke(StringTable.Get(5363), InstanceHolder055.Invoke(amount)));
                int result15 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5440), InstanceHolder0582.Invoke(StringTable.Get(5363), InstanceHolder055.Invoke(amount)));
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(5463), InstanceHolder010.Invoke(StringTable.Get(5844), recipient, StringTable.Get(5903)));

                // The index starts at a value returned by the library and changes by the amount at
                // offset 668 on each pass, while it exceeds the bound at 672. Each index is passed
                // to SelfHolder072.
                for (int i = SingletonHolder141.Call(pdfLibrary); i > ResourceBlob.ReadInt32(672); i -= ResourceBlob.ReadInt32(668))
                {
                    int _Pages = SelfHolder072.Call(pdfLibrary, i);
                }

                // Sentinel137 is evaluated first with eight stored integers. Its result becomes
                // the last argument to SharedHolder030, alongside two empty strings.
                int r = SharedHolder030.Call(pdfLibrary, "", "", ResourceBlob.ReadInt32(676), Sentinel137.Call(pdfLibrary, ResourceBlob.ReadInt32(680), ResourceBlob.ReadInt32(684), ResourceBlob.ReadInt32(688), ResourceBlob.ReadInt32(692), ResourceBlob.ReadInt32(696), ResourceBlob.ReadInt32(700), ResourceBlob.ReadInt32(704), ResourceBlob.ReadInt32(708)));
                // The file lands inside folderName under the special folder from offset 652. This
                // matches the folder ensured at the top only if offsets 648 and 652 hold the same
                // value.
                SingletonHolder57.Call(pdfLibrary, strPDF);

                // Runs after the save, so OpenDocument receives the path of the file just written.
                OpenDocument(strPDF);
            }


        }

        /// <summary>
        /// Writes a receipt for a payment divided into splitCount parts. Unlike WriteCardReceipt,
        /// it takes no recipient and sends fixed strings at the keys that carry the recipient
        /// there. At the key that gets a fixed string there, it sends splitCount.
        /// </summary>
        public void WriteSplitReceipt(ReportMailer mailer, AuthorizeNet.Api.Contracts.V1.createTransactionResponse response, double amount, int splitCount, string note)
        {
            if (!Sentinel121.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(712)), StringTable.Get(4533))))
            {
                DirectoryInfo di_bakup = SelfHolder141.Invoke(InstanceHolder1102.Invoke(SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(716)), StringTable.Get(4533)));
            }

            string recieptPDF = InstanceHolder1102.Invoke(SharedHolder048.Call(InstanceHolder0733.Invoke()), StringTable.Get(4572));
            string strPD = SingletonHolder712.Invoke((Environment.SpecialFolder)ResourceBlob.ReadInt32(720));
            string folderName = StringTable.Get(4533);

            DateTime DateTime_ = Sentinel088.Invoke();
            string strPDF = SelfHolder100.Invoke(strPD, folderName, Sentinel053.Invoke(ref DateTime_, StringTable.Get(4633)), StringTable.Get(5920));
            string fullPath = "";

            if (InstanceHolder0042.Call(pdfLibrary, recieptPDF, "") == ResourceBlob.ReadInt32(724))
            {
                int result = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4679), StringTable.Get(4692));
                int result2 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4721), StringTable.Get(5975));
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(4823), note);
                int result3 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4846), mailer.ProductVersion);
                int result4 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4875), mailer.CustomerName);
                int result5 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4900), mailer.ProductCode);
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(4935), response.transactionResponse.authCode);
                DebenuPDFLibraryDLL1011.PDFLibrary lib6 = pdfLibrary;
                string s3 = StringTable.Get(4954);
                DateTime_ = Sentinel088.Invoke();
                SingletonHolder14.Call(lib6, s3, InstanceHolder1163.Invoke(ref DateTime_));
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(4979), response.transactionResponse.transId);
                int result9 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(4996), InstanceHolder010.Invoke(response.transactionResponse.accountType, StringTable.Get(5011), response.transactionResponse.accountNumber));
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(5016), StringTable.Get(6046));
                int result11 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5185), StringTable.Get(6206));
                // splitCount is passed by reference to the helper, so any change the helper makes
                // also alters the divisor on the next line.
                int result12 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5293), SelfHolder013.Invoke(ref splitCount));
                // This is double division, so a zero divisor throws no exception. For example,
                // 100.0 split 4 ways gives 25.0, while splitCount 0 gives positive infinity, or
                // NaN when amount is also 0. That value is then formatted and sent.
                double num3 = amount / splitCount;
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(5326), InstanceHolder0582.Invoke(StringTable.Get(5363), num3));
                // The keys at 5394, 5423 and 5440 receive the full amount; only 5326 receives the
                // per-part share.
                int result14 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5394), InstanceHolder0582.Invoke(StringTable.Get(5363), amount));
                int result15 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5423), InstanceHolder0582.Invoke(StringTable.Get(5363), amount));
                int result16 = SingletonHolder14.Call(pdfLibrary, StringTable.Get(5440), InstanceHolder0582.Invoke(StringTable.Get(5363), amount));
                SingletonHolder14.Call(pdfLibrary, StringTable.Get(5463), StringTable.Get(6307));

                // Same downward pass as in WriteCardReceipt, with its step and bound read from
                // offsets 728 and 732.
                for (int i = SingletonHolder141.Call(pdfLibrary); i > ResourceBlob.ReadInt32(732); i -= ResourceBlob.ReadInt32(728))
                {
                    int _Pages = SelfHolder072.Call(pdfLibrary, i);
                }

                int r = SharedHolder030.Call(pdfLibrary, "", "", ResourceBlob.ReadInt32(736), Sentinel137.Call(pdfLibrary, ResourceBlob.ReadInt32(740), ResourceBlob.ReadInt32(744), ResourceBlob.ReadInt32(748), ResourceBlob.ReadInt32(752), ResourceBlob.ReadInt32(756), ResourceBlob.ReadInt32(760), ResourceBlob.ReadInt32(764), ResourceBlob.ReadInt32(768)));
                // The save result is kept in saved, but the document is opened whatever it holds.
                int saved = SingletonHolder57.Call(pdfLibrary, strPDF);
                OpenDocument(strPDF);
            }
        }

    }

}
