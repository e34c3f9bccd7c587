using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace TelvoLio.AssemblyAcquire
{
    public partial class AcquireUC : UserControl
    {
        private void OnFirearmsGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = assembliesGrid.HitTest(e.X, e.Y);
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    assembliesGrid.ClearSelection();
                    assembliesGrid.Rows[hitTest.RowIndex].Selected = true;

                    deleteMenuItem.Visible = true;
                    copyMenuItem.Visible = true;
                }
                else
                {
                    deleteMenuItem.Visible = false;
                    copyMenuItem.Visible = false;
                }
            }
        }

        private void OnLoadInitialize(object sender, EventArgs e)
        {
            tooltip.TooltipDuration = 20;
            buttonAddFirearm.Focus();
        }

        private void OnTooltipClosed(object sender, EventArgs e)
        {
            tooltip.TooltipDuration = 0;
        }

        private void OnSerialNumberValidated2(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(serialNumberValidator.Text))
            {
                firstFirearmBox.Enabled = true;
                accumulatedTotal += 1;
                DesktopAlert.Show("", eDesktopAlertColor.Default, eAlertPosition.BottomRight, 5, accumulatedTotal, null);
                serialNumberValidator.Focus();
            }
        }

        private void UpdateFirearmSelectors(object sender, EventArgs e)
        {
            try
            {
                bool hasSerial = serialNumberValidator.Text.Length > 0;
                bool hasModel = hasSerial && modelCombo.Text.Length > 0;
                bool hasFinish = hasModel && finishCombo.Text.Length > 0;
                bool hasBarrel = hasFinish && barrelCombo.Text.Length > 0;
                bool hasCalibre = hasBarrel && calibreCombo.Text.Length > 0;

                firstFirearmBox.Visible = hasSerial;
                modelCombo.Visible = hasSerial;
                fifthFirearmCombo.Visible = hasModel;
                eighthFirearmBox.Visible = hasModel;
                finishCombo.Visible = hasModel;
                barrelCombo.Visible = hasFinish;
                calibreCombo.Visible = hasBarrel;
                fifthFirearmBox.Visible = hasCalibre;

                firstFirearmBox.Text = serialNumberValidator.Text.Length > 0 ? firstFirearmBox.Text : string.Empty;
                modelCombo.Text = serialNumberValidator.Text.Length > 0 ? modelCombo.Text : string.Empty;
                fifthFirearmCombo.Text = modelCombo.Text.Length > 0 ? fifthFirearmCombo.Text : string.Empty;
                eighthFirearmBox.Text = modelCombo.Text.Length > 0 ? eighthFirearmBox.Text : string.Empty;
                finishCombo.Text = modelCombo.Text.Length > 0 ? finishCombo.Text : string.Empty;
                barrelCombo.Text = finishCombo.Text.Length > 0 ? barrelCombo.Text : string.Empty;
                calibreCombo.Text = barrelCombo.Text.Length > 0 ? calibreCombo.Text : string.Empty;
                fifthFirearmBox.Text = calibreCombo.Text.Length > 0 ? fifthFirearmBox.Text : string.Empty;
            }
            catch { }
        }
    }
}
