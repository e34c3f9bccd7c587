namespace TelvoLio.ClassExtenders
{
    /// <summary>Help topics by name (CreationBB asks for "Add_Holidays"); written from its caller.</summary>
    public static class HelpTopics
    {
        /// <summary>The help topic of a name: topics are named as their pages are (HelpForm opens a topic from the help folder by that name).</summary>
        public static string GetTopic(string name)
        {
            return name;
        }
    }
}
