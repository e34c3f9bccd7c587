/*
 * Copies the pistol form's on-screen values into the shared FormData object, lets FormData process
 * its pages, writes four saved values to an XML file, and drives the wizard's Next and Finish
 * buttons. A Next click ends any running SellerTools processes, saves, then calls TryLaunch; on
 * success EndPage moves forward, and once it equals PathList.Length the wizard button turns into
 * Finish. Finish validates first and saves only when validation passes. Each failure shows a red
 * toast and raises failureCount.
 */
using DevComponents.DotNetBar;
using TelvoLio.Core;
using TelvoLio.Form4473;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TelvoLio.Form4473
{
    public partial class WAPistolFormUCNew : System.Windows.Forms.UserControl
    {
        public void SetTitle()
        {
            // Index is zero-based, so it shows one higher; e.g. Index 0, three paths and EndPage 1
            // give "1: 3, issued 1".
            TitleLabel.Text = $"APPLICATION TO PURCHASE PISTOL\r\n{FormData.Index + 1}: {FormData.PathList.Length}, issued {FormData.EndPage}";
        }
        /// <summary>
        /// The first three values go into the LookupTable row at FormData.Index, so Index must
        /// point at an existing row. Flag checks are stored as "True"/"False" through ToString,
        /// while display flags become "Yes"/"No".
        /// </summary>
        private void LoadFormFields()
        {
            FormData.LookupTable.Rows[FormData.Index]["Manufacturer"] = FirstValueBox.Text;
            FormData.LookupTable.Rows[FormData.Index]["Model"] = SecondValueBox.Text;
            FormData.LookupTable.Rows[FormData.Index]["ItemType"] = SecondComboBox.Text;
            FormData.CustomerCode = FirstComboBox.Text;
            FormData.ProjectCode = FourthValueBox.Text;
            FormData.Reference = DateInputOne.Text;
            FormData.Footer4 = ThirdValueBox.Text;
            FormData.TimeoutSeconds = EighthValueBox.Text;
            FormData.DefaultDateFormat = SixthValueBox.Text;
            FormData.DefaultSeparator = SeventhValueBox.Text;
            FormData.CacheFolder = TenthValueBox.Text;
            FormData.CacheKeyPrefix = FifthValueBox.Text;
            FormData.Header3 = NinthValueBox.Text;
            FormData.NoteText = BaseTextBox.Text;
            FormData.Footnote = ExtraTextBox.Text;
            FormData.ErrorCaption = FirstFlagCheck.Checked.ToString();
            FormData.ErrorMessage = SecondFlagCheck.Checked.ToString();
            FormData.WarningText = ConsentCheck.Checked.ToString();
            FormData.CreatedAt = DateInputTwo.Value;
            FormData.BookmarkParent = DisplayFlagOne.Checked ? "Yes" : "No";
            FormData.AnnotationAuthor = DisplayFlagThree.Checked ? "Yes" : "No";
            FormData.AnnotationSubject = DisplayFlagTwo.Checked ? "Yes" : "No";
            FormData.AnnotationColor = DisplayFlagFour.Checked ? "Yes" : "No";
        }

        private void SaveFormData()
        {
            // Fields are copied before ProcessPages so processing sees the current screen values;
            // a copy error is swallowed so processing still runs.
            try
            {
                LoadFormFields();
            }
            catch { }
            try
            {
                FormData.ProcessPages();
            }
            catch
            {
                // A processing failure adds 1 here, while a file write failure or a failed launch
                // adds 2.
                failureCount += 1;
                Utility.Utils.ToastNotification(this.Process4473UCNew.Form, $"Setllerdata not found. Pealse click and enter details on seller page then come to this page. ", DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
            }
            var serializer = new XmlSerializer(typeof(List<string>));
            var list = new List<string>();
            string name_suffix = SavedValueOne.Text;
            string pm_initial = SavedValueTwo.Text;
            string pm_last = SavedValueThree.Text;
            FormData.WatermarkImage = name_suffix;
            FormData.WatermarkOpacity = pm_initial;
            FormData.BookmarkLevel = pm_last;
            // Whitespace-only text is cleared so the file holds an empty string rather than
            // spaces.
            if (string.IsNullOrWhiteSpace(OptionalTextBox.Text))
                OptionalTextBox.Text = string.Empty;
            // The list order is suffix, initial, last, then the optional text, and anything
            // reading the file gets them back in that order.
            list.Add(name_suffix);
            list.Add(pm_initial);
            list.Add(pm_last);
            list.Add(OptionalTextBox.Text);
            var descs = list;

            try
            {
                // FileMode.Create replaces any earlier file, so each save overwrites the previous
                // values.
                using (var fs = new System.IO.FileStream(AppDirectories.AzureToolsXmlFile_Form4473_Page_3, System.IO.FileMode.Create))
                {
                    serializer.Serialize(fs, descs);
                }
            }
            catch
            {
                failureCount += 2;
                Utility.Utils.ToastNotification(this.Process4473UCNew.Form, $" Local_Shippping_Data.xml file not found. Pealse click and enter details on seller  page then come to this page. ", DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
            }
        }
        private void HandleNextClick(object sender, ClickEventArgs e)
        {
            // Every process with this name is killed before saving and launching.
            var pn = System.Diagnostics.Process.GetProcessesByName("SellerTools");
            for (int i = 0; i < pn.Length; i++)
            {
                var item = pn[i];
                if (item.ProcessName.Equals("SellerTools"))
                {
                    item.Kill();
                }
            }
            SaveFormData();
            if (FormData.TryLaunch())
            {
                // The guard keeps EndPage from passing PathList.Length, e.g. with three paths it
                // stops at 3.
                if (FormData.EndPage < FormData.PathList.Length)
                {
                    FormData.EndPage += 1;
                }
                UpdateButtons();
            }
            else
            {
                failureCount += 2;
                Utility.Utils.ToastNotification(this.Process4473UCNew.Form, $"Process failed. Please validate data \n or contact support.", DevComponents.DotNetBar.Controls.eDesktopAlertColor.Red, DevComponents.DotNetBar.Controls.eAlertPosition.BottomRight);
            }
            // This check runs whether or not the launch succeeded, so the button can still turn
            // into Finish after a failure.
            if (FormData.EndPage == FormData.PathList.Length)
            {
                UIWizardControl.UpdateButtonText(_wizControl.SelectedPage, eWizardButtonState.Finish);
            }
        }
        private void HandleFinishClick(object sender, ClickEventArgs e)
        {
            // When validation fails nothing is saved.
            if (!this.ValidateForm())
            {
                return;
            }
            SaveFormData();
        }
    }
}
