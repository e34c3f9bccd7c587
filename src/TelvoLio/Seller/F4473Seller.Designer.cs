namespace TelvoLio.Seller
{
    using App.Singletons;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using TelvoLio.Controls;
    using TelvoLio.Models;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public partial class F4473Seller : DevComponents.DotNetBar.OfficeForm
    {
        #region Reset wizard controls

        private void ResetControls()
        {
            currentForm = new F4473();

            foreach (Control item1 in wizard.Controls)
            {
                if (item1.HasChildren)
                {
                    foreach (Control item2 in item1.Controls)
                    {
                        if (item2.HasChildren)
                        {
                            foreach (Control item3 in item2.Controls)
                            {
                                if (item3.HasChildren)
                                {
                                    foreach (Control item4 in item3.Controls)
                                    {
                                        ResetControl(item4);
                                    }
                                }
                                else
                                    ResetControl(item3);
                            }
                        }
                        else
                            ResetControl(item2);
                    }
                }
                else
                    ResetControl(item1);
            }

            dateBoxPrimary.Items.Clear();
            dateBoxSecondary.MaxDropDownItems = 10;

            BindGrids();
            if (GeneratePdf)
            {
                ApplyLocalizedText();
            }

            refreshTimer.Start();
            wizard.SelectedPageIndex = 0;
            NavigationPage.BackButtonEnabled = eWizardButtonState.False;
            nfaInfo = null;
        }

        private void ResetControl(Control item3)
        {
            string item3_name = item3.Name.ToString();

            if (item3_name != null)
            {
                if (item3_name == EmbeddedStringReader.ReadString(150503)
                    || item3_name == EmbeddedStringReader.ReadString(150586)
                    || item3_name == EmbeddedStringReader.ReadString(150767))
                {
                    item3.Text = string.Empty;
                }
                else if (item3_name == EmbeddedStringReader.ReadString(150645))
                {
                    ComboBoxBase comboBox = (ComboBoxBase)item3;
                    comboBox.ShowUnknown = false;
                    comboBox.Text = string.Empty;
                    comboBox.SelectedIndex = -1;
                    comboBox.ShowUnknown = true;
                }
                else if (item3_name == EmbeddedStringReader.ReadString(150706))
                {
                    ComboBoxDate comboBoxDate = (ComboBoxDate)item3;
                    comboBoxDate.AllowUnknown = false;
                    comboBoxDate.Text = string.Empty;
                    comboBoxDate.SelectedIndex = -1;
                    comboBoxDate.AllowUnknown = true;
                }
                else if (item3_name == EmbeddedStringReader.ReadString(150854))
                {
                    ((DevComponents.DotNetBar.Controls.CheckBoxX)item3).Checked = false;
                }
                else if (item3_name == EmbeddedStringReader.ReadString(150939))
                {
                    ((DevComponents.Editors.DateTimeAdv.DateTimeInput)item3).Text = string.Empty;
                }
                else if (item3_name == EmbeddedStringReader.ReadString(151034))
                {
                    ((RichTextBox)item3).Text = string.Empty;
                }
            }
        }
        #endregion

        #region 4473 writting codes

        /// <summary>
        /// Checks that the saved form file is not held open by another program.
        /// </summary>
        private bool SaveFormFile()
        {
            bool result = false;
            string fileNameFormat = EmbeddedStringReader.ReadString(151099);
            string fileName;
            FileInfo fileInfo;
            DateTime now = DateTime.Now;
            fileName = string.Format(fileNameFormat, now.ToString(EmbeddedStringReader.ReadString(151142)), currentForm.PhotoIDNo, currentForm.Last_Name);
            fileName = string.Concat(fileName.Split(Path.GetInvalidFileNameChars(), StringSplitOptions.RemoveEmptyEntries));
            if (fileName.Length > 200)
            {
                fileName = fileName.Substring(0, 200);
            }

            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), EmbeddedStringReader.ReadString(151163), fileName);
            fileInfo = new FileInfo(filePath);
            if (File.Exists(filePath))
            {
                FileStream stream = null;
                try
                {
                    stream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);
                    result = true;
                }
                catch (IOException)
                {
                    alertCount += 1;
                    Utilities.CreateAlert(string.Format(EmbeddedStringReader.ReadString(151194), currentForm.PhotoIDNo, currentForm.First_Name, currentForm.Last_Name), alertCount, 4, 1, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                }
                finally
                {
                    if (stream != null)
                        stream.Close();
                }

                return result;
            }

            result = true;
            return result;
        }

        private void PrintForm(F4473 f4473, List<TempFirearm_Model> firearms, bool mylog)
        {
            if (SaveFormFile())
            {
                using (CreatePDF c = new CreatePDF())
                {
                    c.create4473Form(f4473, firearms, mylog, false);
                }
            }
        }

        private void CaptureSignatures2()
        {
            if (currentForm.PurchaserSignature == 0)
            {
                using (var signingForm = new TelvoLio.Signing.CaptureSignature(TelvoLio.Signing.SignatureType.Transferee_4473_Initial, currentForm.ID, false))
                {
                    var signingResults = signingForm.ShowDialog();
                    if (!signingForm.signatureCaptured)
                    {
                        alertCount += 1;
                        Utilities.CreateAlert("Fail while save signature on local", alertCount, 4, 1, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                        statusModel.Status = 0;
                        SaveRecordAlways();
                        return;
                    }
                    else
                    {
                        currentForm = signingForm.currentF4473;
                    }
                }
            }
            else
            {
                DateTime SDate = currentForm.LastEdited.Date;
                if (SDate < DateTime.Now.Date)
                {
                    using (var signingForm = new TelvoLio.Signing.CaptureSignature(TelvoLio.Signing.SignatureType.Transferee_4473_Initial, currentForm.ID, false))
                    {
                        var signingResults = signingForm.ShowDialog();
                        if (!signingForm.signatureCaptured)
                        {
                            alertCount += 1;
                            Utilities.CreateAlert("Fail while save signature on local", alertCount, 4, 1, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                            statusModel.Status = 0;
                            SaveRecordAlways();
                            return;
                        }
                        else
                        {
                            currentForm = signingForm.currentF4473;
                        }
                    }
                }
            }
            if (currentForm.PosSignature == 0)
            {
                using (var signingForm = new TelvoLio.Signing.CaptureSignature(TelvoLio.Signing.SignatureType.Transferor_4473, currentForm.ID, false))
                {
                    var signingResults = signingForm.ShowDialog();
                    if (!signingForm.signatureCaptured)
                    {
                        alertCount += 1;
                        Utilities.CreateAlert("Fail while save signature on local", alertCount, 4, 1, eDesktopAlertColor.Red, eAlertPosition.BottomLeft).Show();
                        statusModel.Status = 0;
                        SaveRecordAlways();
                        return;
                    }
                    else
                    {
                        currentForm = signingForm.currentF4473;
                    }
                }
            }
        }
        #endregion
    }
}
