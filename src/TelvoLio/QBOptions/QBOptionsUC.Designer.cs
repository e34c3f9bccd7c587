namespace TelvoLio.QBOptions
{
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Windows.Forms;
    using Singletons;

    public partial class QBOptionsUC : UserControl
    {
        private void RefreshFromComboBox(object sender, EventArgs e)
        {
            ComboBoxEx DDL = (ComboBoxEx) sender;
            SingletonHolder63.Invoke(connection,
                SlotHolder122.ToText(InstanceHolder0523.Invoke(DDL)),
                SlotHolder122.ToText(SlotHolder111.Invoke(DDL)),
                InstanceHolder0802.Invoke(DDL));
        }

        private void HandleOptionChanged(object sender, EventArgs e)
        {
            LoadQBOptions();
        }
    }
}
