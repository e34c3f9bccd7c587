using System.Security;

namespace App.Singletons
{
	/// <summary>
	/// Empty is never assigned here, so it stays null.
	/// </summary>
	internal sealed class EmptyHolder02
	{
		internal static readonly EmptyHolder02 Empty;

		// Helper call: shows a message box (Manual4473's confirmations).
		public static System.Windows.Forms.DialogResult Call(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton) => System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton);
	}
}
