/*
 * Checks the fields of a WinForms user control and handles its events. ValidateForm runs a fixed
 * series of checks and raises a DotNetBar desktop alert for each one that fails. The handlers save
 * the form and move the shared changeNotifier.Index, act on detailTextBox07 and detailTextBox09
 * (the boxes ValidateForm inspects), and route fixed-length text to other text boxes. alertCounter
 * is instance state: every failing check adds a stored step to it, and nothing in this code resets
 * it, so the count carries across calls.
 */
using App.Singletons;

namespace TelvoLio.Form4473 {
    public partial class WAPistolFormUC : System.Windows.Forms.UserControl {
        /// <summary>
        /// Every check runs even after one fails, so several alerts can appear in one call. The
        /// result is the stored starting flag if no check fires. Otherwise the stored flag of the
        /// last check that fired decides it.
        /// </summary>
        private bool ValidateForm() {
            bool ac = EmbeddedDataReader.ReadInt32(12292) != 0;
            // Fires only when neither checkBoxFlagC nor chkTransferFirearm passes Holder044. Each
            // firing check follows the same steps: add a stored step to alertCounter, build an
            // alert from a stored message, the running count, two stored ints and a stored color
            // and position, then overwrite ac.
            if (!Holder044.Invoke(checkBoxFlagC) && !Holder044.Invoke(chkTransferFirearm)) { alertCounter += EmbeddedDataReader.ReadInt32(12296); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30049), alertCounter,
                    EmbeddedDataReader.ReadInt32(12300), EmbeddedDataReader.ReadInt32(12304),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12308), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12312)));
                ac = EmbeddedDataReader.ReadInt32(12316) != 0;
            }
            // detailTextBox09 is only checked while chkRequiresSerial passes Holder044, the same
            // state OnCheckedChanged applies to that box.
            if (Holder044.Invoke(chkRequiresSerial)) {
                if (Holder035.Invoke(SingletonHolder143.Invoke(detailTextBox09),
                    string.Empty)) {
                    alertCounter += EmbeddedDataReader.ReadInt32(12320); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30148), alertCounter,
                        EmbeddedDataReader.ReadInt32(12324), EmbeddedDataReader.ReadInt32(12328),
                        (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12332), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12336)));
                    ac = EmbeddedDataReader.ReadInt32(12340) != 0;
                }
            }
            if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(cboAcquisitionType))) {
                if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(detailTextBox07))) {
                    alertCounter += EmbeddedDataReader.ReadInt32(12344); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30346), alertCounter,
                        EmbeddedDataReader.ReadInt32(12348), EmbeddedDataReader.ReadInt32(12352),
                        (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12356), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12360)));
                    ac = EmbeddedDataReader.ReadInt32(12364) != 0;
                }
            }
            // The stored string here is the same one OnAcquisitionChanged compares against before
            // acting on detailTextBox07.
            if (Holder035.Invoke(SingletonHolder143.Invoke(cboAcquisitionType),
                EmbeddedStringReader.ReadString(7816))) {
                if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(detailTextBox07))) {
                    alertCounter += EmbeddedDataReader.ReadInt32(12368); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30484), alertCounter,
                        EmbeddedDataReader.ReadInt32(12372), EmbeddedDataReader.ReadInt32(12376),
                        (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12380), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12384)));
                    ac = EmbeddedDataReader.ReadInt32(12388) != 0;
                }
            }
            if (Holder035.Invoke(SingletonHolder143.Invoke(cboAcquisitionType),
                EmbeddedStringReader.ReadString(30636))) { alertCounter += EmbeddedDataReader.ReadInt32(12392); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30659), alertCounter,
                    EmbeddedDataReader.ReadInt32(12396), EmbeddedDataReader.ReadInt32(12400),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12404), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12408)));
                ac = EmbeddedDataReader.ReadInt32(12412) != 0; }
            // Unlike the checks above, detailTextBox08 is tested with no condition on any other
            // control.
            if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(detailTextBox08))) {
                alertCounter += EmbeddedDataReader.ReadInt32(12416); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30728), alertCounter,
                    EmbeddedDataReader.ReadInt32(12420), EmbeddedDataReader.ReadInt32(12424),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12428), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12432)));
                ac = EmbeddedDataReader.ReadInt32(12436) != 0; }
            // The short-circuit || means the string comparison runs only when the Holder094 test
            // on cboTransferType is false.
            if (Holder094.c8cd5423c65935eecadbc313423cb9d11(SingletonHolder143.Invoke(cboTransferType)) ||
                Holder035.Invoke(SingletonHolder143.Invoke(cboTransferType),
                EmbeddedStringReader.ReadString(30636))) {
                alertCounter += EmbeddedDataReader.ReadInt32(12440); DefaultHolder004.Invoke(InstanceHolder0902.Invoke(EmbeddedStringReader.ReadString(30791), alertCounter,
                    EmbeddedDataReader.ReadInt32(12444), EmbeddedDataReader.ReadInt32(12448),
                    (DevComponents.DotNetBar.Controls.eDesktopAlertColor)EmbeddedDataReader.ReadInt32(12452), (DevComponents.DotNetBar.Controls.eAlertPosition)EmbeddedDataReader.ReadInt32(12456)));
                ac = EmbeddedDataReader.ReadInt32(12460) != 0; }
            return ac;
        }
        /// <summary>
        /// The flag passed to DefaultHolder145 depends on StaticHolder101 applied to the key from
        /// e. When that is false, the flag is whether StaticHolder131's result, as 1 or 0, equals a
        /// stored int. When it is true, the flag is a stored int tested against zero.
        /// </summary>
        private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { DefaultHolder145.Invoke(e, !StaticHolder101.Invoke(SingletonHolder0523.Invoke(e)) ? (StaticHolder131.Invoke(SingletonHolder0523.Invoke(e)) ? 1 : 0) == EmbeddedDataReader.ReadInt32(12464) : EmbeddedDataReader.ReadInt32(12468) != 0); }
        private void OnPreviousPage(object sender, System.EventArgs e) {
            SaveForm();
            // Subtracts a stored step from the shared index, opposite to OnNextPage, and
            // then hands this control to OrderHolder.
            changeNotifier.Index -= EmbeddedDataReader.ReadInt32(12472); OrderHolder.c8cd5423c65935eecadbc313423cb9d11(this);
        }
        /// <summary>
        /// Mirror of OnPreviousPage: it saves first, then raises the shared index by a
        /// stored step.
        /// </summary>
        private void OnNextPage(object sender, System.EventArgs e) {
            SaveForm();
            changeNotifier.Index += EmbeddedDataReader.ReadInt32(12476); OrderHolder.c8cd5423c65935eecadbc313423cb9d11(this);
        }
        /// <summary>
        /// Acts on detailTextBox07 only when the new acquisition value equals stored string 7816,
        /// and does nothing otherwise.
        /// </summary>
        private void OnAcquisitionChanged(object sender, System.EventArgs e) {
            if (Holder035.Invoke(SingletonHolder143.Invoke(cboAcquisitionType),
                EmbeddedStringReader.ReadString(7816))) {
                Sentinel64.Invoke(detailTextBox07);
            }
        }
        private void OnCheckedChanged(object sender, System.EventArgs e) {
            // Applies chkRequiresSerial's Holder044 state to detailTextBox09 before calling
            // Sentinel64 on it, so the box reflects the new check state first.
            SingletonHolder1103.c65b74b6c807321bdb9bcf4bd96232f9a(detailTextBox09, Holder044.Invoke(chkRequiresSerial));
            Sentinel64.Invoke(detailTextBox09);
        }
        /// <summary>
        /// Acts only when the sender's text has a stored length. One character at a stored
        /// position, minus a stored base, selects a case from 0 to 8. For example, an offset of 4
        /// compares the whole text with stored string 30969 and, on a match, calls Sentinel64 on
        /// detailTextBox49. Offsets outside 0 to 8 match no case and do nothing.
        /// </summary>
        private void OnKeyDownNavigate(object sender, System.Windows.Forms.KeyEventArgs e) {
            try {
                // The as cast gives null for a sender that is not a TextBoxX, so whether null is
                // handled rests on StaticHolder46. The null test below skips the lookup whenever
                // it returns null.
                string text = StaticHolder46.Invoke(sender as DevComponents.DotNetBar.Controls.TextBoxX);
                if (text != null) {
                    int length = InstanceHolder069.c8cd5423c65935eecadbc313423cb9d11(text);
                    if (length == EmbeddedDataReader.ReadInt32(12480)) {
                        char c = Sentinel39.c8cd5423c65935eecadbc313423cb9d11(text, EmbeddedDataReader.ReadInt32(12484));
                        switch (c - EmbeddedDataReader.ReadInt32(12488)) {
                            // Cases 0 to 2 each try up to three stored strings in order and stop
                            // at the first match. Cases 3 to 8 try fewer strings.
                            case 0:
                                if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30870))) {
                                    Sentinel64.Invoke(detailTextBox53); } else {
                                    if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30879))) {
                                        Sentinel64.Invoke(detailTextBox56); } else {
                                        if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30888))) {
                                            Sentinel64.Invoke(detailTextBox60); }
                                        }
                                    } break;
                            case 1:
                                if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30897))) {
                                    Sentinel64.Invoke(detailTextBox52); } else {
                                    if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30906))) {
                                        Sentinel64.Invoke(detailTextBox55); } else {
                                        if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30915))) {
                                            Sentinel64.Invoke(detailTextBox59); }
                                        }
                                    } break;
                            case 2:
                                if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30924))) {
                                    Sentinel64.Invoke(detailTextBox51); } else {
                                    if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30933))) {
                                        Sentinel64.Invoke(detailTextBox61); } else {
                                        if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30942))) {
                                            Sentinel64.Invoke(detailTextBox58); }
                                        }
                                    } break;
                            // The break sits after the else block, so it ends this case whether or
                            // not either comparison matched.
                            case 3: if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30951))) { Sentinel64.Invoke(detailTextBox50); } else {
                                    if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30960))) {
                                        Sentinel64.Invoke(detailTextBox25); }
                                    }
                                    break;
                            case 4: if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30969))) { Sentinel64.Invoke(detailTextBox49); } break;
                            case 5: if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30978))) { Sentinel64.Invoke(detailTextBox48); } break;
                            case 6: if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30987))) { Sentinel64.Invoke(detailTextBox47); } break;
                            case 7: if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(30996))) { Sentinel64.Invoke(detailTextBox46); } break;
                            case 8: if (Holder035.Invoke(text, EmbeddedStringReader.ReadString(31005))) { Sentinel64.Invoke(detailTextBox57); } break;
                        }
                    }
                }
            } catch { }
        }
        /// <summary>
        /// Disposes components only on the disposing path and only when it was created.
        /// InstanceHolder0752 is then called with this and the flag on every path, including when
        /// disposing is false.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { StreamCloser.Invoke(components); }
            InstanceHolder0752.c8cd5423c65935eecadbc313423cb9d11(this, disposing);
        }
    }
}
