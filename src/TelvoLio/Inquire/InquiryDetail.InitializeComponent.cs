/*
 * Copies table cell values into form controls, taking row indexes and column names from resources.
 */
using System;
using Singletons;

namespace TelvoLio.Inquire
{
    public partial class InquiryDetail : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// isDirty chooses whether history or export controls are filled; failed date conversions
        /// are caught.
        /// </summary>
        private void InitializeComponent()
        {
            serialBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31908)][StringTable.ReadInternedString(66775)].ToString();
            actionBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31912)][StringTable.ReadInternedString(66848)].ToString();
            barrelBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31916)][StringTable.ReadInternedString(66722)].ToString();
            caliberBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31920)][StringTable.ReadInternedString(66747)].ToString();
            modelBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31924)][StringTable.ReadInternedString(66764)].ToString();
            makeBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31928)][StringTable.ReadInternedString(66800)].ToString();
            ownerBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31932)][StringTable.ReadInternedString(66823)].ToString();
            firearmNameBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31936)][StringTable.ReadInternedString(86919)].ToString();
            searchCodeBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31940)][StringTable.ReadInternedString(100545)].ToString();
            searchSerialBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31944)][StringTable.ReadInternedString(100593)].ToString();
            searchModelBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31948)][StringTable.ReadInternedString(100653)].ToString();
            searchMakeBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31952)][StringTable.ReadInternedString(100713)].ToString();
            searchOwnerBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31956)][StringTable.ReadInternedString(100761)].ToString();
            searchNameBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31960)][StringTable.ReadInternedString(100813)].ToString();
            searchTypeBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31964)][StringTable.ReadInternedString(100857)].ToString();
            searchCaliberBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31968)][StringTable.ReadInternedString(100901)].ToString();
            searchFromPicker.Value = Convert.ToDateTime(firearmTable.Rows[ResourceReader.ReadInt32(31972)][StringTable.ReadInternedString(100497)]);
            if (isDirty)
            {
                historyGroup.Visible = ResourceReader.ReadInt32(31976) != 0;
                historyNameBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(31980)][StringTable.ReadInternedString(101013)].ToString();
                historyAmountBox.Text = detailTable.Rows[ResourceReader.ReadInt32(31984)][StringTable.ReadInternedString(120406)].ToString();
                historyLocationBox.Text = detailTable.Rows[ResourceReader.ReadInt32(31988)][StringTable.ReadInternedString(120431)].ToString();
                historyOwnerBox.Text = detailTable.Rows[ResourceReader.ReadInt32(31992)][StringTable.ReadInternedString(120452)].ToString();
                historyNotesBox.Text = detailTable.Rows[ResourceReader.ReadInt32(31996)][StringTable.ReadInternedString(120475)].ToString();
                historyStatusBox.Text = detailTable.Rows[ResourceReader.ReadInt32(32000)][StringTable.ReadInternedString(120502)].ToString();
                historyDateBox.Text = detailTable.Rows[ResourceReader.ReadInt32(32004)][StringTable.ReadInternedString(120535)].ToString();
                historyTypeBox.Text = detailTable.Rows[ResourceReader.ReadInt32(32008)][StringTable.ReadInternedString(120564)].ToString();
                try
                {
                    historyDatePicker.Value = Convert.ToDateTime(firearmTable.Rows[ResourceReader.ReadInt32(32012)][StringTable.ReadInternedString(100949)]);
                }
                catch
                {
                }
            }
            else
            {
                exportGroup.Visible = ResourceReader.ReadInt32(32016) != 0;
                exportNameBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32020)][StringTable.ReadInternedString(101013)].ToString();
                exportPathBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32024)][StringTable.ReadInternedString(101077)].ToString();
                exportFormatBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32028)][StringTable.ReadInternedString(101153)].ToString();
                exportRemarksBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32032)][StringTable.ReadInternedString(101229)].ToString();
                exportStatusBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32036)][StringTable.ReadInternedString(101293)].ToString();
                exportCountBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32040)][StringTable.ReadInternedString(101361)].ToString();
                exportSearchBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32044)][StringTable.ReadInternedString(101493)].ToString();
                exportFilterBox.Text = firearmTable.Rows[ResourceReader.ReadInt32(32048)][StringTable.ReadInternedString(101553)].ToString();
                exportCodeBox.Text = SingletonHolder0674.Invoke()
                    ? firearmTable.Rows[ResourceReader.ReadInt32(32056)][StringTable.ReadInternedString(101421)].ToString() + StringTable.ReadInternedString(120571) + firearmTable.Rows[ResourceReader.ReadInt32(32060)][StringTable.ReadInternedString(115893)].ToString()
                    : firearmTable.Rows[ResourceReader.ReadInt32(32052)][StringTable.ReadInternedString(101421)].ToString();
                if (firearmTable.Rows[ResourceReader.ReadInt32(32064)][StringTable.ReadInternedString(101553)].ToString() == StringTable.ReadInternedString(120590))
                {
                    exportCodeBox.Visible = ResourceReader.ReadInt32(32068) != 0;
                    exportTitleLabel.Visible = ResourceReader.ReadInt32(32072) != 0;
                    exportCodeBox.Enabled = ResourceReader.ReadInt32(32076) != 0;
                }
                else
                {
                    exportCodeBox.Visible = ResourceReader.ReadInt32(32080) != 0;
                    exportTitleLabel.Visible = ResourceReader.ReadInt32(32084) != 0;
                    exportCodeBox.Enabled = ResourceReader.ReadInt32(32088) != 0;
                }
                if (firearmTable.Rows[ResourceReader.ReadInt32(32092)][StringTable.ReadInternedString(101553)].ToString() == StringTable.ReadInternedString(120599))
                {
                    exportSearchBox.Visible = ResourceReader.ReadInt32(32096) != 0;
                    exportFormatLabel.Visible = ResourceReader.ReadInt32(32100) != 0;
                    exportSearchBox.Enabled = ResourceReader.ReadInt32(32104) != 0;
                }
                else
                {
                    exportSearchBox.Visible = ResourceReader.ReadInt32(32108) != 0;
                    exportFormatLabel.Visible = ResourceReader.ReadInt32(32112) != 0;
                    exportSearchBox.Enabled = ResourceReader.ReadInt32(32116) != 0;
                }
                try
                {
                    exportDatePicker.Value = Convert.ToDateTime(firearmTable.Rows[ResourceReader.ReadInt32(32120)][StringTable.ReadInternedString(100949)]);
                }
                catch
                {
                    exportTitleLabel.Visible = ResourceReader.ReadInt32(32124) != 0;
                    exportCodeBox.Visible = ResourceReader.ReadInt32(32128) != 0;
                }
            }
            try
            {
                notesBox.Text = historyTable.Rows[ResourceReader.ReadInt32(32132)][StringTable.ReadInternedString(120606)].ToString();
            }
            catch
            {
            }
        }
    }
}
