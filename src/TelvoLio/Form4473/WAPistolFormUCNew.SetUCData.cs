/*
 * Copies the values held in FormData into this control's check boxes, combo boxes, text boxes and
 * date inputs, then sets okButton and cancelButton according to where RecordIndex sits in
 * RecordList. Many checkbox states come from testing a FormData string with Holder035 against text
 * read from EmbeddedStringReader, with the result compared to an integer from EmbeddedDataReader.
 * Several fields come from one entry that Sentinel128 picks out of FormData.Records at
 * RecordIndex, with each field looked up by an embedded string key. Sentinel83 runs only after
 * every field is filled, and the button logic runs last.
 */
namespace TelvoLio.Form4473
{
    using App.Singletons;
    using System.Windows.Forms;

    public partial class WAPistolFormUCNew : UserControl
    {
        /// <summary>
        /// FormData is dereferenced from the first statement on, so it has to be set before this
        /// method is called.
        /// </summary>
        public void SetUCData()
        {
            // These three boxes take the result of OfferHolder.Call directly. ConsentCheck can be
            // set again further down, and that later call overrides this one.
            StaticHolder126.Invoke(FirstFlagCheck, OfferHolder.Call(FormData.FirstFlag));
            StaticHolder126.Invoke(SecondFlagCheck, OfferHolder.Call(FormData.SecondFlag));
            StaticHolder126.Invoke(ConsentCheck, OfferHolder.Call(FormData.Consent));

            // Both strings are read once and reused by the comparisons below. yesText is also
            // reused by two of the answer checks further down.
            var yesText = EmbeddedStringReader.ReadString(7296);
            var typeText = EmbeddedStringReader.ReadString(7473);

            // Both sides are cast to uint, so the check works out as follows. If the embedded
            // integer is 0, a match gives 1 > 0, which is true, and no match gives 0 > 0, which is
            // false. Any other value, including a negative one that becomes a large uint, makes
            // the box false whatever the field holds.
            StaticHolder126.Invoke(transferredCheckBox, (uint)(Holder035.Call(FormData.Transferred, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17060));
            StaticHolder126.Invoke(collectorCheckBox, (uint)(Holder035.Call(FormData.Collector, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17064));
            StaticHolder126.Invoke(lawEnforcementCheckBox, (uint)(Holder035.Call(FormData.LawEnforcement, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17068));
            StaticHolder126.Invoke(dealerCheckBox, (uint)(Holder035.Call(FormData.Dealer, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17072));
            StaticHolder126.Invoke(antiqueCheckBox, (uint)(Holder035.Call(FormData.Antique, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17076));
            StaticHolder126.Invoke(DisplayFlagOne, (uint)(Holder035.Call(FormData.FirstKind, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17080));
            StaticHolder126.Invoke(DisplayFlagThree, (uint)(Holder035.Call(FormData.SecondKind, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17084));
            StaticHolder126.Invoke(DisplayFlagTwo, (uint)(Holder035.Call(FormData.ThirdKind, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17088));
            StaticHolder126.Invoke(DisplayFlagFour, (uint)(Holder035.Call(FormData.FourthKind, yesText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17092));
            // FirstKind through FourthKind are tested a second time here, against typeText instead
            // of yesText. The same four fields therefore drive two separate groups of boxes.
            StaticHolder126.Invoke(manufacturedCheckBox, (uint)(Holder035.Call(FormData.FirstKind, typeText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17096));
            StaticHolder126.Invoke(frameCheckBox, (uint)(Holder035.Call(FormData.SecondKind, typeText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17100));
            StaticHolder126.Invoke(pistolCheckBox, (uint)(Holder035.Call(FormData.ThirdKind, typeText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17104));
            StaticHolder126.Invoke(barrelCheckBox, (uint)(Holder035.Call(FormData.FourthKind, typeText) ? 1 : 0) > (uint)EmbeddedDataReader.ReadInt32(17108));

            // SingletonHolder0103 runs on the same DefaultHolder112 result that the loop below
            // adds to. This keeps the call ahead of the items being added.
            SingletonHolder0103.Invoke(DefaultHolder112.Invoke(SecondComboBox));
            // The start index and the step both come from embedded integers. Only the elements of
            // SecondOptions at those positions are passed to SingletonHolder0162.
            for (int i = EmbeddedDataReader.ReadInt32(17112); i < FormData.SecondOptions.Length; i += EmbeddedDataReader.ReadInt32(17116))
            {
                SingletonHolder0162.Invoke(DefaultHolder112.Invoke(SecondComboBox), FormData.SecondOptions[i]);
            }
            SingletonHolder0103.Invoke(DefaultHolder112.Invoke(FirstComboBox));
            for (int i = EmbeddedDataReader.ReadInt32(17120); i < FormData.FirstOptions.Length; i += EmbeddedDataReader.ReadInt32(17124))
            {
                SingletonHolder0162.Invoke(DefaultHolder112.Invoke(FirstComboBox), FormData.FirstOptions[i]);
            }
            // FirstSelection is applied after FirstComboBox has been filled, and it is applied
            // again further down.
            SingletonHolder060.Invoke(FirstComboBox, FormData.FirstSelection);

            // The record is the RecordIndex entry of what App.Singletons.BindingSource returns for
            // Records. Every SingletonHolder0552 lookup below reads from this one record.
            var record = Sentinel128.Invoke(App.Singletons.BindingSource.Invoke(FormData.Records), FormData.RecordIndex);

            SingletonHolder060.Invoke(nameTextBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(5796))));
            SingletonHolder060.Invoke(cityTextBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(12283))));
            SingletonHolder060.Invoke(SecondComboBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(11927))));
            // Only one branch runs, so only one of citizenCheckBox and ageCheckBox is touched.
            // Whatever state the other box already had stays in place.
            if (Holder035.Call(SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(12375))), EmbeddedStringReader.ReadString(12398)))
            {
                StaticHolder126.Invoke(citizenCheckBox, EmbeddedDataReader.ReadInt32(17128) != 0);
            }
            else
            {
                StaticHolder126.Invoke(ageCheckBox, EmbeddedDataReader.ReadInt32(17132) != 0);
            }
            SingletonHolder060.Invoke(FirstValueBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(11936))));
            SingletonHolder060.Invoke(SecondValueBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(11947))));
            // When the record's field matches the embedded string, a fixed embedded text is shown
            // in place of the field's own value.
            if (Holder035.Call(SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(12330))), EmbeddedStringReader.ReadString(11916)))
            {
                SingletonHolder060.Invoke(categoryComboBox, EmbeddedStringReader.ReadString(37106));
            }
            else
            {
                SingletonHolder060.Invoke(categoryComboBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(12330))));
            }
            SingletonHolder060.Invoke(employerStateTextBox, SingletonHolder063.Invoke(SingletonHolder0552.Invoke(record, EmbeddedStringReader.ReadString(12364))));
            SingletonHolder060.Invoke(placeOfBirthTextBox, FormData.PlaceOfBirth);

            // The fugitive and felony answers are compared against their own embedded strings, not
            // against yesText. As before, only the box in the chosen branch is set.
            if (Holder035.Call(FormData.FugitiveAnswer, EmbeddedStringReader.ReadString(29615)))
            {
                StaticHolder126.Invoke(fugitiveCheckBox, EmbeddedDataReader.ReadInt32(17136) != 0);
            }
            else
            {
                StaticHolder126.Invoke(drugUserCheckBox, EmbeddedDataReader.ReadInt32(17140) != 0);
            }
            if (Holder035.Call(FormData.FelonyAnswer, EmbeddedStringReader.ReadString(7564)))
            {
                StaticHolder126.Invoke(felonyCheckBox, EmbeddedDataReader.ReadInt32(17144) != 0);
            }
            else
            {
                StaticHolder126.Invoke(mentalCheckBox, EmbeddedDataReader.ReadInt32(17148) != 0);
            }
            SingletonHolder060.Invoke(aliasTextBox, FormData.Alias);
            SingletonHolder060.Invoke(eyesTextBox, FormData.Eyes);
            SingletonHolder060.Invoke(hairTextBox, FormData.Hair);
            // This repeats the FirstSelection assignment, now after the record fields and the
            // answer boxes have been set.
            SingletonHolder060.Invoke(FirstComboBox, FormData.FirstSelection);
            SingletonHolder060.Invoke(sexTextBox, FormData.Sex);
            SingletonHolder060.Invoke(stateTextBox, FormData.State);
            // Only one branch runs, so either dishonorableCheckBox or renouncedCheckBox is set,
            // depending on whether the answer matches yesText.
            if (Holder035.Call(FormData.DishonorableAnswer, yesText))
            {
                StaticHolder126.Invoke(dishonorableCheckBox, EmbeddedDataReader.ReadInt32(17152) != 0);
            }
            else
            {
                StaticHolder126.Invoke(renouncedCheckBox, EmbeddedDataReader.ReadInt32(17156) != 0);
            }
            SingletonHolder060.Invoke(ssnTextBox, FormData.Ssn);
            SingletonHolder060.Invoke(addressTextBox, FormData.Address);
            SingletonHolder060.Invoke(FourthValueBox, FormData.FourthValue);
            SingletonHolder060.Invoke(DateInputOne, FormData.FirstDate);
            SingletonHolder060.Invoke(zipTextBox, FormData.Zip);
            SingletonHolder060.Invoke(middleNameTextBox, FormData.MiddleName);
            SingletonHolder060.Invoke(firstNameTextBox, FormData.FirstName);
            SingletonHolder060.Invoke(lastNameTextBox, FormData.LastName);
            SingletonHolder060.Invoke(ThirdValueBox, FormData.ThirdValue);
            // If ConsentAnswer matches yesText, ConsentCheck is set again, and this replaces the
            // value given at the top of the method.
            if (Holder035.Call(FormData.ConsentAnswer, yesText))
            {
                StaticHolder126.Invoke(ConsentCheck, EmbeddedDataReader.ReadInt32(17160) != 0);
            }
            else
            {
                StaticHolder126.Invoke(convictedCheckBox, EmbeddedDataReader.ReadInt32(17164) != 0);
            }
            SingletonHolder060.Invoke(ExtraTextBox, FormData.ExtraValue);
            SingletonHolder060.Invoke(EighthValueBox, FormData.EighthValue);
            SingletonHolder060.Invoke(SixthValueBox, FormData.SixthValue);
            SingletonHolder060.Invoke(SeventhValueBox, FormData.SeventhValue);
            SingletonHolder060.Invoke(TenthValueBox, FormData.TenthValue);
            SingletonHolder060.Invoke(FifthValueBox, FormData.FifthValue);
            SingletonHolder060.Invoke(BaseTextBox, FormData.BaseValue);
            // DateInputTwo goes through StaticHolder57, whereas DateInputOne above goes through
            // SingletonHolder060.
            StaticHolder57.Invoke(DateInputTwo, FormData.SecondDate);
            SingletonHolder060.Invoke(phoneTextBox, FormData.Phone);
            // Any exception raised in this block is caught and dropped. A failure on one saved
            // value skips the remaining ones in the block, but the method carries on from
            // licenseNumberTextBox.
            try
            {
                SingletonHolder060.Invoke(SavedValueOne, FormData.SavedOne);
                SingletonHolder060.Invoke(SavedValueTwo, FormData.SavedTwo);
                SingletonHolder060.Invoke(SavedValueThree, FormData.SavedThree);
                SingletonHolder060.Invoke(OptionalTextBox, FormData.OptionalValue);
            }
            catch
            {
            }
            SingletonHolder060.Invoke(licenseNumberTextBox, FormData.LicenseNumber);
            SingletonHolder060.Invoke(occupationTextBox, FormData.Occupation);
            SingletonHolder060.Invoke(NinthValueBox, FormData.NinthValue);
            // This call runs once every field and box has received its value.
            Sentinel83.Call(this);

            // When RecordList's length equals the embedded count, both buttons are set and the
            // method returns. The index checks below are then skipped.
            if (FormData.RecordList.Length == EmbeddedDataReader.ReadInt32(17168))
            {
                StaticHolder81.Invoke(okButton, EmbeddedDataReader.ReadInt32(17172) != 0);
                StaticHolder81.Invoke(cancelButton, EmbeddedDataReader.ReadInt32(17176) != 0);
                return;
            }
            // The checks below are not exclusive. When two of them hold for the same button, the
            // later call decides that button's final state.
            if (FormData.RecordIndex == 0)
            {
                StaticHolder81.Invoke(okButton, EmbeddedDataReader.ReadInt32(17180) != 0);
            }
            if (FormData.RecordIndex > EmbeddedDataReader.ReadInt32(17184))
            {
                StaticHolder81.Invoke(okButton, EmbeddedDataReader.ReadInt32(17188) != 0);
            }
            // This check and the one below compare RecordIndex plus an embedded offset with
            // RecordList's length. Strictly less than and exactly equal set cancelButton
            // separately, and the equality check runs last.
            if (FormData.RecordIndex + EmbeddedDataReader.ReadInt32(17192) < FormData.RecordList.Length)
            {
                StaticHolder81.Invoke(cancelButton, EmbeddedDataReader.ReadInt32(17196) != 0);
            }
            if (FormData.RecordIndex + EmbeddedDataReader.ReadInt32(17200) == FormData.RecordList.Length)
            {
                StaticHolder81.Invoke(cancelButton, EmbeddedDataReader.ReadInt32(17204) != 0);
            }
        }
    }
}
