/*
 * Produces a receipt for a payment transaction in two variants, and both run the same sequence
 * against the shared pdfLibrary instance. Each method first calls DefaultHolder06 on a path built
 * from a special folder and a resource string, and calls SingletonHolder1142 on such a path when
 * that test returns false. It then builds a template path and a timestamped output path. The rest
 * happens only when SharedHolder22, given the template path, returns a stored expected value: the
 * method passes resource strings paired with transaction, license and caller values to
 * SingletonHolder056, removes pages, and calls InstanceHolder51 and SelfInstanceHolder035, then
 * hands the output path to OpenSupportMail.
 */
using System;
using System.Data;
using AuthorizeNet.Api.Contracts.V1;
using DebenuPDFLibraryDLL1011;

namespace Singletons;

internal sealed partial class CustomerPdfExporter : IDisposable
{
    /// <summary>
    /// In this variant, several SingletonHolder056 values use reference, either alone or combined
    /// with resource strings, and the int amount goes through SingletonHolder079 before it is
    /// formatted.
    /// </summary>
    public void WriteTableReceipt(DataTable table,
        LicenseManager license,
        createTransactionResponse response, int amount,
        string companyName, string reference)
    {
        // The special-folder id is read at offset 628. The creation below reads offset 632 and the
        // output base reads offset 636, so the tested, created and output folders match only if
        // those stored values agree.
        if (!DefaultHolder06.Invoke(Holder059.Invoke(
                SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(628)),
                ResourceStrings.Get(4533))))
        {
            // This runs only when DefaultHolder06 returns false for the tested path.
            var directoryInfo = SingletonHolder1142.Invoke(Holder059.Invoke(
                SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(632)),
                ResourceStrings.Get(4533)));
        }

        // The template path comes from InstanceHolder37 applied to SelfInstanceHolder054's result
        // plus a fixed resource string, so no argument affects it.
        var templatePath = Holder059.Invoke(
            InstanceHolder37.Call(SelfInstanceHolder054.Invoke()),
            ResourceStrings.Get(4572));
        var baseFolder = SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(636));
        var subFolder = ResourceStrings.Get(4533);
        // This timestamp feeds only the file name. The date passed to SingletonHolder056 later
        // comes from a second SingletonHolder015 call, so the two values come from separate calls.
        var datetimeValue = SingletonHolder015.Invoke();

        // The output path is assembled from the base folder, the sub-folder, the timestamp
        // formatted with resource 4633, and resource 5601; WriteAmountReceipt uses key 5920 for
        // the last part instead.
        var outputPath = SelfInstanceHolder075.Invoke(baseFolder, subFolder,
            DateFormatter.Invoke(ref datetimeValue, ResourceStrings.Get(4633)),
            ResourceStrings.Get(5601));
        // Everything after this depends on the comparison. If SharedHolder22 returns anything
        // other than the value stored at 640, the method returns without saving anything or
        // calling OpenSupportMail.
        if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(640))
        {
            // Each SingletonHolder056 call takes pdfLibrary, a resource string and a value.
            // Results kept in locals such as contentsLeft are never compared against anything.
            var contentsLeft = SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4679), reference);
            var contentsLeft2 = SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4721),
                Holder059.Invoke(reference, ResourceStrings.Get(5654)));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4823), companyName);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4846),
                license.Address);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4875),
                license.Phone);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4900),
                license.CustomerName);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4935), response.transactionResponse.authCode);
            var data = pdfLibrary;
            var text4 = ResourceStrings.Get(4954);
            var datetimeValue2 = SingletonHolder015.Invoke();

            var inOutPointV = SingletonHolder056.Call(data, text4, DateStringConverter.Invoke(ref datetimeValue2));
            SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(4979),
                response.transactionResponse.transId);
            // This value is built by DefaultHolder119 from the response's accountType, resource
            // 5011 and accountNumber, in that order.
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4996),
                DefaultHolder119.Invoke(response.transactionResponse.accountType, ResourceStrings.Get(5011), response.transactionResponse.accountNumber));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5016),
                DefaultHolder119.Invoke(
                    ResourceStrings.Get(5685),
                    reference,
                    ResourceStrings.Get(5774)));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5185),
                DefaultHolder119.Invoke(
                    ResourceStrings.Get(5809),
                    reference,
                    ResourceStrings.Get(5830)));
            var num = SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5293),
                ResourceStrings.Get(5841));
            // SingletonHolder079's result for amount, divided by a stored double, gives num2. The
            // three calls that follow format the undivided SingletonHolder079 result with the same
            // format resource, 5363.
            var num2 = SingletonHolder079.Invoke(amount) /
                       EmbeddedBlob.ReadDouble(644);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5326),
                SingletonHolder088.Invoke(ResourceStrings.Get(5363), num2));
            var data2 = pdfLibrary;

            var num3 = SingletonHolder056.Call(data2, ResourceStrings.Get(5394),
                SingletonHolder088.Invoke(ResourceStrings.Get(5363),
                    SingletonHolder079.Invoke(amount)));
            SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(5423),
                SingletonHolder088.Invoke(ResourceStrings.Get(5363),
                    SingletonHolder079.Invoke(amount)));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5440),
                SingletonHolder088.Invoke(ResourceStrings.Get(5363),
                    SingletonHolder079.Invoke(amount)));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5463),
                DefaultHolder119.Invoke(
                    ResourceStrings.Get(5844),
                    reference, ResourceStrings.Get(5903)));
            // The loop counts down from SingletonHolder0332's result and steps by the value stored
            // at 652. It calls PdfPageRemover for each i strictly above the bound stored at 656,
            // so if the start is already at or below that bound, nothing is removed.
            for (var i = SingletonHolder0332.Call(pdfLibrary);
                 i > EmbeddedBlob.ReadInt32(656);
                 i -= EmbeddedBlob.ReadInt32(652))
                PdfPageRemover.Call(pdfLibrary, i);
            // The eight InstanceHolder09 arguments are read from consecutive four-byte offsets 664
            // through 692, and its result goes straight into InstanceHolder51 along with two empty
            // strings.
            var inOutPointV2 = InstanceHolder51.Call(pdfLibrary, "", "",
                EmbeddedBlob.ReadInt32(660), InstanceHolder09.Call(pdfLibrary,
                    EmbeddedBlob.ReadInt32(664), EmbeddedBlob.ReadInt32(668),
                    EmbeddedBlob.ReadInt32(672), EmbeddedBlob.ReadInt32(676),
                    EmbeddedBlob.ReadInt32(680), EmbeddedBlob.ReadInt32(684),
                    EmbeddedBlob.ReadInt32(688), EmbeddedBlob.ReadInt32(692)));
            SelfInstanceHolder035.Call(pdfLibrary, outputPath);
            // OpenSupportMail gets the same path passed to SelfInstanceHolder035 and is called
            // whatever that call returned.
            OpenSupportMail(outputPath);
        }
    }

    /// <summary>
    /// This variant takes a double amount and a quantity. Where WriteTableReceipt uses reference,
    /// it passes fixed resource strings, and quantity goes through SingletonHolder138.
    /// </summary>
    public void WriteAmountReceipt(LicenseManager license,
        createTransactionResponse response, double amount,
        int quantity, string companyName)
    {
        // The folder test and creation match WriteTableReceipt's, except that the folder ids are
        // read at offsets 696 and 700.
        if (!DefaultHolder06.Invoke(Holder059.Invoke(
                SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(696)),
                ResourceStrings.Get(4533))))
        {
            var directoryInfo = SingletonHolder1142.Invoke(Holder059.Invoke(
                SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(700)),
                ResourceStrings.Get(4533)));
        }

        var templatePath = Holder059.Invoke(
            InstanceHolder37.Call(SelfInstanceHolder054.Invoke()),
            ResourceStrings.Get(4572));
        var baseFolder = SingletonHolder0652.Invoke((Environment.SpecialFolder)EmbeddedBlob.ReadInt32(704));
        var subFolder = ResourceStrings.Get(4533);
        var datetimeValue = SingletonHolder015.Invoke();


        // This matches the other variant's output path except for the final resource key, 5920.
        var outputPath = SelfInstanceHolder075.Invoke(baseFolder, subFolder,
            DateFormatter.Invoke(ref datetimeValue, ResourceStrings.Get(4633)),
            ResourceStrings.Get(5920));
        // Unless SharedHolder22 returns the value stored at 708, nothing below runs and no file is
        // produced.
        if (SharedHolder22.Call(pdfLibrary, templatePath, "") == EmbeddedBlob.ReadInt32(708))
        {
            // The first two values here are fixed resource strings rather than values derived from
            // a reference argument.
            var num = SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4679),
                ResourceStrings.Get(4692));
            var num2 = SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4721),
                ResourceStrings.Get(5975));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4823), companyName);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4846),
                license.Address);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4875),
                license.Phone);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4900),
                license.CustomerName);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4935), response.transactionResponse.authCode);
            var data = pdfLibrary;
            var text4 = ResourceStrings.Get(4954);
            var datetimeValue2 = SingletonHolder015.Invoke();

            var inOutPointV = SingletonHolder056.Call(data, text4, DateStringConverter.Invoke(ref datetimeValue2));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4979), response.transactionResponse.transId);
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(4996),
                DefaultHolder119.Invoke(response.transactionResponse.accountType, ResourceStrings.Get(5011), response.transactionResponse.accountNumber));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5016), ResourceStrings.Get(6046));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5185), ResourceStrings.Get(6206));
            // SingletonHolder138 receives quantity by ref, so the division below uses quantity as
            // it stands after this call.
            var num3 = SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5293), SingletonHolder138.Invoke(ref quantity));
            // This is double division. For example, amount 30.0 with quantity 4 gives 7.5. A
            // quantity of 0 does not throw: it gives positive or negative infinity, or NaN when
            // amount is also 0.
            double num4 = amount / quantity;
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5326), SingletonHolder088.Invoke(
                    ResourceStrings.Get(5363), num4));
            // The full amount is formatted three times with format resource 5363, once for each of
            // three different resource keys.
            SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(5394),
                SingletonHolder088.Invoke(
                    ResourceStrings.Get(5363), amount));
            SingletonHolder056.Call(pdfLibrary, ResourceStrings.Get(5423),
                SingletonHolder088.Invoke(
                    ResourceStrings.Get(5363), amount));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5440),
                SingletonHolder088.Invoke(
                    ResourceStrings.Get(5363), amount));
            SingletonHolder056.Call(pdfLibrary,
                ResourceStrings.Get(5463), ResourceStrings.Get(6307));
            // This is the same downward page-removal loop as in WriteTableReceipt, with its step
            // read at 712 and its lower bound at 716.
            for (var i = SingletonHolder0332.Call(pdfLibrary);
                 i > EmbeddedBlob.ReadInt32(716);
                 i -= EmbeddedBlob.ReadInt32(712))
            {
                var num5 = PdfPageRemover.Call(pdfLibrary, i);
            }

            // The InstanceHolder09 arguments come from offsets 724 through 752 instead of 664
            // through 692.
            var inOutPointV2 = InstanceHolder51.Call(pdfLibrary, "", "",
                EmbeddedBlob.ReadInt32(720),
                InstanceHolder09.Call(pdfLibrary,
                    EmbeddedBlob.ReadInt32(724), EmbeddedBlob.ReadInt32(728),
                    EmbeddedBlob.ReadInt32(732), EmbeddedBlob.ReadInt32(736),
                    EmbeddedBlob.ReadInt32(740), EmbeddedBlob.ReadInt32(744),
                    EmbeddedBlob.ReadInt32(748), EmbeddedBlob.ReadInt32(752)));
            // OpenSupportMail runs next whatever value num6 holds.
            var num6 = SelfInstanceHolder035.Call(pdfLibrary, outputPath);
            OpenSupportMail(outputPath);
        }
    }
}
