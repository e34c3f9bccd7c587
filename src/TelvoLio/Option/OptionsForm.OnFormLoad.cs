/*
 * Fills the options form when it loads. It prepares the database connection, reads several tables,
 * and pushes their values into the form's controls. Some stored cells hold several values in one
 * string; these are split on a single separator character and taken apart by position. Most
 * settings come from a table returned by SelfHolder110, and are read only when that table passes a
 * size check. Finally, the tab shown in mainTabControl is chosen by comparing selectedFolder with
 * a fixed list of names.
 */
namespace TelvoLio.Option
{
    using DevComponents.DotNetBar;
    using Singletons;
    using System;
    using System.Data;

    public partial class OptionsForm : OfficeForm
    {
        /// <summary>
        /// Reads one cell in three steps: InstanceHolder713 gets something from the table,
        /// InstanceHolder044 narrows it by the row index, and SingletonHolder0132 narrows that by
        /// the column name. The load handler uses this for every cell read. The row is an index, so
        /// callers pass a flag-derived position rather than a key.
        /// </summary>
        private static object CellValue(DataTable table, int row, string column)
        {
            return SingletonHolder0132.Invoke(InstanceHolder044.Invoke(InstanceHolder713.Invoke(table), row), column);
        }

        /// <summary>
        /// Handles the form's load event. The steps run in a fixed order because later controls
        /// read values that earlier steps placed into other controls.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Runs first so that every later call receiving dbConnection comes after StartupHolder
            // has been given the connection.
            StartupHolder.Invoke(this.dbConnection);
            // Keeps the result in the auctionTable field, then gives it to both category combo
            // boxes. Each combo gets its own flag in the following call.
            auctionTable = SingletonHolder141.Invoke(this.dbConnection, StringResources.GetString(196269), IntConstants.GetFlag(33024), IntConstants.GetFlag(33028), "", "", "", IntConstants.GetFlag(33032) != 0);
            InstanceHolder912.Invoke(categoryCombo, auctionTable);
            InstanceHolder0952.Invoke(categoryCombo, IntConstants.GetFlag(33036));
            InstanceHolder912.Invoke(categoryComboBox2, auctionTable);
            InstanceHolder0952.Invoke(categoryComboBox2, IntConstants.GetFlag(33040));
            // All three tables come from the same SingletonHolder0525 query helper, each with a
            // different resource string. A column of the same name is read from each table below.
            DataTable numberTable = SingletonHolder0525.Invoke(this.dbConnection, StringResources.GetString(196386));
            DataTable detailsTable = SingletonHolder0525.Invoke(this.dbConnection, StringResources.GetString(196399));
            DataTable fflTable = SingletonHolder0525.Invoke(this.dbConnection, StringResources.GetString(196414));

            string details = StaticHolder013.Invoke(CellValue(detailsTable, IntConstants.GetFlag(33044), StringResources.GetString(46821)));
            // Builds a one-slot-style separator array whose length and single filled position both
            // come from flags. The split below then breaks the stored details string into the
            // positional parts used for the text boxes further down.
            char[] detailSeparators = new char[IntConstants.GetFlag(33048)];
            detailSeparators[IntConstants.GetFlag(33052)] = (char)IntConstants.GetFlag(33056);
            string[] detailParts = InstanceHolder634.Invoke(details, detailSeparators);

            InstanceHolder0902.Invoke(numberTextBox, StaticHolder013.Invoke(CellValue(numberTable, IntConstants.GetFlag(33060), StringResources.GetString(46821))));
            // Unlike the other text boxes, this value comes straight from InstanceHolder804 with
            // the connection and two strings, not from a table cell. The same helper fills
            // complexLeftBox and nfaStartBox later with an empty second string.
            InstanceHolder0902.Invoke(codeTextBox, InstanceHolder804.Invoke(this.dbConnection, StringResources.GetString(196433), StringResources.GetString(4813), IntConstants.GetFlag(33064) != 0));

