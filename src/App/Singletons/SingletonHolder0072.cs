namespace App.Singletons
{
    // Helper call: the background image layout given to the WA pistol page's controls (the logo stretched over each).
    internal static class SingletonHolder0072
    {
        public static System.Windows.Forms.ImageLayout Execute() => System.Windows.Forms.ImageLayout.Stretch;
    }
}
