/*
 * Event handlers and a display method for the transaction part of the options form. Two handlers
 * rotate preset text into text boxes, and one builds a preview from a template. Others save switch
 * states or the template through dbConnection.UpdateAppOption. currentIndex belongs only to
 * BuildTransactionOptions. optionIndex is shared by CycleOutputValue and CycleInputValue, so
 * clicks on either move one common position through fileNames.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Controls;
using Singletons;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TelvoLio.Option
{
    public partial class OptionsForm : OfficeForm
    {
        /// <summary>
        /// Rebuilds the list of 14 entries on every click, so the date parts show the time of that
        /// click. Each date part is DateTime.Now formatted with a format string taken from the
        /// resources.
        /// </summary>
        private void BuildTransactionOptions(object sender, EventArgs e)
        {
            string[] options = new string[]
            {
                StringResources.GetString(207090),
                StringResources.GetString(207131),
                StringResources.GetString(207172) + DateTime.Now.ToString(StringResources.GetString(207037)),
                StringResources.GetString(207185) + DateTime.Now.ToString(StringResources.GetString(207028)),
                StringResources.GetString(207200) + DateTime.Now.ToString(StringResources.GetString(207023)),
                StringResources.GetString(207211) + DateTime.Now.ToString(StringResources.GetString(207016)),
                StringResources.GetString(207224) + DateTime.Now.ToString(StringResources.GetString(207007)),
                StringResources.GetString(207239) + DateTime.Now.ToString(StringResources.GetString(207065)),
                StringResources.GetString(207250) + DateTime.Now.ToString(StringResources.GetString(207058)),
                StringResources.GetString(207263) + DateTime.Now.ToString(StringResources.GetString(207049)),
                StringResources.GetString(207278) + DateTime.Now.ToString(StringResources.GetString(207070)) + StringResources.GetString(207289),
                StringResources.GetString(207320) + DateTime.Now.ToString(StringResources.GetString(207075)) + StringResources.GetString(207331),
                StringResources.GetString(207362) + DateTime.Now.ToString(StringResources.GetString(207080)) + StringResources.GetString(207373),
                StringResources.GetString(207390) + DateTime.Now.ToString(StringResources.GetString(207085)) + StringResources.GetString(207401)
            };

            // Resets before indexing rather than after incrementing. After the 14th click
            // currentIndex is 14, so the next click shows entry 0 again.
            if (currentIndex == options.Length) currentIndex = 0;
            nfaStartBox.Text = options[currentIndex];
            currentIndex += 1;
        }

        private void CycleOutputValue(object sender, EventArgs e)
        {
            // Reset only when the index equals the length. With an empty fileNames the index
            // becomes 0 and fileNames[0] throws.
            if (optionIndex == fileNames.Length) optionIndex = 0;
            nfaStartBox.Text = fileNames[optionIndex];
            optionIndex += 1;
        }

        private void CopyCategorySelection(object sender, EventArgs e)
        {
            // Joins the two texts with no separator before passing them on, then shows the result
            // after a resource prefix.
            string selection = NetleHolder.Invoke(codeTextBox3.Text + categoryComboBox.Text);
            FlexibleMessageBox.Show(StringResources.GetString(207418) + selection);
        }

        private void RunNfaQuery(object sender, EventArgs e)
        {
            bool nfaSequence = switchButtonNFASequence.Value;
            // Stores the switch state as bool.ToString(), which gives "True" or "False".
            dbConnection.UpdateAppOption(StringResources.GetString(109547), nfaSequence.ToString());
        }

        /// <summary>
        /// Chooses one of three flag groups. The first is used when SelfHolder126.Invoke() is
        /// false, the second when InstanceHolder1124.Invoke() is true, and the third otherwise. A
        /// control is shown when its flag is nonzero.
        /// </summary>
        public void SetTransNumberDisplay()
        {
            if (!SelfHolder126.Invoke())
            {
                numberTextBox.Visible = IntConstants.GetFlag(35284) != 0;
                complexRightBox.Visible = IntConstants.GetFlag(35288) != 0;
                complexLeftBox.Visible = IntConstants.GetFlag(35292) != 0;
                applyButton.Visible = IntConstants.GetFlag(35296) != 0;
                return;
            }

            if (InstanceHolder1124.Invoke())
            {
                numberTextBox.Visible = IntConstants.GetFlag(35300) != 0;
                complexRightBox.Visible = IntConstants.GetFlag(35304) != 0;
                complexLeftBox.Visible = IntConstants.GetFlag(35308) != 0;
                applyButton.Visible = IntConstants.GetFlag(35312) != 0;
                return;
            }

            numberTextBox.Visible = IntConstants.GetFlag(35316) != 0;
            complexRightBox.Visible = IntConstants.GetFlag(35320) != 0;
            complexLeftBox.Visible = IntConstants.GetFlag(35324) != 0;
            applyButton.Visible = IntConstants.GetFlag(35328) != 0;
        }

        #region NFA sequence toggles
        private void SyncSwitchBoxes(object sender, EventArgs e)
        {
            // Box one's visibility follows box two's value, and this is done before the form is
            // passed to Functions.UpdateRMLastNFARefNumField.
            auctionSwitchBoxOne.Visible = auctionSwitchBoxTwo.Value;
            Functions.UpdateRMLastNFARefNumField(this);
        }
        #endregion

        private void BuildSummaryText(object sender, EventArgs e)
        {
            string summary = complexLeftBox.Text;
            // The number goes in first, so any date token inside numberTextBox.Text is also
            // expanded by the loop below.
            summary = summary.Replace(StringResources.GetString(207004), numberTextBox.Text);

            // Each token also serves as its own format string, so the token text is replaced by
            // DateTime.Now formatted with that token. Replacements run in array order, and each
            // one works on the text already changed by the earlier ones.
            int[] dateTokenIds = { 207007, 207016, 207023, 207028, 207037, 207044, 207049, 207058, 207065, 207070, 207075, 207080, 207085 };
            foreach (int tokenId in dateTokenIds)
            {
                string token = StringResources.GetString(tokenId);
                summary = summary.Replace(token, DateTime.Now.ToString(token));
            }

            complexRightBox.Text = summary;
            // Saves the template in complexLeftBox, not the expanded preview, so the date parts
            // are filled in again each time.
            dbConnection.UpdateAppOption(StringResources.GetString(196559), complexLeftBox.Text);
        }

        private void CycleInputValue(object sender, EventArgs e)
        {
            // Shares optionIndex with CycleOutputValue. With three file names, one click there
            // shows fileNames[0] and a click here then shows fileNames[1].
            if (optionIndex == fileNames.Length) optionIndex = 0;
            complexLeftBox.Text = fileNames[optionIndex];
            optionIndex += 1;
        }
    }
}
