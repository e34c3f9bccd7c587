/*
 * Fills the option combo boxes of QBOptionsUC from database tables and restores each box's saved
 * text. LoadQBOptions opens a DBConnect, loads a set of DataTables through
 * InstanceHolder0723.GetTable, and hands each combo its table through the local BindCombo, which
 * reads saved text through the connection field rather than the local db. Between the two groups
 * of combos it writes an entry count, or a single fixed value, to connection and sets
 * panelConnection. The same fourteen combos and RefreshFromComboBox handler go to one call before
 * any binding and to another after all of it.
 */
#nullable disable
using DevComponents.DotNetBar.Controls;
using Singletons;
using System;
using System.Data;

namespace TelvoLio.QBOptions;

public partial class QBOptionsUC : System.Windows.Forms.UserControl
{
    private void LoadQBOptions()
    {
        DBConnect db = SingletonHolder1102.Open(StringResources.GetString(16745));

        InstanceHolder1412.Apply(db, StringResources.GetString(22726));

        // optionCombos is walked twice, at the start and at the end, so a combo bound below but
        // left out of this array misses both calls.
        ComboBoxEx[] optionCombos =
        {
            comboRow2J, comboRow2I, comboRow2H, comboRow2G, comboRow2F, comboRow2E, comboRow2D,
            comboRow2C, comboRow2B, comboRow2A, comboFourthD, comboFourthC, comboFourthA, comboFourthB
        };

        foreach (ComboBoxEx combo in optionCombos)
            InstanceHolder1392.Bind(combo, new EventHandler(RefreshFromComboBox));

        DataTable tAccts1 = InstanceHolder0723.GetTable(db, StringResources.GetString(24002), IntConstants.GetIndex(3572), IntConstants.GetIndex(3576), StringResources.GetString(24132), "", "", IntConstants.GetIndex(3580) != 0);
        AddNewRow(tAccts1);
        DataTable tAccts2 = InstanceHolder0723.GetTable(db, StringResources.GetString(24163), IntConstants.GetIndex(3584), IntConstants.GetIndex(3588), StringResources.GetString(24355), StringResources.GetString(24368), "", IntConstants.GetIndex(3592) != 0);
        AddNewRow(tAccts2);
        // f, g, h and i each come from SingletonHolder61.Copy(tAccts2), taken after
        // AddNewRow(tAccts2). They go to comboRow2F through comboRow2C, while comboRow2H gets
        // tAccts2 itself.
        DataTable f = SingletonHolder61.Copy(tAccts2);
        DataTable g = SingletonHolder61.Copy(tAccts2);
        DataTable h = SingletonHolder61.Copy(tAccts2);
        DataTable i = SingletonHolder61.Copy(tAccts2);
        // j reads the same resource as tAccts2 but with different index and text arguments, and
        // gets its own AddNewRow before going to comboRow2I.
        DataTable j = InstanceHolder0723.GetTable(db, StringResources.GetString(24163), IntConstants.GetIndex(3596), IntConstants.GetIndex(3600), StringResources.GetString(24391), StringResources.GetString(24412), "", IntConstants.GetIndex(3604) != 0);
        AddNewRow(j);
        DataTable k = InstanceHolder0723.GetTable(db, StringResources.GetString(24447), IntConstants.GetIndex(3608), IntConstants.GetIndex(3612), "", "", "", IntConstants.GetIndex(3616) != 0);
        AddNewRow(k);
        // l, m, n and o share one resource and differ in their fourth argument and indexes. They
        // are loaded here but bound only after the entries block, to the four comboFourth boxes.
        DataTable l = InstanceHolder0723.GetTable(db, StringResources.GetString(24502), IntConstants.GetIndex(3620), IntConstants.GetIndex(3624), StringResources.GetString(24676), "", "", IntConstants.GetIndex(3628) != 0);
        AddNewRow(l);
        DataTable m = InstanceHolder0723.GetTable(db, StringResources.GetString(24502), IntConstants.GetIndex(3632), IntConstants.GetIndex(3636), StringResources.GetString(24701), "", "", IntConstants.GetIndex(3640) != 0);
        AddNewRow(m);
        DataTable n = InstanceHolder0723.GetTable(db, StringResources.GetString(24502), IntConstants.GetIndex(3644), IntConstants.GetIndex(3648), StringResources.GetString(24716), "", "", IntConstants.GetIndex(3652) != 0);
        AddNewRow(n);
        DataTable o = InstanceHolder0723.GetTable(db, StringResources.GetString(24502), IntConstants.GetIndex(3656), IntConstants.GetIndex(3660), StringResources.GetString(24737), "", "", IntConstants.GetIndex(3664) != 0);
        AddNewRow(o);

        // Binds source to combo and applies two fixed resource strings before restoring the saved
        // text. A saved value that SlotHolder013.IsEmpty rejects is replaced by string.Empty.
        // settingKey selects the setting's resource string, and flagIndex selects the boolean
        // passed to InstanceHolder1393.Set.
        void BindCombo(ComboBoxEx combo, DataTable source, int settingKey, int flagIndex)
        {
            SingletonHolder082.Bind(combo, source);
            InstanceHolder040.Bind(combo, StringResources.GetString(16791));
            InstanceHolder0643.Bind(combo, StringResources.GetString(8811));
            string saved = InstanceHolder1053.Read(connection, StringResources.GetString(settingKey));
            SingletonHolder68.SetText(combo, !SlotHolder013.IsEmpty(saved) ? saved : string.Empty);
            InstanceHolder1393.Set(combo, IntConstants.GetIndex(flagIndex) != 0);
        }

        BindCombo(comboRow2J, tAccts1, 24764, 3668);
        BindCombo(comboRow2I, j, 24789, 3672);
        BindCombo(comboRow2H, tAccts2, 24818, 3676);
        // s gets no AddNewRow call, unlike the tables loaded above. Its copy y goes to comboRow2B.
        DataTable s = InstanceHolder0723.GetTable(db, StringResources.GetString(24849), IntConstants.GetIndex(3680), IntConstants.GetIndex(3684), "", "", "", IntConstants.GetIndex(3688) != 0);
        BindCombo(comboRow2G, s, 24904, 3692);
        BindCombo(comboRow2F, f, 24937, 3696);
        BindCombo(comboRow2E, g, 24964, 3700);
        BindCombo(comboRow2D, h, 25001, 3704);
        BindCombo(comboRow2C, i, 25024, 3708);
        DataTable y = SingletonHolder61.Copy(s);
        BindCombo(comboRow2B, y, 25053, 3712);
        BindCombo(comboRow2A, k, 25094, 3716);

        // The row count of entries picks the branch. Above the IntConstants threshold, the count
        // and each row's value are saved. Otherwise one fixed value is written under a different
        // key in the same section.
        DataTable entries = ExpandDelimitedRows(InstanceHolder0723.GetTable(db, StringResources.GetString(25133), IntConstants.GetIndex(3720), IntConstants.GetIndex(3724), "", "", "", IntConstants.GetIndex(3728) != 0));
        if (InstanceHolder0183.Count(InstanceHolder113.Rows(entries)) > IntConstants.GetIndex(3732))
        {
            DBConnect conn = connection;
            string section = StringResources.GetString(22886);
            string countKey = StringResources.GetString(22780);
            int entryCount = InstanceHolder0183.Count(InstanceHolder113.Rows(entries));
            SingletonHolder63.Execute(conn, section, countKey, InstanceHolder0172.Format(ref entryCount));
            // The row count is re-read on every pass. Each row's column value is saved under a key
            // that InstanceHolder0082.Create builds from a resource string and idx.
            for (int idx = IntConstants.GetIndex(3736); idx < InstanceHolder0183.Count(InstanceHolder113.Rows(entries)); idx += IntConstants.GetIndex(3740))
            {
                InstanceHolder095.Save(connection, InstanceHolder0082.Create(StringResources.GetString(25172), (object)idx), SlotHolder122.ToText(SingletonHolder100.GetValue(InstanceHolder026.GetAt(InstanceHolder113.Rows(entries), idx), StringResources.GetString(25199))));
            }
            SingletonHolder032.Apply(panelConnection, IntConstants.GetIndex(3744) != 0);
        }
        else
        {
            SingletonHolder63.Execute(connection, StringResources.GetString(22886), StringResources.GetString(22979), StringResources.GetString(16767));
            SingletonHolder032.Apply(panelConnection, IntConstants.GetIndex(3748) != 0);
        }

        // The comboFourth boxes are bound only after the entries block has written to connection,
        // so their saved-text reads come after those writes.
        BindCombo(comboFourthD, l, 25230, 3752);
        BindCombo(comboFourthC, m, 25285, 3756);
        BindCombo(comboFourthA, n, 25330, 3760);
        BindCombo(comboFourthB, o, 25381, 3764);

        // Runs after every BindCombo call, so each combo's data and text are set before
        // RefreshFromComboBox is passed to InstanceHolder006.Register.
        foreach (ComboBoxEx combo in optionCombos)
            InstanceHolder006.Register(combo, new EventHandler(RefreshFromComboBox));
    }
}
