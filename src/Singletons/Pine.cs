namespace Singletons
{
    /// <summary>
    /// The record id a linked row points to: the firearm's own id.
    /// </summary>
    internal static partial class Pine
    {
        public static int Invoke(TelvoLio.DBConnect db, int firearmId) { return System.Convert.ToInt32(db.LoadFirearm(firearmId).Rows[0]["id"]); }
    }
}
