/*
 * Switches the input box's foreground color back and forth between two values, four times in all,
 * calling InstanceHolder52 after each change and passing SelfHolder147 a flag between changes.
 */
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Core.UI
{
    public partial class EditFirearmForm : OfficeForm
    {
        void UpdateStatusMessages()
        {
            Holder038.SetForeColor(inputBox, InstanceHolder1177.Invoke());
            InstanceHolder52.Invoke();
            // The flags come from IntConstants with keys 80096, 80100 and 80104, one per step. The
            // sequence ends on the SingletonHolder1174 color.
            SelfHolder147.Invoke(IntConstants.GetFlag(80096));
            Holder038.SetForeColor(inputBox, SingletonHolder1174.Invoke());
            InstanceHolder52.Invoke();
            SelfHolder147.Invoke(IntConstants.GetFlag(80100));
            Holder038.SetForeColor(inputBox, InstanceHolder1177.Invoke());
            InstanceHolder52.Invoke();
            SelfHolder147.Invoke(IntConstants.GetFlag(80104));
            Holder038.SetForeColor(inputBox, SingletonHolder1174.Invoke());
            InstanceHolder52.Invoke();
        }
    }
}