            string fflValues = StaticHolder013.Invoke(CellValue(fflTable, IntConstants.GetFlag(33068), StringResources.GetString(46821)));
            // Same split pattern as the details string, with its own flag-derived separator, so
            // each part can feed one check box.
            char[] fflSeparators = new char[IntConstants.GetFlag(33072)];
            fflSeparators[IntConstants.GetFlag(33076)] = (char)IntConstants.GetFlag(33080);
            string[] fflParts = InstanceHolder634.Invoke(fflValues, fflSeparators);

            // Each of these text boxes takes one part of the split details string, chosen by a
            // flag-derived index. The part order in the stored string must match these indexes.
            InstanceHolder0902.Invoke(codeTextBox2, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33084)]));
            InstanceHolder0902.Invoke(addressTextBox, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33088)]));
            InstanceHolder0902.Invoke(emailTextBox, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33092)]));
            InstanceHolder0902.Invoke(cityTextBox2, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33096)]));
            InstanceHolder0902.Invoke(addressTextBox2, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33100)]));
            InstanceHolder0902.Invoke(cityTextBox, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33104)]));
            InstanceHolder0902.Invoke(auctionCodeBox, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33108)]));
            InstanceHolder0902.Invoke(auctionNameBox, StaticHolder013.Invoke(detailParts[IntConstants.GetFlag(33112)]));

            // Each check box state is built as (match ? 1 : 0) > threshold. For example, with a
            // threshold of 0, a match gives 1 > 0, which is true, and no match gives 0 > 0, which
            // is false. Every line uses its own part index, comparison string and threshold.
            InstanceHolder853.Invoke(fflLogCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33116)]), StringResources.GetString(196452)) ? 1 : 0) > IntConstants.GetFlag(33120));
            InstanceHolder853.Invoke(fflSaveCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33124)]), StringResources.GetString(196465)) ? 1 : 0) > IntConstants.GetFlag(33128));
            InstanceHolder853.Invoke(fflPrintCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33132)]), StringResources.GetString(196478)) ? 1 : 0) > IntConstants.GetFlag(33136));
            InstanceHolder853.Invoke(fflShowCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33140)]), StringResources.GetString(196493)) ? 1 : 0) > IntConstants.GetFlag(33144));
            InstanceHolder853.Invoke(fflAutoFillCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33148)]), StringResources.GetString(196512)) ? 1 : 0) > IntConstants.GetFlag(33152));
            InstanceHolder853.Invoke(fflValidateCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33156)]), StringResources.GetString(196529)) ? 1 : 0) > IntConstants.GetFlag(33160));
            InstanceHolder853.Invoke(fflRequiredCheck, (InstanceHolder10.Call(StaticHolder013.Invoke(fflParts[IntConstants.GetFlag(33164)]), StringResources.GetString(196542)) ? 1 : 0) > IntConstants.GetFlag(33168));

            // Order matters here: auctionSwitchBoxOne is fed from a value read off
            // auctionSwitchBoxTwo, and that read happens only after auctionSwitchBoxTwo has
            // received the SelfHolder126 result.
            SingletonHolder0705.Invoke(auctionSwitchBoxTwo, SelfHolder126.Call());
            InstanceHolder0144.Invoke(auctionSwitchBoxOne, SingletonHolder0684.Invoke(auctionSwitchBoxTwo));
            // SingletonHolder0624 is called with the form both here and again after the text boxes
            // near the end of the handler.
            SingletonHolder0624.Call(this);
            LoadChosenList();
            SingletonHolder1125.Call(SingletonHolder082.Invoke(this.dbConnection));

            // The settings block runs only when a size value of SelfHolder110's table reaches a
            // flag threshold; otherwise only isLoaded is set. SelfHolder110 is called again for
            // each cell read rather than being held in a local.
            if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Call())) >= IntConstants.GetFlag(33172))
            {
                pageIndex = InstanceHolder0132.Call(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33176), StringResources.GetString(140519)));
                InstanceHolder0902.Invoke(passwordBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33180), StringResources.GetString(8336))));
                InstanceHolder0902.Invoke(printOffsetBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33184), StringResources.GetString(11660))));
                InstanceHolder0902.Invoke(fifthValueTextBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33188), StringResources.GetString(11645))));
                InstanceHolder0902.Invoke(databaseTextBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33192), StringResources.GetString(11692))));
                InstanceHolder0902.Invoke(passwordTextBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33196), StringResources.GetString(11701))));
                InstanceHolder0902.Invoke(printFooterBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33200), StringResources.GetString(11712))));
                // The nested check reads printFooterBox, which was filled just above. It must stay
                // after that line, or it would read the control's earlier content.
                if (InstanceHolder0914.Call())
                {
                    if (Garnet.Invoke(FormNameReader.Invoke(printFooterBox)) > IntConstants.GetFlag(33204))
                    {
                        // Holder015 gets the footer text plus two flags, and the result goes to
                        // auctionTypeCombo. This runs only when Garnet's result for the footer
                        // text exceeds a flag.
                        InstanceHolder704.Invoke(auctionTypeCombo, Holder015.Invoke(FormNameReader.Invoke(printFooterBox), IntConstants.GetFlag(33208), IntConstants.GetFlag(33212)));
                        DowneHolder.Invoke(auctionTypeCombo);
                    }
                }
                InstanceHolder0902.Invoke(printDpiBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33216), StringResources.GetString(50675))));
                InstanceHolder0902.Invoke(printHeightBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33220), StringResources.GetString(50686))));
                InstanceHolder0902.Invoke(firstValueTextBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33224), StringResources.GetString(11928))));
                InstanceHolder0902.Invoke(nfaNumberBox, StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33228), StringResources.GetString(50715))));

                string logMode = StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33232), StringResources.GetString(123707)));
                // Three known log modes each set the log, footer and header check boxes from their
                // own trio of flags. A mode matching none of the three strings leaves all three
                // boxes unchanged.
                if (InstanceHolder10.Call(logMode, StringResources.GetString(4756)))
                {
                    InstanceHolder853.Invoke(logCheckBox, IntConstants.GetFlag(33236) != 0);
                    InstanceHolder853.Invoke(footerCheckBox, IntConstants.GetFlag(33240) != 0);
                    InstanceHolder853.Invoke(headerCheckBox, IntConstants.GetFlag(33244) != 0);
                }
                else if (InstanceHolder10.Call(logMode, StringResources.GetString(121267)))
                {
                    InstanceHolder853.Invoke(logCheckBox, IntConstants.GetFlag(33248) != 0);
                    InstanceHolder853.Invoke(footerCheckBox, IntConstants.GetFlag(33252) != 0);
                    InstanceHolder853.Invoke(headerCheckBox, IntConstants.GetFlag(33256) != 0);
                }
                else if (InstanceHolder10.Call(logMode, StringResources.GetString(121273)))
                {
                    InstanceHolder853.Invoke(logCheckBox, IntConstants.GetFlag(33260) != 0);
                    InstanceHolder853.Invoke(footerCheckBox, IntConstants.GetFlag(33264) != 0);
                    InstanceHolder853.Invoke(headerCheckBox, IntConstants.GetFlag(33268) != 0);
                }

                // Both branches set the same two check boxes, so these boxes always receive a
                // value in this block, unlike the log-mode boxes above.
                if (InstanceHolder10.Call(StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33272), StringResources.GetString(11050))), StringResources.GetString(4756)))
                {
                    InstanceHolder853.Invoke(autoSaveCheckBox, IntConstants.GetFlag(33276) != 0);
                    InstanceHolder853.Invoke(nfaRemoteCheck, IntConstants.GetFlag(33280) != 0);
                }
                else
                {
                    InstanceHolder853.Invoke(autoSaveCheckBox, IntConstants.GetFlag(33284) != 0);
                    InstanceHolder853.Invoke(nfaRemoteCheck, IntConstants.GetFlag(33288) != 0);
                }

                // This reads the same column and compares with the same string as the
                // auctionSettings line below, and that column also filled passwordTextBox earlier.
                // Here the two controls are set only on a match; auctionSettings is set on every
                // pass.
                if (InstanceHolder10.Call(StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33292), StringResources.GetString(11701))), StringResources.GetString(50729)))
                {
                    SingletonHolder123.Invoke(thirdTabLabel, IntConstants.GetFlag(33296) != 0);
                    SingletonHolder123.Invoke(autoSaveSwitch, IntConstants.GetFlag(33300) != 0);
                }

                // This reads the same column as firstValueTextBox above, then splits it on its own
                // flag-derived separator.
                string sequence = StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33304), StringResources.GetString(11928)));
                char[] sequenceSeparators = new char[IntConstants.GetFlag(33308)];
                sequenceSeparators[IntConstants.GetFlag(33312)] = (char)IntConstants.GetFlag(33316);
                string[] sequenceParts = InstanceHolder634.Invoke(sequence, sequenceSeparators);
                // The length check keeps an empty split result from being indexed;
                // SingletonHolder0412 then receives the (match ? 1 : 0) > threshold result for one
                // part.
                if (sequenceParts.Length != 0)
                {
                    SingletonHolder0412.Call((InstanceHolder10.Call(sequenceParts[IntConstants.GetFlag(33320)], StringResources.GetString(4779)) ? 1 : 0) > IntConstants.GetFlag(33324));
                }

                // Each branch sets the same two controls with different flags, so their state
                // depends only on StateHolder's result.
                if (StateHolder.Call())
                {
                    SingletonHolder123.Invoke(switchButtonStateWait, IntConstants.GetFlag(33328) != 0);
                    SingletonHolder123.Invoke(sequenceHintLabel, IntConstants.GetFlag(33332) != 0);
                }
                else
                {
                    SingletonHolder123.Invoke(switchButtonStateWait, IntConstants.GetFlag(33336) != 0);
                    SingletonHolder123.Invoke(sequenceHintLabel, IntConstants.GetFlag(33340) != 0);
                }

                // Unlike the rest of this block, this line uses equality rather than > for its
                // comparison. Whether a match enables auctionSettings depends on whether the flag
                // equals 1 or 0.
                SingletonHolder123.Invoke(auctionSettings, (InstanceHolder10.Call(StaticHolder013.Invoke(CellValue(SelfHolder110.Call(), IntConstants.GetFlag(33344), StringResources.GetString(11701))), StringResources.GetString(50729)) ? 1 : 0) == IntConstants.GetFlag(33348));
            }
            else
            {
                // When the size check fails, no settings are read and the fields set in the other
                // branch, such as pageIndex, keep their prior values.
                isLoaded = IntConstants.GetFlag(33352) != 0;
            }

            // Everything from here runs whichever branch was taken above.
            LayoutRadioButtons();
            // Passes a handler that wraps SaveTransferReceipt to StaticHolder016 together with
            // printEnableSwitch.
            StaticHolder016.Invoke(printEnableSwitch, new EventHandler(SaveTransferReceipt));
            InstanceHolder0016.Invoke(manufacturerTab, SelfHolder107.Call());
            InstanceHolder0902.Invoke(complexLeftBox, InstanceHolder804.Invoke(this.dbConnection, StringResources.GetString(196559), string.Empty, IntConstants.GetFlag(33356) != 0));
            SingletonHolder0624.Call(this);
            InstanceHolder0902.Invoke(nfaStartBox, InstanceHolder804.Invoke(this.dbConnection, StringResources.GetString(196590), string.Empty, IntConstants.GetFlag(33360) != 0));
            LayoutLabelAndSwitch();

            // Each name is tested in order and the first match picks the tab flag; any other
            // value, including one matching none, falls to the final default. Every path calls
            // SingletonHolder0346 once with mainTabControl.
            string folder = selectedFolder;
            if (InstanceHolder10.Call(folder, StringResources.GetString(196627)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33380));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196664)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33384));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196699)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33388));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196734)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33392));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196767)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33396));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196818)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33400));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196865)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33404));
            }
            else if (InstanceHolder10.Call(folder, StringResources.GetString(196896)))
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33408));
            }
            else
            {
                SingletonHolder0346.Invoke(mainTabControl, IntConstants.GetFlag(33412));
            }
        }
    }
}
