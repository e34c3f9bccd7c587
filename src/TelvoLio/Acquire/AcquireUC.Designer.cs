using System;
using System.Windows.Forms;
using TelvoLio.Controls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;

namespace TelvoLio.Acquire
{
    public partial class AcquireUC : UserControl
    {
        private void ShowAddFirearmTooltip(object sender, EventArgs e) 
        {
            TooltipController.Invoke(acquireTooltip, EmbeddedBlob.ReadInt32(19968));
            buttonAddFirearm.Focus();
        }

        private void ShowSecondaryTooltip(object sender, EventArgs e) 
        {
            TooltipController.Invoke(acquireTooltip, EmbeddedBlob.ReadInt32(19972));
        }


        private void ShowSerialAlert(object sender, EventArgs e) 
        {
            if (String.IsNullOrWhiteSpace(serialNumberValidator.Text))
                return;

            caliberComboBox.Visible = (EmbeddedBlob.ReadInt32(19976) != 0);
            alertSequence += EmbeddedBlob.ReadInt32(19980);
            SharedHolder12.Invoke(DefaultHolder84.Call("FFL_ADDED_AQ", alertSequence, EmbeddedBlob.ReadInt32(19984), EmbeddedBlob.ReadInt32(19988),
                                                       (eDesktopAlertColor)EmbeddedBlob.ReadInt32(19992), (eAlertPosition)EmbeddedBlob.ReadInt32(19996)));
            serialNumberValidator.Focus();
        }


        private void UpdateFirearmCombos(object sender, EventArgs e) 
        {
            ComboBoxFirearms combo = sender as ComboBoxFirearms;
            try
            {
                caliberComboBox.Visible = (serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20000));
                comboFirearm2.Visible = (serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20004));
                actionCombo.Visible = ((serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20008) && comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20012))
                                       ? EmbeddedBlob.ReadInt32(20020) : EmbeddedBlob.ReadInt32(20016)) != 0;
                caliberCombo.Visible = ((serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20024) && comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20028))
                                        ? EmbeddedBlob.ReadInt32(20036) : EmbeddedBlob.ReadInt32(20032)) != 0;
                barrelCombo.Visible = ((serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20040) && comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20044)
                                        && caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(20048))
                                       ? EmbeddedBlob.ReadInt32(20056) : EmbeddedBlob.ReadInt32(20052)) != 0;
                actionCombo2.Visible = ((serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20060) && comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20064)
                                         && caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(20068) && barrelCombo.Text.Length > EmbeddedBlob.ReadInt32(20072))
                                        ? EmbeddedBlob.ReadInt32(20080) : EmbeddedBlob.ReadInt32(20076)) != 0;
                actionComboBox.Visible = ((serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20084) && comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20088)
                                           && caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(20092) && barrelCombo.Text.Length > EmbeddedBlob.ReadInt32(20096)
                                           && actionCombo2.Text.Length > EmbeddedBlob.ReadInt32(20100))
                                          ? EmbeddedBlob.ReadInt32(20108) : EmbeddedBlob.ReadInt32(20104)) != 0;

                if (hasExtraField)
                {
                    categoryComboBox.Visible = ((serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20112) && comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20116)
                                                 && caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(20120) && barrelCombo.Text.Length > EmbeddedBlob.ReadInt32(20124)
                                                 && actionCombo2.Text.Length > EmbeddedBlob.ReadInt32(20128) && actionComboBox.Text.Length > EmbeddedBlob.ReadInt32(20132))
                                                ? EmbeddedBlob.ReadInt32(20140) : EmbeddedBlob.ReadInt32(20136)) != 0;
                }

                caliberComboBox.Text = (serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20144)) ? caliberComboBox.Text : String.Empty;
                comboFirearm2.Text = (serialNumberValidator.Text.Length > EmbeddedBlob.ReadInt32(20148)) ? comboFirearm2.Text : String.Empty;
                actionCombo.Text = (comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20152)) ? actionCombo.Text : String.Empty;
                caliberCombo.Text = (comboFirearm2.Text.Length > EmbeddedBlob.ReadInt32(20156)) ? caliberCombo.Text : String.Empty;
                barrelCombo.Text = (caliberCombo.Text.Length > EmbeddedBlob.ReadInt32(20160)) ? barrelCombo.Text : String.Empty;
                actionCombo2.Text = (barrelCombo.Text.Length > EmbeddedBlob.ReadInt32(20164)) ? actionCombo2.Text : String.Empty;
                actionComboBox.Text = (actionCombo2.Text.Length > EmbeddedBlob.ReadInt32(20168)) ? actionComboBox.Text : String.Empty;

                if (hasExtraField)
                {
                    categoryComboBox.Text = (actionComboBox.Text.Length > EmbeddedBlob.ReadInt32(20172)) ? categoryComboBox.Text : String.Empty;
                }
            }
            catch { /* Ignore */ }

            string itemTag = Convert.ToString(combo.Tag); 

            if (!String.Equals(itemTag, "SN", StringComparison.OrdinalIgnoreCase))
            {
                if (!String.Equals(itemTag, "GridValue", StringComparison.OrdinalIgnoreCase))
                    return;
            }
            else
            {
                if (combo.FindStringExact(combo.Text) != EmbeddedBlob.ReadInt32(20176))
                    return;

                comboFirearm2.Text = String.Empty;
                actionCombo.Text = String.Empty;
                caliberCombo.Text = String.Empty;
                barrelCombo.Text = String.Empty;
                actionCombo2.Text = String.Empty;
                actionComboBox.Text = String.Empty;
                categoryComboBox.Text = String.Empty;
                return;
            }

            UpdateAddButtonState(((!String.IsNullOrWhiteSpace(comboFirearm2.Text) ||
                                   !String.IsNullOrWhiteSpace(caliberCombo.Text) ||
                                   !String.IsNullOrWhiteSpace(barrelCombo.Text) ||
                                   !String.IsNullOrWhiteSpace(actionCombo2.Text))
                                  ? EmbeddedBlob.ReadInt32(20180) : EmbeddedBlob.ReadInt32(20184)) != 0);
        }
    }
}
