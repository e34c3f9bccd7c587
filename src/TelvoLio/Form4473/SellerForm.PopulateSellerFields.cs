/*
 * Copies stored values from two data tables into the controls of whichever wizard page is selected
 * in formWizard. The selected index is shifted by a constant, and four cases each fill one page's
 * text boxes, check boxes and combo boxes. Any other offset returns without touching a control.
 * Page 0 reads summaryTable, and the other three read sellerTable. Page 2 can write one value back
 * into sellerTable before reading it, and it also looks up matching rows in buyerStateComboBox's
 * own data. Cell reads go through small local functions, so each control assignment is a row key,
 * a column key and a conversion.
 */
using System.Data;

namespace TelvoLio.Form4473
{
    public partial class SellerForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Each case ends with return, so exactly one page's controls are filled per call. Controls
        /// on other pages keep whatever they held before.
        /// </summary>
        private void PopulateSellerFields()
        {
            // Looks up one summaryTable cell. rowKey is passed through IntConstants to get a row
            // position, and columnKey through StringResources to get a column name, so neither
            // argument is itself the position or the name.
            object SummaryCell(int rowKey, int columnKey) =>
                Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(summaryTable), Helpers.IntConstants.Get(rowKey)), Helpers.StringResources.GetString(columnKey));
            // Converts the looked-up cell to display text with FieldAccessor.ToText, so callers
            // never handle the raw object.
            string SummaryText(int rowKey, int columnKey) => Helpers.FieldAccessor.ToText(SummaryCell(rowKey, columnKey));
            // Picks the constant for trueKey when ValueValidator.ToBool reports the cell as true,
            // and the constant for falseKey otherwise. The result is true only when the picked
            // constant is nonzero. For SummaryFlag(28192, 29847, 28200, 28196), a true cell leads
            // to IntConstants.Get(28200) being tested against zero. Whether a box ends up checked
            // therefore depends on IntConstants as well as on the data.
            bool SummaryFlag(int rowKey, int columnKey, int trueKey, int falseKey) =>
                (Helpers.ValueValidator.ToBool(SummaryCell(rowKey, columnKey)) ? Helpers.IntConstants.Get(trueKey) : Helpers.IntConstants.Get(falseKey)) != 0;
            // Same lookup as SummaryCell but against sellerTable. Every seller field passes its
            // own row key, so fields may come from different rows.
            object SellerCell(int rowKey, int columnKey) =>
                Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(rowKey)), Helpers.StringResources.GetString(columnKey));
            string SellerText(int rowKey, int columnKey) => Helpers.FieldAccessor.ToText(SellerCell(rowKey, columnKey));
            // Yields resource string 11538 only when the cell's text equals that string. Any other
            // text, including any non-empty value, becomes an empty string in the target box.
            string SellerTextOrBlank(int rowKey, int columnKey) =>
                Helpers.StringEquality.Equals(SellerText(rowKey, columnKey), Helpers.StringResources.GetString(11538)) ? Helpers.StringResources.GetString(11538) : string.Empty;

            // Only case 2 assigns this. It holds the buyerStateComboBox data rows whose filter
            // column matches the seller's stored value.
            DataRow[] stateRows;
            // The wizard's current page decides which group of controls is refreshed.
            int pageIndex = Helpers.IndexResolver.GetSelectedIndex(formWizard);
            // With K standing for IntConstants.Get(28164), a selected index of K runs case 0 and K
            // + 3 runs case 3. Indexes below K give a negative offset and fall to default, as do
            // indexes above K + 3.
            switch (pageIndex - Helpers.IntConstants.Get(28164))
            {
                // Pages outside the four handled offsets are left untouched.
                default:
                    return;
                case 0:
                    Helpers.TextSetter.SetText(summaryDateTextBox, SummaryText(28168, 29549));
                    Helpers.TextSetter.SetText(summaryTotalTextBox, SummaryText(28172, 29566));
                    Helpers.TextSetter.SetText(summaryAmountTextBox, SummaryText(28176, 29631));
                    DevComponents.DotNetBar.Controls.TextBoxX firearmCountBox = summaryFirearmCountTextBox;
                    // The 29673 cell is parsed as a DateTime and then formatted with the pattern
                    // from resource 17755. The same pattern is used for nameText below, so both
                    // boxes show dates the same way.
                    System.DateTime date = Helpers.DateParser.Parse(SummaryCell(28180, 29673));
                    // date is a local because StringFormatter.Format takes it by ref, which needs
                    // a variable rather than a call result.
                    Helpers.TextSetter.SetText(firearmCountBox, Helpers.StringFormatter.Format(ref date, Helpers.StringResources.GetString(17755)));
                    Helpers.TextSetter.SetText(summaryReferenceTextBox, SummaryText(28184, 29715));
                    Helpers.TextSetter.SetText(summaryNotesTextBox, SummaryText(28188, 20472));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckL, SummaryFlag(28192, 29847, 28200, 28196));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckK, SummaryFlag(28204, 29847, 28212, 28208));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckJ, SummaryFlag(28216, 29862, 28224, 28220));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckI, SummaryFlag(28228, 29862, 28236, 28232));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckH, SummaryFlag(28240, 29877, 28248, 28244));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckG, SummaryFlag(28252, 29877, 28260, 28256));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckF, SummaryFlag(28264, 29892, 28272, 28268));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckE, SummaryFlag(28276, 29892, 28284, 28280));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckD, SummaryFlag(28288, 29907, 28296, 28292));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckC, SummaryFlag(28300, 29907, 28308, 28304));
                    Helpers.TextSetter.SetText(summaryLicenseTextBox, SummaryText(28312, 29922));
                    DevComponents.DotNetBar.Controls.TextBoxX nameBox = summaryNameTextBox;
                    string nameText;
                    // If BoolCheck.IsTrue accepts the 29935 text, the box is emptied. Otherwise
                    // the text from the same column is read again through row key 28320 and parsed
                    // as a date. Both reads must agree on the column for the parse to act on the
                    // value that was just checked.
                    if (!Helpers.BoolCheck.IsTrue(SummaryText(28316, 29935)))
                    {
                        // This overwrites the date left over from the firearm-count step. That
                        // earlier box has already been set, so it is not affected.
                        date = Helpers.DateFormatter.Parse(SummaryText(28320, 29935));
                        nameText = Helpers.StringFormatter.Format(ref date, Helpers.StringResources.GetString(17755));
                    }
                    else
                    {
                        nameText = string.Empty;
                    }
                    Helpers.TextSetter.SetText(nameBox, nameText);
                    Helpers.TextSetter.SetText(summaryTotalTextBox2, SummaryText(28324, 29946));
                    // B and A share column 29961, in the same paired pattern as the boxes above.
                    Helpers.ControlEnabler2.SetChecked(summaryCheckB, SummaryFlag(28328, 29961, 28336, 28332));
                    Helpers.ControlEnabler2.SetChecked(summaryCheckA, SummaryFlag(28340, 29961, 28348, 28344));
                    // Unlike the paired summary boxes, each question box reads its own column key,
                    // from 29976 through 30028.
                    Helpers.ControlEnabler2.SetChecked(questionCheckA, SummaryFlag(28352, 29976, 28360, 28356));
                    Helpers.ControlEnabler2.SetChecked(questionCheckB, SummaryFlag(28364, 29981, 28372, 28368));
                    Helpers.ControlEnabler2.SetChecked(questionCheckC, SummaryFlag(28376, 29986, 28384, 28380));
                    Helpers.ControlEnabler2.SetChecked(questionCheckD, SummaryFlag(28388, 29991, 28396, 28392));
                    Helpers.ControlEnabler2.SetChecked(questionCheckE, SummaryFlag(28400, 29996, 28408, 28404));
                    Helpers.ControlEnabler2.SetChecked(questionCheckF, SummaryFlag(28412, 30001, 28420, 28416));
                    Helpers.ControlEnabler2.SetChecked(questionCheckG, SummaryFlag(28424, 30006, 28432, 28428));
                    Helpers.ControlEnabler2.SetChecked(questionCheckH, SummaryFlag(28436, 30011, 28444, 28440));
                    Helpers.ControlEnabler2.SetChecked(questionCheckI, SummaryFlag(28448, 30016, 28456, 28452));
                    Helpers.ControlEnabler2.SetChecked(questionCheckJ, SummaryFlag(28460, 30021, 28468, 28464));
                    Helpers.ControlEnabler2.SetChecked(questionCheckK, SummaryFlag(28472, 30028, 28480, 28476));
                    return;
                case 1:
                    // The first group of seller fields uses SellerText, so the stored text is
                    // shown unchanged.
                    Helpers.TextSetter.SetText(_1_Last_name, SellerText(28484, 11097));
                    Helpers.TextSetter.SetText(firstNameBox, SellerText(28488, 11143));
                    Helpers.TextSetter.SetText(sellerReferenceCityTextBox, SellerText(28492, 11185));
                    Helpers.TextSetter.SetText(firearmNotesTextBox, SellerText(28496, 11170));
                    Helpers.TextSetter.SetText(sellerReferenceAddressTextBox, SellerText(28500, 11248));
                    Helpers.TextSetter.SetText(sellerReferenceTextBox, SellerText(28504, 11214));
                    Helpers.TextSetter.SetText(sellerPreviousZipTextBox, SellerText(28508, 11229));
                    Helpers.TextSetter.SetText(sellerPreviousStateTextBox, SellerText(28512, 11305));
                    Helpers.TextSetter.SetText(sellerReferencePhoneTextBox, SellerText(28516, 11322));
                    Helpers.TextSetter.SetText(sellerPreviousCityTextBox, SellerText(28520, 11380));
                    Helpers.TextSetter.SetText(sellerSsnTextBox, SellerText(28524, 11343));
                    Helpers.TextSetter.SetText(sellerEmployerZipTextBox, SellerText(28528, 11421));
                    Helpers.TextSetter.SetText(sellerPreviousAddressTextBox, SellerText(28532, 11446));
                    Helpers.TextSetter.SetText(sellerEmployerStateTextBox, SellerText(28536, 11471));
                    // From here most seller fields go through SellerTextOrBlank. These boxes show
                    // either resource string 11538 or nothing, never the cell's other text.
                    Helpers.TextSetter.SetText(sellerSecondaryPhoneTextBox, SellerTextOrBlank(28540, 11509));
                    Helpers.TextSetter.SetText(sellerPrimaryPhoneTextBox, SellerTextOrBlank(28544, 25360));
                    Helpers.TextSetter.SetText(sellerEmployerCityTextBox, SellerText(28548, 11579));
                    Helpers.TextSetter.SetText(sellerEmployerAddressTextBox, SellerText(28552, 11544));
                    Helpers.TextSetter.SetText(sellerEmployerTextBox, SellerText(28556, 11618));
                    Helpers.TextSetter.SetText(sellerOccupationTextBox, SellerText(28560, 11655));
                    Helpers.TextSetter.SetText(sellerIdExpiryTextBox, SellerText(28564, 11706));
                    Helpers.TextSetter.SetText(sellerPreviousNameTextBox, SellerTextOrBlank(28568, 11789));
                    Helpers.TextSetter.SetText(sellerMaidenNameTextBox, SellerTextOrBlank(28572, 11818));
                    Helpers.TextSetter.SetText(sellerBirthCountryTextBox, SellerTextOrBlank(28576, 11853));
                    Helpers.TextSetter.SetText(sellerBirthPlaceTextBox, SellerTextOrBlank(28580, 11965));
                    Helpers.TextSetter.SetText(sellerMobileTextBox, SellerTextOrBlank(28584, 12234));
                    Helpers.TextSetter.SetText(sellerBirthStateTextBox, SellerTextOrBlank(28588, 11936));
                    Helpers.TextSetter.SetText(sellerWorkPhoneTextBox, SellerTextOrBlank(28592, 12133));
                    Helpers.TextSetter.SetText(sellerIdNumberTextBox, SellerTextOrBlank(28596, 12274));
                    Helpers.TextSetter.SetText(sellerTitleTextBox, SellerTextOrBlank(28600, 66475));
                    Helpers.TextSetter.SetText(sellerAliasTextBox, SellerTextOrBlank(28604, 12304));
                    Helpers.TextSetter.SetText(sellerContactTextBox, SellerTextOrBlank(28608, 66492));
                    Helpers.TextSetter.SetText(sellerCitizenshipTextBox, SellerTextOrBlank(28612, 12334));
                    Helpers.TextSetter.SetText(sellerCountyTextBox, SellerTextOrBlank(28616, 66509));
                    Helpers.TextSetter.SetText(sellerSexTextBox, SellerTextOrBlank(28620, 12364));
                    Helpers.TextSetter.SetText(sellerExpirationTextBox, SellerTextOrBlank(28624, 66526));
                    Helpers.TextSetter.SetText(sellerRaceTextBox, SellerTextOrBlank(28628, 12394));
                    Helpers.TextSetter.SetText(sellerDealerNumberTextBox, SellerTextOrBlank(28632, 66543));
                    Helpers.TextSetter.SetText(sellerHairColorTextBox, SellerTextOrBlank(28636, 12424));
                    Helpers.TextSetter.SetText(sellerTaxIdTextBox, SellerTextOrBlank(28640, 66560));
                    Helpers.TextSetter.SetText(sellerEyeColorTextBox, SellerTextOrBlank(28644, 12454));
                    Helpers.TextSetter.SetText(sellerEmailTextBox, SellerTextOrBlank(28648, 66577));
                    Helpers.TextSetter.SetText(sellerWeightTextBox, SellerTextOrBlank(28652, 12484));
                    Helpers.TextSetter.SetText(sellerFaxTextBox, SellerTextOrBlank(28656, 66594));
                    Helpers.TextSetter.SetText(sellerIdIssuerTextBox, SellerTextOrBlank(28660, 12514));
                    Helpers.TextSetter.SetText(sellerSignatureTextBox, SellerTextOrBlank(28664, 66611));
                    Helpers.TextSetter.SetText(sellerHeightTextBox, SellerTextOrBlank(28668, 12544));
                    Helpers.TextSetter.SetText(sellerPhoneTextBox, SellerTextOrBlank(28672, 66628));
                    Helpers.TextSetter.SetText(sellerBirthDateTextBox, SellerTextOrBlank(28676, 12574));
                    Helpers.TextSetter.SetText(sellerZipTextBox, SellerTextOrBlank(28680, 66645));
                    Helpers.TextSetter.SetText(sellerSuffixTextBox, SellerTextOrBlank(28684, 12604));
                    Helpers.TextSetter.SetText(sellerStateTextBox, SellerTextOrBlank(28688, 66662));
                    // The 66662 column, already shown in sellerStateTextBox, is read again through
                    // row key 28692 and compared with resource 11538. That one comparison decides
                    // three boxes together: checkSearchTextBox, sellerCityTextBox and
                    // sellerMiddleNameTextBox.
                    if (Helpers.StringEquality.Equals(SellerText(28692, 66662), Helpers.StringResources.GetString(11538)))
                    {
                        // On a match, checkSearchTextBox shows the resource string, and city and
                        // middle name are cleared instead of being read.
                        Helpers.TextSetter.SetText(checkSearchTextBox, Helpers.StringResources.GetString(11538));
                        Helpers.TextSetter.SetText(sellerCityTextBox, string.Empty);
                        Helpers.TextSetter.SetText(sellerMiddleNameTextBox, string.Empty);
                    }
                    else
                    {
                        // Without a match, checkSearchTextBox is cleared, and middle name and city
                        // are filled through SellerTextOrBlank from their own columns.
                        Helpers.TextSetter.SetText(checkSearchTextBox, string.Empty);
                        Helpers.TextSetter.SetText(sellerMiddleNameTextBox, SellerTextOrBlank(28696, 12623));
                        Helpers.TextSetter.SetText(sellerCityTextBox, SellerTextOrBlank(28700, 12645));
                    }
                    // The fields after the branch are set the same way whichever branch ran.
                    Helpers.TextSetter.SetText(sellerNotesTextBox, SellerTextOrBlank(28704, 12807));
                    Helpers.TextSetter.SetText(sellerSignatureDateTextBox, SellerTextOrBlank(28708, 12661));
                    Helpers.TextSetter.SetText(sellerAddressTextBox, SellerText(28712, 12726));
                    Helpers.TextSetter.SetText(sellerLicenseTextBox, SellerText(28716, 12868));
                    return;
                case 2:
                    // When BoolCheck.IsTrue accepts the 66679 text, the constant for 28728 is
                    // passed to CellWriter.Add for that column on the row picked by 28724. This
                    // happens before the same column is read for the state filter and for
                    // checkReferenceTextBox. If both row keys resolve to the same row, those later
                    // reads see the written value.
                    if (Helpers.BoolCheck.IsTrue(SellerText(28720, 66679)))
                    {
                        Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(sellerTable), Helpers.IntConstants.Get(28724)), Helpers.StringResources.GetString(66679), (object)Helpers.IntConstants.Get(28728));
                    }
                    // RowFilterBuilder combines the column name from resource 66704 with the
                    // seller's 66679 text. DataRowsReader.Select then applies that filter to the
                    // combo box's ComboDataDT, so stateRows can be empty when nothing matches.
                    stateRows = Helpers.DataRowsReader.Select(buyerStateComboBox.ComboDataDT, Helpers.RowFilterBuilder.Build(Helpers.StringResources.GetString(66704), SellerText(28732, 66679)));
                    // The enabled state of both combo boxes is set here and again after all text
                    // assignments. The later pair, from constants 28824 and 28828, is the state
                    // the page is left in.
                    Helpers.ComboEnabler.SetEnabled(buyerStateComboBox, Helpers.IntConstants.Get(28736) != 0);
                    Helpers.ComboEnabler.SetEnabled(baseComboBox, Helpers.IntConstants.Get(28740) != 0);
                    Helpers.TextSetter.SetText(buyerAddressTextBox, SellerText(28744, 12875));
                    Helpers.TextSetter.SetText(buyerLicenseTextBox, SellerText(28748, 12930));
                    Helpers.TextSetter.SetText(buyerNameTextBox, SellerText(28752, 12987));
                    // The length check keeps an empty match from indexing the array. With at least
                    // one match, the row chosen by constant 28756 provides its 33516 column as the
                    // combo text.
                    Helpers.TextSetter.SetText(buyerStateComboBox, stateRows.Length != 0 ? Helpers.FieldAccessor.ToText(Helpers.RowAccessor2.GetValue(stateRows[Helpers.IntConstants.Get(28756)], Helpers.StringResources.GetString(33516))) : string.Empty);
                    Helpers.TextSetter.SetText(buyerCityTextBox, SellerText(28760, 13054));
                    // This reads the 66679 column after the possible CellWriter.Add call above, so
                    // it reflects that write when the rows coincide.
                    Helpers.TextSetter.SetText(checkReferenceTextBox, SellerText(28764, 66679));
                    Helpers.TextSetter.SetText(buyerIdTypeComboBox, SellerText(28768, 13232));
                    Helpers.TextSetter.SetText(baseComboBox, SellerText(28772, 13307));
                    Helpers.TextSetter.SetText(addressBox2, SellerText(28776, 13392));
                    Helpers.TextSetter.SetText(birthMonthBox, SellerText(28780, 13481));
                    Helpers.TextSetter.SetText(birthDayBox, SellerText(28784, 13600));
                    Helpers.TextSetter.SetText(stateCombo, SellerText(28788, 13715));
                    Helpers.TextSetter.SetText(buyerIdIssuerTextBox, SellerText(28792, 13832));
                    Helpers.TextSetter.SetText(buyerIdNumberTextBox, SellerText(28796, 13889));
                    Helpers.TextSetter.SetText(birthDateBox, SellerText(28800, 13956));
                    Helpers.TextSetter.SetText(buyerNameBox, SellerText(28804, 14110));
                    Helpers.TextSetter.SetText(buyerBirthDateTextBox, SellerText(28808, 14043));
                    Helpers.TextSetter.SetText(checkAmountTextBox, SellerText(28812, 13963));
                    Helpers.TextSetter.SetText(addressBox, SellerText(28816, 14004));
                    Helpers.TextSetter.SetText(buyerEmailTextBox, SellerText(28820, 14145));
                    // The enabled state is applied again after the texts have been set, overriding
                    // the values set before them.
                    Helpers.ComboEnabler.SetEnabled(buyerStateComboBox, Helpers.IntConstants.Get(28824) != 0);
                    Helpers.ComboEnabler.SetEnabled(baseComboBox, Helpers.IntConstants.Get(28828) != 0);
                    return;
                case 3:
                    // The last handled page fills its boxes straight from sellerTable text, with
                    // no blanking or date formatting.
                    Helpers.TextSetter.SetText(ageBox, SellerText(28832, 14377));
                    Helpers.TextSetter.SetText(firearmImporterTextBox, SellerText(28836, 14502));
                    Helpers.TextSetter.SetText(NoteBox, SellerText(28840, 14436));
                    Helpers.TextSetter.SetText(StatusBox, SellerText(28844, 66725));
                    Helpers.TextSetter.SetText(NameBox, SellerText(28848, 14453));
                    Helpers.TextSetter.SetText(firearmDescriptionBox, SellerText(28852, 66740));
                    Helpers.TextSetter.SetText(checkFilterTextBox, SellerText(28856, 14495));
                    Helpers.TextSetter.SetText(addressTextBox, SellerText(28860, 14650));
                    // sellerComboBox is set through ListBinder.SelectValue with the stored text
                    // rather than through TextSetter, so the text is matched against the list's
                    // values instead of being typed in as display text.
                    Helpers.ListBinder.SelectValue(sellerComboBox, SellerText(28864, 24966));
                    Helpers.TextSetter.SetText(descriptionBox, SellerText(28868, 14778));
                    return;
            }
        }
    }
}
