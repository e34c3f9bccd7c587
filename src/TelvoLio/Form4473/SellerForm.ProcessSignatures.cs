/*
 * Records seller timestamps, refreshes the seller fields and item status, and may require two
 * signature captures before the form is checked and its items are saved. RefreshItemStatus scans
 * ProfileTable and builds NameBox text that lists matching row positions. ProcessSignatures runs a
 * fixed sequence: stamp two seller-table rows, repopulate, refresh status, pass the signature
 * gates, set the wizard accept button, reload fields, validate, then save or only validate items
 * depending on Step and the profile row count. A failed capture returns early, so nothing after
 * that point runs. WriteLogFile builds a cleaned file name from the time, a name and a reference,
 * then opens that file under a special folder and reports an IOException as a desktop alert.
 */
namespace TelvoLio.Form4473
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using TelvoLio;
    using TelvoLio.Signing;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    public partial class SellerForm : OfficeForm
    {
        /// <summary>
        /// Rebuilds NameBox, NoteBox and StatusBox from ProfileTable. When NextPageTarget is not
        /// ready, it only clears the first two and puts a resource string in StatusBox.
        /// </summary>
        private void RefreshItemStatus()
        {
            if (!Helpers.NextPageTarget.IsReady())
            {
                Helpers.TextSetter.SetText(this.NameBox, string.Empty);
                Helpers.TextSetter.SetText(this.NoteBox, string.Empty);
                Helpers.TextSetter.SetText(this.StatusBox, Helpers.StringResources.GetString(0x2D12));
            }
            else
            {
                Helpers.TextSetter.SetText(this.NameBox, string.Empty);
                Helpers.TextSetter.SetText(this.NoteBox, string.Empty);

                // The index starts and steps by configured constants. The bound recounts
                // ProfileTable rows on every pass rather than caching the count.
                int num = Helpers.IntConstants.Get(0x71C4);
                while (num < Helpers.RowCounter.CountRows(Helpers.TableAccessor.GetRows(this.ProfileTable)))
                {
                    // A row matches when its named column, converted to a number, equals a
                    // constant. Each match appends an entry to NameBox's current text, built from
                    // the row index plus an offset and a resource string, so entries build up
                    // across the loop. NoteBox is also set on every match.
                    if (Helpers.ComboValueSelector.ToNumber(Helpers.RowAccessor2.GetValue(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(this.ProfileTable), num), Helpers.StringResources.GetString(0xB242))) == Helpers.IntConstants.Get(0x71C8))
                    {
                        TextBoxX textBoxX = this.NameBox;
                        string text = Helpers.ControlText.GetText(textBoxX);
                        int num2 = num + Helpers.IntConstants.Get(0x71CC);
                        Helpers.TextSetter.SetText(textBoxX, Helpers.MessageFormatter.Format(text, Helpers.Boxer.ToText(ref num2), Helpers.StringResources.GetString(0x4f5)));
                        Helpers.TextSetter.SetText(this.NoteBox, Helpers.StringResources.GetString(0x2D12));
                    }
                    num += Helpers.IntConstants.Get(0x71D0);
                }

                // When the collected text fails BoolCheck, NameBox is replaced by a slice of its
                // own text and StatusBox is cleared. The slice length is derived from the text's
                // converted value minus a constant. Otherwise StatusBox gets the resource string.
                if (!Helpers.BoolCheck.IsTrue(Helpers.ControlText.GetText(this.NameBox)))
                {
                    Helpers.TextSetter.SetText(this.NameBox, Helpers.ComboItemLookup.GetRow(Helpers.ControlText.GetText(this.NameBox), Helpers.IntConstants.Get(0x71D4), Helpers.IntConverter.ToInt(Helpers.ControlText.GetText(this.NameBox)) - Helpers.IntConstants.Get(0x71D8)));
                    Helpers.TextSetter.SetText(this.StatusBox, string.Empty);
                }
                else
                {
                    Helpers.TextSetter.SetText(this.StatusBox, Helpers.StringResources.GetString(0x2D12));
                }
            }
        }

        private void ProcessSignatures()
        {
            // The current time goes into cells of two seller-table rows chosen by constant
            // indexes. This happens before PopulateSellerFields and RefreshItemStatus run.
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(this.sellerTable), Helpers.IntConstants.Get(0x71DC)), Helpers.StringResources.GetString(0x3B45), Helpers.Clock.Now());
            Helpers.CellWriter.Add(Helpers.RowAccessor.GetColumns(Helpers.TableAccessor.GetRows(this.sellerTable), Helpers.IntConstants.Get(0x71E0)), Helpers.StringResources.GetString(0x3AAB), Helpers.Clock.Now());
            this.PopulateSellerFields();
            this.RefreshItemStatus();

            // The first gate asks for a signature only when signing is enabled,
            // DialogResultChecker passes, and the store has no signature of this kind for
            // recordId.
            if (Helpers.SignatureSettings.IsEnabled())
            {
                if (Helpers.DialogResultChecker.Check()
                    && !Helpers.SignatureStore.HasSignature(this.database, this.recordId, Helpers.IntConstants.Get(0x71E4)))
                {
                    // The dialog is disposed in the finally block whether or not it captured. A
                    // missed capture raises alertCount, which is passed to the alert factory, and
                    // returns. That skips the second gate, validation and every save, so the
                    // caller must run this method again.
                    CaptureSignature signature = Helpers.SignatureFactory.Create((SignatureType) Helpers.IntConstants.Get(0x71E8), this.recordId, Helpers.IntConstants.Get(0x71EC) != 0);
                    try
                    {
                        Helpers.DialogLauncher.ShowDialog(signature);
                        if (!signature.signatureCaptured)
                        {
                            this.alertCount += Helpers.IntConstants.Get(0x71F0);
                            Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.StringResources.GetString(0x9C09), this.alertCount, Helpers.IntConstants.Get(0x71F4), Helpers.IntConstants.Get(0x71F8), (DevComponents.DotNetBar.Controls.eDesktopAlertColor) Helpers.IntConstants.Get(0x71FC), (DevComponents.DotNetBar.Controls.eAlertPosition) Helpers.IntConstants.Get(0x7200)));
                            return;
                        }
                    }
                    finally
                    {
                        if (signature != null)
                        {
                            Helpers.DisposeHelper.Dispose(signature);
                        }
                    }
                }
            }

            // The second gate repeats the enable and dialog checks independently, with its own
            // signature kind. It is reached only after the first gate succeeded or was not needed.
            if (Helpers.SignatureSettings.IsEnabled()
                && Helpers.DialogResultChecker.Check())
            {
                if (!Helpers.SignatureStore.HasSignature(this.database, this.recordId, Helpers.IntConstants.Get(0x7204)))
                {
                    CaptureSignature signature2 = Helpers.SignatureFactory.Create((SignatureType) Helpers.IntConstants.Get(0x7208), this.recordId, Helpers.IntConstants.Get(0x720C) != 0);
                    try
                    {
                        Helpers.DialogLauncher.ShowDialog(signature2);
                        if (!signature2.signatureCaptured)
                        {
                            this.alertCount += Helpers.IntConstants.Get(0x7210);
                            Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.StringResources.GetString(0x9C09), this.alertCount, Helpers.IntConstants.Get(0x7214), Helpers.IntConstants.Get(0x7218), (DevComponents.DotNetBar.Controls.eDesktopAlertColor) Helpers.IntConstants.Get(0x721C), (DevComponents.DotNetBar.Controls.eAlertPosition) Helpers.IntConstants.Get(0x7220)));
                            return;
                        }
                    }
                    finally
                    {
                        if (signature2 != null)
                        {
                            Helpers.DisposeHelper.Dispose(signature2);
                        }
                    }
                }
            }

            // Once both gates pass, the wizard accept button is set and fields are reloaded from
            // rows. CheckItemState then runs, so ValidateForm sees current state.
            Helpers.WizardAcceptSetter.SetAcceptButton(this.formWizard, (eWizardFormAcceptButton) Helpers.IntConstants.Get(0x7224));
            this.PopulateFieldsFromRows();
            this.CheckItemState();

            // Nothing is saved and InitializeControls does not run unless ValidateForm returns
            // true.
            if (this.ValidateForm())
            {
                // Without a FeatureFlags value, ProfileTable is saved as it stands.
                if (Helpers.FeatureFlags.HasValue())
                {
                    // At Step 0, ProfileTable is saved directly. When Step equals one constant, or
                    // is at least another, and also equals the profile row count, only
                    // ValidateItems runs and nothing is saved.
                    if (this.Step == 0)
                    {
                        this.SaveItems(this.ProfileTable);
                    }
                    else if ((this.Step == Helpers.IntConstants.Get(0x7228)) && (Helpers.RowCounter.CountRows(Helpers.TableAccessor.GetRows(this.ProfileTable)) == this.Step))
                    {
                        this.ValidateItems();
                    }
                    else if ((this.Step >= Helpers.IntConstants.Get(0x722C)) && (Helpers.RowCounter.CountRows(Helpers.TableAccessor.GetRows(this.ProfileTable)) == this.Step))
                    {
                        this.ValidateItems();
                    }
                    else
                    {
                        // Every other Step goes through the full path: validate, prepare, build an
                        // item table, save it for recordId, and run a command for the record.
                        this.ValidateItems();
                        this.PrepareItems();
                        DataTable itemTable = this.BuildItemTable();
                        Helpers.ItemWriter.Save(this.database, itemTable, this.recordId);
                        Helpers.CommandRunner.Execute(this.database, Helpers.StringResources.GetString(0x1053E), this.recordId, Helpers.IntConstants.Get(0x7230), "", "", "");
                        // For each built row, column lists are read using the integer in the row's
                        // named column. If the selected entry of one list is non-empty, an entry
                        // of another list is compared with three resource strings in turn. The
                        // first match runs its own command and moves to the next row; no match
                        // runs nothing.
                        System.Collections.IEnumerator enumerator = Helpers.DataEnumerator.GetEnumerator(Helpers.TableAccessor.GetRows(itemTable));
                        try
                        {
                            while (Helpers.EnumeratorMoveNext.MoveNext(enumerator))
                            {
                                DataRow dataRow = (DataRow) Helpers.EnumeratorCurrent.GetCurrent(enumerator);
                                List<string>[] array = Helpers.ColumnReader.Read(this.database, Helpers.FieldAccessor.ToInt(Helpers.RowAccessor2.GetValue(dataRow, Helpers.StringResources.GetString(0x24D1))));
                                if (Helpers.StringComparer.NotEqual(Helpers.ListItemAccessor.GetItem(array[Helpers.IntConstants.Get(0x7234)], Helpers.IntConstants.Get(0x7238)), string.Empty))
                                {
                                    string text = Helpers.ListItemAccessor.GetItem(array[Helpers.IntConstants.Get(0x723C)], Helpers.IntConstants.Get(0x7240));
                                    if (Helpers.StringEquality.Equals(text, Helpers.StringResources.GetString(0x763C)))
                                    {
                                        Helpers.CommandRunner.Execute(this.database, Helpers.StringResources.GetString(0x106BC), this.recordId, Helpers.IntConstants.Get(0x7244), Helpers.StringResources.GetString(0x2D12), "", "");
                                        continue;
                                    }
                                    if (Helpers.StringEquality.Equals(text, Helpers.StringResources.GetString(0x3a3f)))
                                    {
                                        Helpers.CommandRunner.Execute(this.database, Helpers.StringResources.GetString(0x107B0), this.recordId, Helpers.IntConstants.Get(0x7248), Helpers.StringResources.GetString(0x2D12), "", "");
                                        continue;
                                    }
                                    if (Helpers.StringEquality.Equals(text, Helpers.StringResources.GetString(0x7659)))
                                    {
                                        Helpers.CommandRunner.Execute(this.database, Helpers.StringResources.GetString(0x108A6), this.recordId, Helpers.IntConstants.Get(0x724C), Helpers.StringResources.GetString(0x2D12), "", "");
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The enumerator is disposed only if it implements IDisposable, the
                            // same cleanup foreach would do.
                            if (enumerator is System.IDisposable disposable)
                            {
                                Helpers.DisposeHelper.Dispose(disposable);
                            }
                        }
                        // After the per-row commands, item state is rechecked and the built table
                        // is saved.
                        this.CheckItemState();
                        this.SaveItems(itemTable);
                    }
                }
                else
                {
                    this.SaveItems(this.ProfileTable);
                }
                this.InitializeControls();
            }
        }

        /// <summary>
        /// Tries to open a file named from the time, name and reference. The detail argument
        /// appears only in the failure alert, never in the file name.
        /// </summary>
        private void WriteLogFile(
            string name,
            string detail,
            string reference)
        {
            DateTime now = Helpers.Clock.Now();
            // The name is the formatted timestamp, name and reference, joined with separator
            // resource strings and ending in a suffix string.
            string text = Helpers.ArrayConverter.Join(new string[] {
                Helpers.StringFormatter.Format(ref now, Helpers.StringResources.GetString(0x125F)),
                Helpers.StringResources.GetString(0x11f8), name,
                Helpers.StringResources.GetString(0x11f8), reference,
                Helpers.StringResources.GetString(0x2B72)
            });
            // Splitting on the characters from FileNameChars.GetInvalid and rejoining drops those
            // characters from the name.
            text = Helpers.ArrayConverter.Join(Helpers.StringSplitter.Split(text, Helpers.FileNameChars.GetInvalid(), (StringSplitOptions) Helpers.IntConstants.Get(0x726C)));
            // A name whose converted value exceeds a constant is cut to a slice bounded by two
            // constants.
            if (Helpers.IntConverter.ToInt(text) > Helpers.IntConstants.Get(0x7270))
            {
                text = Helpers.ComboItemLookup.GetRow(text, Helpers.IntConstants.Get(0x7274), Helpers.IntConstants.Get(0x7278));
            }
            // The full path joins a special-folder path, a resource string and the cleaned name.
            // The file is opened only when ConditionEvaluator accepts that path.
            string path = Helpers.MessageFormatter.Format(Helpers.SpecialFolderResolver.GetPath((Environment.SpecialFolder) Helpers.IntConstants.Get(0x727C)), Helpers.StringResources.GetString(0x2B11), text);
            FileInfo file = Helpers.FileInfoFactory.Create(path);
            if (Helpers.ConditionEvaluator.Evaluate(path))
            {
                FileStream stream = null;
                try
                {
                    // Mode, access and share come from constants. The stream is closed in finally
                    // straight after opening, and this method writes nothing to it.
                    stream = Helpers.FileOpener.Open(file, (FileMode) Helpers.IntConstants.Get(0x7280), (FileAccess) Helpers.IntConstants.Get(0x7284), (FileShare) Helpers.IntConstants.Get(0x7288));
                }
                catch (IOException)
                {
                    // Only IOException is caught. It raises alertCount and shows an alert
                    // containing the name, detail and reference; any other exception propagates to
                    // the caller.
                    this.alertCount += Helpers.IntConstants.Get(0x728C);
                    Helpers.AlertShower.Show(Helpers.AlertFactory.Create(Helpers.ArrayConverter.Join(new string[] {
                        Helpers.StringResources.GetString(0x109A6), name, Helpers.StringResources.GetString(0x109BB),
                        detail, Helpers.StringResources.GetString(0x4F2), reference,
                        Helpers.StringResources.GetString(0x109C6)
                    }), this.alertCount, Helpers.IntConstants.Get(0x72B0), Helpers.IntConstants.Get(0x72B4), (DevComponents.DotNetBar.Controls.eDesktopAlertColor) Helpers.IntConstants.Get(0x72B8), (DevComponents.DotNetBar.Controls.eAlertPosition) Helpers.IntConstants.Get(0x72BC)));
                }
                finally
                {
                    if (stream != null)
                    {
                        Helpers.StreamCloser.Close(stream);
                    }
                }
            }
        }
    }
}
