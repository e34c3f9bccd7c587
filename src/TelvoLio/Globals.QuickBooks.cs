namespace TelvoLio
{
    public static partial class Globals
    {
        /// <summary>The database the item mapping panel (QBitemsUC) opens its DBConnect on: the program's own catalog, DBConnect's default.</summary>
        public static string ConnectionString => "telvolio";
    }
}
