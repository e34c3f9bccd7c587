namespace DataAccess
{
    // Helper call: the control whose text colour is set (the licence box itself).
    internal static class SingletonHolder1422
    {
        public static System.Windows.Forms.Control Invoke(System.Windows.Forms.Control control) => control;
    }
}
