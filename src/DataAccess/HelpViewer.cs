using System.Windows.Forms;

namespace DataAccess
{
    /// <summary>Opens the help window for a form (an open help window is reused).</summary>
    public class HelpViewer
    {
        private readonly Form owner;

        public HelpViewer(Form owner)
        {
            this.owner = owner;
        }

        public void Show()
        {
            HelpTopicResolver.ForForm(owner).Show();
        }
    }
}
