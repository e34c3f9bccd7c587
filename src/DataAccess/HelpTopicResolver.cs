using System.Windows.Forms;
using TelvoLio.WebHelp;

namespace DataAccess
{
    // Helper call: the help window for a form; an open help window (named "ActiveHelp") is reused, as the other help handlers do.
    internal static class HelpTopicResolver
    {
        public static HelpForm ForForm(Form owner)
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.Name == "ActiveHelp" && open is HelpForm existing)
                {
                    return existing;
                }
            }
            HelpForm help = new HelpForm();
            help.Name = "ActiveHelp";
            return help;
        }

        public static HelpForm Call(Form owner) => ForForm(owner);
        public static HelpForm Execute(Form owner) => ForForm(owner);
        public static HelpForm Invoke(Form owner) => ForForm(owner);
        public static HelpForm Run(Form owner) => ForForm(owner);
    }
}
