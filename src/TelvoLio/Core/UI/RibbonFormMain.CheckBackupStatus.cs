/*
 * Event handlers for the main ribbon form. CheckBackupStatus builds up to two joined strings from
 * fixed resource parts, a timestamp taken at call time and a derived name, then runs a check on
 * each; each pass adds to a local count, and each failure shows a message box. The second string
 * is only tried when a role check and a dataAccess query both succeed. A nonzero tally raises a
 * desktop alert numbered by the shared alertCounter field. The other handlers apply appearance
 * settings to this form and open a modal restore dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

using Dapper;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;

using TelvoLio;
using TelvoLio.Core.Backups;
using TelvoLio.Utility;

using Singletons;

namespace TelvoLio.Core.UI {
	public partial class RibbonFormMain : RibbonForm {
		private void CheckBackupStatus(object sender, EventArgs e) {
			// RestorePriorBackup makes this same session call first, before doing its own work.
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			// Both names start from the same resource string and keep it unless the branch below
			// replaces them, so the built strings always have a name part.
			string backupName = StringResources.GetString(205489);
			string imageName = StringResources.GetString(205489);
			// Every successful check adds to count, and the alert at the end depends on this
			// running total.
			int count = IntConstants.GetFlag(90848);

			if (InstanceHolder0583.Call(InstanceHolder713.Call(SelfHolder110.Invoke())) == IntConstants.GetFlag(90852)) {
				// The name is cut from the value found under one resource key, using a length
				// computed from that same value minus a constant.
				backupName = InstanceHolder1127.Call(
					StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(SelfHolder110.Invoke()), IntConstants.GetFlag(90856)), StringResources.GetString(11928))),
					Garnet.Call(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(SelfHolder110.Invoke()), IntConstants.GetFlag(90860)), StringResources.GetString(11928)))) - IntConstants.GetFlag(90864));
				// The image name is only derived when the role check passes, which is also
				// required for the second check further down.
				if (InstanceHolder10710.HasRole()) {
					imageName = InstanceHolder1127.Call(
						StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(SelfHolder110.Invoke()), IntConstants.GetFlag(90868)), StringResources.GetString(140557))),
						Garnet.Call(StaticHolder013.Call(SingletonHolder0132.Call(InstanceHolder044.Call(InstanceHolder713.Call(SelfHolder110.Invoke()), IntConstants.GetFlag(90872)), StringResources.GetString(140557)))) - IntConstants.GetFlag(90876));
				}
			}

			// When the test on this resource string returns false, the same string goes to
			// InstanceHolder0066 before any strings are built from it.
			if (!InstanceHolder332.Invoke(StringResources.GetString(287905))) {
				InstanceHolder0066.Invoke(StringResources.GetString(287905));
			}

			// The five parts are joined into one string by InstanceHolder1008: a fixed prefix, the
			// formatted current time, a separator, the name and a fixed suffix.
			string[] backupPath = new string[IntConstants.GetFlag(90880)];
			backupPath[IntConstants.GetFlag(90884)] = StringResources.GetString(287905);
			DateTime now = SingletonHolder0765.Invoke();
			backupPath[IntConstants.GetFlag(90888)] = InstanceHolder0594.Invoke(ref now, StringResources.GetString(287946));
			backupPath[IntConstants.GetFlag(90892)] = StringResources.GetString(629);
			backupPath[IntConstants.GetFlag(90896)] = backupName;
			backupPath[IntConstants.GetFlag(90900)] = StringResources.GetString(287985);

			if (InstanceHolder0816.Invoke(InstanceHolder1008.Invoke(backupPath), StringResources.GetString(10613))) {
				// now is read again here so the value recorded through dataAccess reflects the
				// moment the check passed, not when the string was built.
				now = SingletonHolder0765.Invoke();
				Edelweiss.Call(dataAccess, StringResources.GetString(287994), InstanceHolder0594.Invoke(ref now, StringResources.GetString(785)));
				count += IntConstants.GetFlag(90904);
			} else {
				// A failed check only shows a message; count is left unchanged and the image step
				// still runs.
				MesaHolder.Invoke(StringResources.GetString(288007), StringResources.GetString(288054), (MessageBoxButtons)IntConstants.GetFlag(90908), (MessageBoxIcon)IntConstants.GetFlag(90912));
			}

			if (InstanceHolder10710.HasRole()) {
				// The second string is only built and checked when dataAccess returns true for
				// this key.
				if (InstanceHolder30.Call(dataAccess, StringResources.GetString(134465), IntConstants.GetFlag(90916) != 0)) {
					SelfHolder147.Invoke(IntConstants.GetFlag(90920));
					string[] imagePath = new string[IntConstants.GetFlag(90924)];
					imagePath[IntConstants.GetFlag(90928)] = StringResources.GetString(288081);
					now = SingletonHolder0765.Invoke();
					imagePath[IntConstants.GetFlag(90932)] = InstanceHolder0594.Invoke(ref now, StringResources.GetString(287946));
					imagePath[IntConstants.GetFlag(90936)] = StringResources.GetString(629);
					imagePath[IntConstants.GetFlag(90940)] = imageName;
					imagePath[IntConstants.GetFlag(90944)] = StringResources.GetString(287985);

					if (InstanceHolder0816.Invoke(InstanceHolder1008.Invoke(imagePath), StringResources.GetString(12490))) {
						count += IntConstants.GetFlag(90948);
					} else {
						MesaHolder.Invoke(StringResources.GetString(288007), StringResources.GetString(288130), (MessageBoxButtons)IntConstants.GetFlag(90952), (MessageBoxIcon)IntConstants.GetFlag(90956));
					}
				}
			}

			// No alert is raised when neither check added to count.
			if (count > IntConstants.GetFlag(90960)) {
				string noun = count == IntConstants.GetFlag(90964) ? StringResources.GetString(288204) : StringResources.GetString(288185);
				// alertCounter is a field, so it keeps rising across calls, and each alert is
				// passed its current value.
				alertCounter += IntConstants.GetFlag(90968);

				string[] message = new string[IntConstants.GetFlag(90972)];
				message[IntConstants.GetFlag(90976)] = StringResources.GetString(288221);
				message[IntConstants.GetFlag(90980)] = SingletonHolder078.Invoke(ref count);
				message[IntConstants.GetFlag(90984)] = StringResources.GetString(626);
				message[IntConstants.GetFlag(90988)] = noun;
				message[IntConstants.GetFlag(90992)] = StringResources.GetString(288242);
				now = SingletonHolder0765.Invoke();
				message[IntConstants.GetFlag(90996)] = InstanceHolder0594.Invoke(ref now, StringResources.GetString(2262));
				message[IntConstants.GetFlag(91000)] = StringResources.GetString(287007);

				// The joined message, the counter, two integers, a colour and a position are
				// handed to InstanceHolder0654, and its result goes to SelfHolder008.
				SelfHolder008.Call(InstanceHolder0654.Invoke(InstanceHolder1008.Invoke(message), alertCounter, IntConstants.GetFlag(91004), IntConstants.GetFlag(91008), (eDesktopAlertColor)IntConstants.GetFlag(91012), (eAlertPosition)IntConstants.GetFlag(91016)));
			}
		}

		private void InitializeAppearance(object sender, EventArgs e) {
			// The form itself is passed, so the settings are applied to this instance before Kelp
			// runs.
			SingletonHolder0662.Invoke(this);
			Kelp.Invoke();
		}

		private void RestorePriorBackup(object sender, EventArgs e) {
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			DBRestore t;

			// The using block disposes the dialog once ShowDialog returns, even if it throws.
			using (t = new DBRestore("Restore a backup or image prior to this one")) {
				t.ShowDialog();
			}
		}
	}
}
