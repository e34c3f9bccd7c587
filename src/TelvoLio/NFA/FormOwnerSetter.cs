using System;
using TelvoLio.WebHelp;

namespace TelvoLio.NFA
{
    // Helper call: sets the help window's topic.
    internal static class FormOwnerSetter
    {
        public static void Invoke(HelpForm form, string topic) => form.HelpTopic = topic;
    }
}
