using System.Data;

namespace TelvoLio.QBVendor
{
    public partial class AddQBVendor : DevComponents.DotNetBar.OfficeForm
    {
        private void SaveButtonClick(object sender, System.EventArgs args) {
            Singletons.InstanceHolder1002.Invoke(Singletons.SlotHolder115.Invoke());
            string addressText = Singletons.InstanceHolder0802.Invoke(this.richTextBoxExAddress);
            char[] addressSeparators = new char[Singletons.IntConstants.GetIndex(752)];
            addressSeparators[Singletons.IntConstants.GetIndex(756)] = (char) Singletons.IntConstants.GetIndex(760);
            string[] addressLines = Singletons.SlotHolder101.Invoke(addressText, addressSeparators);
            string previewText = Singletons.InstanceHolder0802.Invoke(this.addressPreview);
            char[] previewSeparators = new char[Singletons.IntConstants.GetIndex(764)];
            previewSeparators[Singletons.IntConstants.GetIndex(768)] = (char) Singletons.IntConstants.GetIndex(772);
            string[] previewLines = Singletons.SlotHolder101.Invoke(previewText, previewSeparators);
            AddressParser parser = Singletons.InstanceHolder047.Invoke();
            AddressParseResult addressResult = Singletons.SingletonHolder87.Invoke(parser, Singletons.InstanceHolder0733.Invoke(Singletons.InstanceHolder0733.Invoke(Singletons.InstanceHolder0802.Invoke(this.richTextBoxExAddress), Singletons.StringResources.GetString(17108), Singletons.StringResources.GetString(17111)), Singletons.StringResources.GetString(1602), Singletons.StringResources.GetString(1196)));
            AddressParseResult previewResult = Singletons.SingletonHolder87.Invoke(parser, Singletons.InstanceHolder0733.Invoke(Singletons.InstanceHolder0733.Invoke(Singletons.InstanceHolder0802.Invoke(this.addressPreview), Singletons.StringResources.GetString(17108), Singletons.StringResources.GetString(17111)), Singletons.StringResources.GetString(1602), Singletons.StringResources.GetString(1196)));
            this.newqbVendor = Singletons.IntConstants.GetIndex(776) != 0;
            Singletons.InstanceHolder127.Invoke(this.qbVendorTable, Singletons.StringResources.GetString(16307));
            DataRow row = Singletons.SlotHolder133.Invoke(this.qbVendorTable);
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(16791), Singletons.InstanceHolder0802.Invoke(this.qbTextBoxVendorName));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17114), Singletons.InstanceHolder0802.Invoke(this.addressLine3TextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17135), Singletons.InstanceHolder0802.Invoke(this.addressLine2TextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17154), Singletons.InstanceHolder0802.Invoke(this.addressLine1TextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17181), Singletons.InstanceHolder0802.Invoke(this.countryTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17198), Singletons.InstanceHolder0802.Invoke(this.accountTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17213), Singletons.InstanceHolder0802.Invoke(this.taxIdTextBox));
            if (!Singletons.SlotHolder013.IsEmpty(Singletons.InstanceHolder0802.Invoke(this.creditLimitTextBox)))
                Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17240), Singletons.InstanceHolder0403.Invoke(Singletons.InstanceHolder0733.Invoke(Singletons.InstanceHolder0802.Invoke(this.creditLimitTextBox), Singletons.StringResources.GetString(17263), string.Empty)));
            else
                Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17240), Singletons.IntConstants.GetValue(780));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17266), Singletons.InstanceHolder0802.Invoke(this.currencyTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17289), Singletons.InstanceHolder0802.Invoke(this.stateTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17300), Singletons.InstanceHolder0802.Invoke(this.faxTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17307), Singletons.InstanceHolder0802.Invoke(this.cityTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17336), Singletons.InstanceHolder0802.Invoke(this.phoneTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17347), Singletons.InstanceHolder0802.Invoke(this.emailTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17352), Singletons.InstanceHolder0802.Invoke(this.nameTextBox));
            if (addressLines.Length != 0)
            {
                switch (addressLines.Length - Singletons.IntConstants.GetIndex(788))
                {
                    case 1:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17363), addressLines[Singletons.IntConstants.GetIndex(792)]);
                        break;
                    case 2:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17363), addressLines[Singletons.IntConstants.GetIndex(796)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17374), addressLines[Singletons.IntConstants.GetIndex(800)]);
                        break;
                    case 3:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17363), addressLines[Singletons.IntConstants.GetIndex(804)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17374), addressLines[Singletons.IntConstants.GetIndex(808)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17385), addressLines[Singletons.IntConstants.GetIndex(812)]);
                        break;
                    case 4:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17363), addressLines[Singletons.IntConstants.GetIndex(816)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17374), addressLines[Singletons.IntConstants.GetIndex(820)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17385), addressLines[Singletons.IntConstants.GetIndex(824)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17396), addressLines[Singletons.IntConstants.GetIndex(828)]);
                        break;
                    case 0:
                        break;
                    default:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17363), addressLines[Singletons.IntConstants.GetIndex(832)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17374), addressLines[Singletons.IntConstants.GetIndex(836)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17385), addressLines[Singletons.IntConstants.GetIndex(840)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17396), addressLines[Singletons.IntConstants.GetIndex(844)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17407), addressLines[Singletons.IntConstants.GetIndex(848)]);
                        break;
                }
                Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17418), !Singletons.SlotHolder013.IsEmpty(Singletons.InstanceHolder1102.Invoke(addressResult)) ? Singletons.InstanceHolder1102.Invoke(addressResult) : string.Empty);
                Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17427), !Singletons.SlotHolder013.IsEmpty(Singletons.SingletonHolder090.Invoke(addressResult)) ? Singletons.SingletonHolder090.Invoke(addressResult) : string.Empty);
                Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17438), !Singletons.SlotHolder013.IsEmpty(Singletons.InstanceHolder0163.Invoke(addressResult)) ? Singletons.InstanceHolder0163.Invoke(addressResult) : string.Empty);
            }
            if (previewLines.Length != 0)
            {
                switch (previewLines.Length - Singletons.IntConstants.GetIndex(852))
                {
                    case 1:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17459), previewLines[Singletons.IntConstants.GetIndex(856)]);
                        break;
                    case 2:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17459), previewLines[Singletons.IntConstants.GetIndex(860)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17486), previewLines[Singletons.IntConstants.GetIndex(864)]);
                        break;
                    case 3:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17459), previewLines[Singletons.IntConstants.GetIndex(868)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17486), previewLines[Singletons.IntConstants.GetIndex(872)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17513), previewLines[Singletons.IntConstants.GetIndex(876)]);
                        break;
                    case 4:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17459), previewLines[Singletons.IntConstants.GetIndex(880)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17486), previewLines[Singletons.IntConstants.GetIndex(884)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17513), previewLines[Singletons.IntConstants.GetIndex(888)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17540), previewLines[Singletons.IntConstants.GetIndex(892)]);
                        break;
                    case 0:
                        break;
                    default:
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17459), previewLines[Singletons.IntConstants.GetIndex(896)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17486), previewLines[Singletons.IntConstants.GetIndex(900)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17513), previewLines[Singletons.IntConstants.GetIndex(904)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17540), previewLines[Singletons.IntConstants.GetIndex(908)]);
                        Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17567), previewLines[Singletons.IntConstants.GetIndex(912)]);
                        break;
                }
                try
                {
                    Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17594), !Singletons.SlotHolder013.IsEmpty(Singletons.InstanceHolder1102.Invoke(previewResult)) ? Singletons.InstanceHolder1102.Invoke(previewResult) : string.Empty);
                    Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17619), !Singletons.SlotHolder013.IsEmpty(Singletons.SingletonHolder090.Invoke(previewResult)) ? Singletons.SingletonHolder090.Invoke(previewResult) : string.Empty);
                    Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17646), !Singletons.SlotHolder013.IsEmpty(Singletons.InstanceHolder0163.Invoke(previewResult)) ? Singletons.InstanceHolder0163.Invoke(previewResult) : string.Empty);
                }
                catch
                {
                }
            }
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17683), this.lastSearch);
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17694), Singletons.InstanceHolder0802.Invoke(this.openingBalanceTextBox));
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(17717), Singletons.IntConstants.GetIndex(916) != 0);
            this.qbVendorID = this.vendorRecord.Insert(row);
            Singletons.SingletonHolder23.Invoke(row, Singletons.StringResources.GetString(8811), this.qbVendorID);
            Singletons.InstanceHolder067.Invoke(this.secondaryConnection, row);
            Singletons.SingletonHolder056.Invoke(Singletons.InstanceHolder113.Invoke(this.qbVendorTable), row, Singletons.InstanceHolder0183.Invoke(Singletons.InstanceHolder113.Invoke(this.qbVendorTable)));
            Singletons.SingletonHolder1032.Invoke(this.qbVendorTable);
            Singletons.SingletonHolder130.Invoke(this.database, this.vendorId, this.qbVendorID, Singletons.InstanceHolder0802.Invoke(this.qbTextBoxVendorName));
            this.newqbVendor = Singletons.IntConstants.GetIndex(920) != 0;
            this.qbVendorAdded = Singletons.IntConstants.GetIndex(924) != 0;
            Singletons.SlotHolder074.Invoke(this);
        }
    }
}
