/*
 * Fills the connection panel's labels and its option combo boxes from a query whose text is built
 * from the current combo selections. The method first runs a check on panelConnection and stops if
 * it fails. It then passes OnComboSelectionChanged for all five combos to one helper before any
 * rebinding and to another helper after it. The texts of the ComboBoxEx controls in
 * panelComboBoxes are folded into one selection string, which goes into a query run on connection,
 * and each result row writes into a LabelX found by a name built from a running index. The final
 * index then picks a switch case that sizes panelConnection and fills a growing number of combos,
 * from comboThirdE through comboThirdA, using a fixed five-row table and saved settings.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelvoLio.QBOptions;

public partial class QBOptionsUC : UserControl
{
    /// <summary>
    /// The event handler signature is only for wiring, because sender and args are never read. The
    /// result depends only on connection, panelConnection, panelComboBoxes and the five comboThird
    /// combos.
    /// </summary>
    private void BuildOptionsLayout(object sender, EventArgs args)
    {
        // When the check on panelConnection returns false, nothing below runs: no label is
        // written, no combo is rebound, and the Register calls at the end are skipped as well.
        if (!SlotHolder126.Check(panelConnection))
        {
            return;
        }

        // These five Bind calls and the five Register calls at the end use the same handler and
        // bracket all the rebinding and SetText work below. New combo changes belong between the
        // two groups, and an added combo needs a line in both.
        InstanceHolder1392.Bind(comboThirdE, OnComboSelectionChanged);
        InstanceHolder1392.Bind(comboThirdD, OnComboSelectionChanged);
        InstanceHolder1392.Bind(comboThirdC, OnComboSelectionChanged);
        InstanceHolder1392.Bind(comboThirdB, OnComboSelectionChanged);
        InstanceHolder1392.Bind(comboThirdA, OnComboSelectionChanged);
        // Only ComboBoxEx children of panelComboBoxes take part, in the order GetControls yields
        // them, and that order decides the order of the texts inside the selection string.
        System.Collections.Generic.IEnumerable<ComboBoxEx> comboBoxes = SingletonHolder33
            .GetControls(panelComboBoxes).OfType<ComboBoxEx>();
        // This variable is both the accumulator and the first-item marker: while it is still
        // empty, the next combo text uses the single-item format.
        string selection = string.Empty;
        foreach (ComboBoxEx combo in comboBoxes)
        {
            // Trace with two combos showing X and Y: on the first pass selection is empty, so it
            // becomes Create(resource 23774, X). On the second pass it is not empty, so it becomes
            // Format(resource 23753, that result, Y). If the first formatted result were empty,
            // the next combo would again take the single-item path. With no combos, selection
            // stays empty.
            selection = !SingletonHolder005.AreEqual(selection, string.Empty)
                ? InstanceHolder0112.Format(StringResources.GetString(23753), selection,
                    InstanceHolder0523.GetText(combo))
                : InstanceHolder0082.Create(StringResources.GetString(23774),
                    InstanceHolder0523.GetText(combo));
        }

        // The whole selection string goes into one query template, so an empty selection still
        // produces and runs a query.
        string query = InstanceHolder0082.Create(
            StringResources.GetString(25438), selection);
        // The number of rows returned drives both the label loop and the switch below, so it
        // decides which labels are written and how many combos are filled.
        DataTable results =
            InstanceHolder0723.Query(connection, query,
                IntConstants.GetIndex(3768),
                IntConstants.GetIndex(3772), "", "", "",
                IntConstants.GetIndex(3776) != 0);
        // index serves as the suffix of each label name and, after the loop, as the switch
        // selector. With n rows it ends at its start value plus n times the step added at the end
        // of each iteration.
        int index = IntConstants.GetIndex(3780);
        foreach (DataRow resultRow in results.Rows)
        {
            // For each row, a control name is formed from resource 25602 and the current index.
            // Matching controls are looked up among panelConnection's controls, and the element at
            // a constant position is cast to LabelX. That label's RTF is then set from the row's
            // resource-25635 column, converted to text. A found element that is not a LabelX makes
            // the cast throw InvalidCastException.
            InstanceHolder0543.SetRtf((LabelX)InstanceHolder147.Find(InstanceHolder085.GetControls(panelConnection),
                    InstanceHolder0082.Create(
                        StringResources.GetString(
                            25602), index), IntConstants.GetIndex(
                        3784) != 0)[
                    IntConstants.GetIndex(3788)], SlotHolder122.ToText(
                        SingletonHolder100.GetValue(
                            resultRow, StringResources.GetString(25635))));
            // Advancing after the label write means the first row uses the starting index and each
            // later row uses one more step.
            index += IntConstants.GetIndex(3792);
        }

        // options holds the fixed choices offered by the combos. It is filled in code below, not
        // from the query result.
        DataTable options = InstanceHolder1382.CreateTable();
        // Both columns are typed string. Their names come from resources 25662 and 25679, and the
        // same ids are passed to the two column-binding calls for every combo, so a change to one
        // must be matched in those calls.
        DataColumn valueColumn = SlotHolder070.AddColumn(
            SingletonHolder28.GetColumns(options),
            StringResources.GetString(25662), SingletonHolder124.GetTypeFromHandle(typeof(string).TypeHandle));
        DataColumn textColumn = SlotHolder070.AddColumn(
            SingletonHolder28.GetColumns(options),
            StringResources.GetString(25679), SingletonHolder124.GetTypeFromHandle(typeof(string).TypeHandle));
        // Each of the five row blocks follows the same pattern: create a new row, set both columns
        // from a resource pair, insert it at the current row count, then call AcceptChanges.
        DataRow row = SlotHolder133.NewRow(options);
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25662), StringResources.GetString(25694));
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25679), StringResources.GetString(25719));
        // Inserting at the current count places the row at the end, so the five choices keep the
        // order in which they are written here.
        SingletonHolder56.InsertAt(
            InstanceHolder113.GetRows(options), row,
            InstanceHolder0183.GetCount(
                InstanceHolder113.GetRows(options)));
        SingletonHolder1032.AcceptChanges(options);
        row = SlotHolder133.NewRow(options);
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25662), StringResources.GetString(25750));
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25679), StringResources.GetString(25773));
        SingletonHolder56.InsertAt(
            InstanceHolder113.GetRows(options), row,
            InstanceHolder0183.GetCount(
                InstanceHolder113.GetRows(options)));
        SingletonHolder1032.AcceptChanges(options);
        row = SlotHolder133.NewRow(options);
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25662), StringResources.GetString(25798));
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25679), StringResources.GetString(25815));
        SingletonHolder56.InsertAt(
            InstanceHolder113.GetRows(options), row,
            InstanceHolder0183.GetCount(
                InstanceHolder113.GetRows(options)));
        SingletonHolder1032.AcceptChanges(options);
        row = SlotHolder133.NewRow(options);
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25662), StringResources.GetString(25832));
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25679), StringResources.GetString(25857));
        SingletonHolder56.InsertAt(
            InstanceHolder113.GetRows(options), row,
            InstanceHolder0183.GetCount(
                InstanceHolder113.GetRows(options)));
        SingletonHolder1032.AcceptChanges(options);
        row = SlotHolder133.NewRow(options);
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25662), StringResources.GetString(25882));
        SingletonHolder23.SetItem(row,
            StringResources.GetString(25679), StringResources.GetString(25893));
        SingletonHolder56.InsertAt(
            InstanceHolder113.GetRows(options), row,
            InstanceHolder0183.GetCount(
                InstanceHolder113.GetRows(options)));
        SingletonHolder1032.AcceptChanges(options);
        // Only savedA is initialized here. The other saved strings and the tables are assigned
        // only inside the cases that use them.
        string savedE, savedD, savedC, savedB;
        DataTable tableD, tableC, tableB, tableA;
        string savedA = string.Empty;
        // The selector is the final index minus another constant, so it depends on how many rows
        // the query returned. Each case from 0 to 4 fills one more combo than the case before,
        // always in the order E, D, C, B, A. Any other value leaves every combo alone and only
        // sets the panel's visibility.
        switch (index - IntConstants.GetIndex(3796))
        {
            // Case 0 sizes the panel from its own constant pair and fills only comboThirdE. The
            // other four combos keep whatever data source and text they already had.
            case 0:
                InstanceHolder120.SetSize(panelConnection, new Size(
                        IntConstants.GetIndex(3800), IntConstants.GetIndex(3804)));
                // comboThirdE is bound to options itself, while each later combo gets the result
                // of SingletonHolder61.Copy(options). Every combo is set up in the same order:
                // data source, the 25679 column name, the 25662 column name, text, then
                // visibility.
                SingletonHolder082.Bind(comboThirdE, options);
                InstanceHolder040.Bind(comboThirdE,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdE,
                    StringResources.GetString(25662));
                // Each combo reads its own setting key from connection: 25904 for E, 25927 for D,
                // 25950 for C, 25973 for B and 25996 for A.
                savedE = InstanceHolder003.GetSetting(connection, StringResources.GetString(25904));
                // An empty stored value gives string.Empty. Otherwise the stored value is set as
                // it is, with no check against the five option rows.
                SingletonHolder68.SetText(comboThirdE,
                    !SlotHolder013.IsEmpty(savedE)
                        ? savedE
                        : string.Empty);
                // A combo's visibility comes from a constant chosen per case, not from its saved
                // value or its option rows.
                SingletonHolder032.SetVisible(comboThirdE, IntConstants.GetIndex(3808) != 0);
                break;
            // Case 1 repeats the comboThirdE block with a different size pair and then adds
            // comboThirdD. Each later case repeats every earlier block and adds one more combo, so
            // a change to one combo's setup has to be made in every case that contains it.
            case 1:
                InstanceHolder120.SetSize(panelConnection, new Size(
                        IntConstants.GetIndex(3812), IntConstants.GetIndex(3816)));
                SingletonHolder082.Bind(comboThirdE, options);
                InstanceHolder040.Bind(comboThirdE,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdE,
                    StringResources.GetString(25662));
                savedE = InstanceHolder003.GetSetting(connection, StringResources.GetString(25904));
                SingletonHolder68.SetText(comboThirdE,
                    !SlotHolder013.IsEmpty(savedE)
                        ? savedE
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdE, IntConstants.GetIndex(3820) != 0);
                tableD = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdD, tableD);
                InstanceHolder040.Bind(comboThirdD,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdD,
                    StringResources.GetString(25662));
                savedD = InstanceHolder003.GetSetting(connection, StringResources.GetString(25927));
                SingletonHolder68.SetText(comboThirdD,
                    !SlotHolder013.IsEmpty(savedD)
                        ? savedD
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdD, IntConstants.GetIndex(3824) != 0);
                break;
            // Case 2 fills comboThirdE and comboThirdD as before and adds comboThirdC, bound to
            // another Copy result and read from the 25950 setting.
            case 2:
                InstanceHolder120.SetSize(panelConnection, new Size(
                        IntConstants.GetIndex(3828), IntConstants.GetIndex(3832)));
                SingletonHolder082.Bind(comboThirdE, options);
                InstanceHolder040.Bind(comboThirdE,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdE,
                    StringResources.GetString(25662));
                savedE = InstanceHolder003.GetSetting(connection, StringResources.GetString(25904));
                SingletonHolder68.SetText(comboThirdE,
                    !SlotHolder013.IsEmpty(savedE)
                        ? savedE
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdE, IntConstants.GetIndex(3836) != 0);
                tableD = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdD, tableD);
                InstanceHolder040.Bind(comboThirdD,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdD,
                    StringResources.GetString(25662));
                savedD = InstanceHolder003.GetSetting(connection, StringResources.GetString(25927));
                SingletonHolder68.SetText(comboThirdD,
                    !SlotHolder013.IsEmpty(savedD)
                        ? savedD
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdD, IntConstants.GetIndex(3840) != 0);
                tableC = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdC, tableC);
                InstanceHolder040.Bind(comboThirdC,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdC,
                    StringResources.GetString(25662));
                savedC = InstanceHolder003.GetSetting(connection, StringResources.GetString(25950));
                SingletonHolder68.SetText(comboThirdC,
                    !SlotHolder013.IsEmpty(savedC)
                        ? savedC
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdC, IntConstants.GetIndex(3844) != 0);
                break;
            // Case 3 adds comboThirdB after E, D and C, with its own size pair and visibility
            // constants.
            case 3:
                InstanceHolder120.SetSize(panelConnection, new Size(
                        IntConstants.GetIndex(3848), IntConstants.GetIndex(3852)));
                SingletonHolder082.Bind(comboThirdE, options);
                InstanceHolder040.Bind(comboThirdE,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdE,
                    StringResources.GetString(25662));
                savedE = InstanceHolder003.GetSetting(connection, StringResources.GetString(25904));
                SingletonHolder68.SetText(comboThirdE,
                    !SlotHolder013.IsEmpty(savedE)
                        ? savedE
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdE, IntConstants.GetIndex(3856) != 0);
                tableD = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdD, tableD);
                InstanceHolder040.Bind(comboThirdD,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdD,
                    StringResources.GetString(25662));
                savedD = InstanceHolder003.GetSetting(connection, StringResources.GetString(25927));
                SingletonHolder68.SetText(comboThirdD,
                    !SlotHolder013.IsEmpty(savedD)
                        ? savedD
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdD, IntConstants.GetIndex(3860) != 0);
                tableC = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdC, tableC);
                InstanceHolder040.Bind(comboThirdC,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdC,
                    StringResources.GetString(25662));
                savedC = InstanceHolder003.GetSetting(connection, StringResources.GetString(25950));
                SingletonHolder68.SetText(comboThirdC,
                    !SlotHolder013.IsEmpty(savedC)
                        ? savedC
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdC, IntConstants.GetIndex(3864) != 0);
                tableB = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdB, tableB);
                InstanceHolder040.Bind(comboThirdB,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdB,
                    StringResources.GetString(25662));
                savedB = InstanceHolder003.GetSetting(connection, StringResources.GetString(25973));
                SingletonHolder68.SetText(comboThirdB,
                    !SlotHolder013.IsEmpty(savedB)
                        ? savedB
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdB, IntConstants.GetIndex(3868) != 0);
                break;
            // Case 4 is the only case that sets up comboThirdA, so it is also the only place where
            // savedA is read from its setting.
            case 4:
                InstanceHolder120.SetSize(panelConnection, new Size(
                        IntConstants.GetIndex(3872), IntConstants.GetIndex(3876)));
                SingletonHolder082.Bind(comboThirdE, options);
                InstanceHolder040.Bind(comboThirdE,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdE,
                    StringResources.GetString(25662));
                savedE = InstanceHolder003.GetSetting(connection, StringResources.GetString(25904));
                SingletonHolder68.SetText(comboThirdE,
                    !SlotHolder013.IsEmpty(savedE)
                        ? savedE
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdE, IntConstants.GetIndex(3880) != 0);
                tableD = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdD, tableD);
                InstanceHolder040.Bind(comboThirdD,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdD,
                    StringResources.GetString(25662));
                savedD = InstanceHolder003.GetSetting(connection, StringResources.GetString(25927));
                SingletonHolder68.SetText(comboThirdD,
                    !SlotHolder013.IsEmpty(savedD)
                        ? savedD
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdD, IntConstants.GetIndex(3884) != 0);
                tableC = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdC, tableC);
                InstanceHolder040.Bind(comboThirdC,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdC,
                    StringResources.GetString(25662));
                savedC = InstanceHolder003.GetSetting(connection, StringResources.GetString(25950));
                SingletonHolder68.SetText(comboThirdC,
                    !SlotHolder013.IsEmpty(savedC)
                        ? savedC
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdC, IntConstants.GetIndex(3888) != 0);
                tableB = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdB, tableB);
                InstanceHolder040.Bind(comboThirdB,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdB,
                    StringResources.GetString(25662));
                savedB = InstanceHolder003.GetSetting(connection, StringResources.GetString(25973));
                SingletonHolder68.SetText(comboThirdB,
                    !SlotHolder013.IsEmpty(savedB)
                        ? savedB
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdB, IntConstants.GetIndex(3892) != 0);
                // comboThirdA follows the same sequence as the other combos: a Copy of options,
                // both column names, the saved text, then a visibility constant.
                tableA = SingletonHolder61.Copy(options);
                SingletonHolder082.Bind(comboThirdA, tableA);
                InstanceHolder040.Bind(comboThirdA,
                    StringResources.GetString(25679));
                InstanceHolder0643.Bind(comboThirdA,
                    StringResources.GetString(25662));
                savedA = InstanceHolder003.GetSetting(connection, StringResources.GetString(25996));
                SingletonHolder68.SetText(comboThirdA,
                    !SlotHolder013.IsEmpty(savedA)
                        ? savedA
                        : string.Empty);
                SingletonHolder032.SetVisible(comboThirdA, IntConstants.GetIndex(3896) != 0);

                break;
            // A selector outside 0 to 4 binds no combo and sets no text. It only passes
            // panelConnection a visibility flag made by comparing a constant with zero.
            default:
                SingletonHolder032.SetVisible(
                    panelConnection, IntConstants.GetIndex(
                        3900) !=
                    0);
                break;
        }

        // These calls run after every case, including default, so all five combos are passed to
        // Register even when the switch did not bind them.
        InstanceHolder006.Register(comboThirdE, OnComboSelectionChanged);
        InstanceHolder006.Register(comboThirdD, OnComboSelectionChanged);
        InstanceHolder006.Register(comboThirdC, OnComboSelectionChanged);
        InstanceHolder006.Register(comboThirdB, OnComboSelectionChanged);
        InstanceHolder006.Register(comboThirdA, OnComboSelectionChanged);
    }
}
