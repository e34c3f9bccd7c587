using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : UserControl
    {
		private void OnGridMouseDown( object sender, MouseEventArgs e )
		{
			// don't bother doing anything if it's NOT a right-click
			if ( e.Button != MouseButtons.Right ) return;

			// yoink the stuff we right-clicked on
			var ht = acquireGrid.HitTest( e.X, e.Y );

			// Only a hit on a data cell counts; headers and empty grid space fall through to the
			// disable branch.
			if ( ht.Type == DataGridViewHitTestType.Cell )
			{
				// select the row we're in
				acquireGrid.ClearSelection();
				// Clearing first keeps exactly one selected row, the one the menu acts on.
				acquireGrid.Rows[ht.RowIndex].Selected = true;

				// a cell was hit, so the row actions apply
				contextEditItem.Enabled = true;
				contextDeleteItem.Enabled = true;
				return;
			} // if ( ht.Type == DataGridViewHitTestType.Cell )

			// Disabling here keeps edit and delete from acting on an earlier selection when the
			// right-click landed outside any cell.
			contextEditItem.Enabled = false;
			contextDeleteItem.Enabled = false;

		} // OnGridMouseDown()

		private void OnAddFirearmTooltip( object sender, EventArgs e )
		{
			superTooltip.TooltipDuration = 20;
			bool b = buttonAddFirearm.Focused;
		}

		private void ShowHelpTooltip( object sender, EventArgs e )
		{
			superTooltip.TooltipDuration = 20;
		}

		private void CommitSerialNumber( object sender, EventArgs e )
		{
			// A blank or whitespace-only serial leaves the make selector disabled and shows no
			// alert.
			if ( !String.IsNullOrWhiteSpace( serialNumberValidator.Text ) )
			{
				this.makeCombo.Enabled = true;
				// The counter grows on every committed serial, so each alert shows a larger
				// number.
				alertSequence += 2504056;
				FFLSystem.CreateDesktopAlert( "GOLDEN GUNS 2: {0:N0} x #Misterman69", alertSequence, 5, 0, eDesktopAlertColor.Default, eAlertPosition.BottomRight ).Show();
				var m = serialNumberValidator.Focused;
			}
		}
	}
}
