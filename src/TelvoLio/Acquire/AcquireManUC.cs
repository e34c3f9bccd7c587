/*
 * Builds a WinForms user control for acquisition work. The constructor sets up two database
 * connections from the same resource string, a data-access object, a PDF exporter and empty
 * tables. It then derives a flag from a profile comparison, picks a random record id and passes
 * itself and its parent to a holder call. After InitializeComponent, it sets one member on each of
 * twelve panels through reflection. ComposedLabel and MainParentForm are worked out again on every
 * read.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;
using TelvoLio.Utility;

namespace TelvoLio.Acquire
{
    public partial class AcquireManUC : System.Windows.Forms.UserControl
    {
        public AcquireManUC(DevComponents.DotNetBar.OfficeForm parent)
        {
            connection = new DBConnect(ResourceStrings.Get(30553));
            dataAccess = new DataAccess();
            acquireReporter = new CustomerPdfExporter();
            configuredLimit = EmbeddedBlob.ReadInt32(18412);
            currentFilter = string.Empty;
            dataTable = new DataTable();
            acquireTable2 = new DataTable();
            cachedSelection = string.Empty;

            string profileValue = DefaultHolder67.Invoke().Rows[EmbeddedBlob.ReadInt32(18416)][ResourceStrings.Get(1262)].ToString();
            bool matches = SelfInstanceHolder135.Invoke(DefaultHolder53.Invoke(), SingletonHolder136.Invoke(profileValue));
            // The match result becomes 0 or 1 before the comparison, so the flag is true only when
            // the stored number is below that value.
            isThresholdExceeded = (matches ? 1 : 0) > EmbeddedBlob.ReadInt32(18420);

            // Random.Next excludes its upper bound, so recordId is at least the first stored bound
            // and below the second.
            recordId = new Random().Next(EmbeddedBlob.ReadInt32(18424), EmbeddedBlob.ReadInt32(18428));
            currentKey = string.Empty;
            backupConnection = new DBConnect(ResourceStrings.Get(30553));

            SelfInstanceHolder005.Invoke(this, parent);

            InitializeComponent();

            // These calls come after InitializeComponent, which is where the designer assigns the
            // panel fields.
            EnablePanelProperty(detailsExpandablePanel, 18432);
            EnablePanelProperty(detailsExpandablePanel2, 18448);
            EnablePanelProperty(gridPanel, 18464);
            EnablePanelProperty(switchPanel, 18480);
            EnablePanelProperty(manualPanel, 18496);
            EnablePanelProperty(buttonPanel, 18512);
            EnablePanelProperty(footerPanel, 18528);
            EnablePanelProperty(detailsPanel, 18544);
            EnablePanelProperty(detailPanel, 18560);
            EnablePanelProperty(contentPanel, 18576);
            EnablePanelProperty(actionGroupPanel, 18592);
            EnablePanelProperty(actionsGroup, 18608);
        }

        /// <summary>
        /// Reads four consecutive 32-bit integers at offset: binding flags, argument count, the
        /// index of the boolean argument, and its value, where nonzero means true. The call sites
        /// step by 16, so offset 18432 reads 18432, 18436, 18440 and 18444. Other argument slots
        /// stay null.
        /// </summary>
        private static void EnablePanelProperty(Control target, int offset)
        {
            BindingFlags flags = (BindingFlags)EmbeddedBlob.ReadInt32(offset);
            object[] args = new object[EmbeddedBlob.ReadInt32(offset + 4)];
            args[EmbeddedBlob.ReadInt32(offset + 8)] = EmbeddedBlob.ReadInt32(offset + 12) != 0;
            typeof(Panel).InvokeMember(ResourceStrings.Get(49641), flags, null, target, args);
        }

        internal OfficeForm MyParent
        {
            get { return mainForm; }
            set { mainForm = value; }
        }

        private string ComposedLabel
        {
            get
            {
                // A non-empty stored value wins, and the query result is never written back, so
                // the query runs again on every read.
                if (!string.IsNullOrEmpty(dataAccess[ResourceStrings.Get(32288)]))
                {
                    return dataAccess[ResourceStrings.Get(32288)];
                }

                DataTable loDT = dataAccess.Select(ResourceStrings.Get(32327), DefaultHolder19.Invoke(), EmbeddedBlob.ReadInt32(8652), "", "", "", EmbeddedBlob.ReadInt32(8656) != 0);

                // If the query returns too few rows, Rows throws. Null cells become empty text in
                // Concat.
                object first = loDT.Rows[EmbeddedBlob.ReadInt32(8660)][ResourceStrings.Get(32422)];
                string firstText = first?.ToString();
                string separator = ResourceStrings.Get(14207);
                object second = loDT.Rows[EmbeddedBlob.ReadInt32(8664)][ResourceStrings.Get(32449)];
                string secondText = second?.ToString();

                return string.Concat(firstText, separator, secondText);
            }
        }

        public DataTable AcquireDT
        {
            get { return acquireTable3; }
            set { acquireTable3 = value; }
        }
        public Form MainParentForm
        {
            get
            {
                // The form is looked up again on each access.
                return FindParentForm(SingletonHolder033.Invoke(this));
            }
        }
    }
}
