namespace Singletons
{
    /// <summary>
    /// Writes the store's address and phone number to its record.
    /// </summary>
    internal static partial class InstanceHolder0104
    {
        public static void Call(TelvoLio.DataAccess data, string address, string phone, int id) { data.DoQuery("UPDATE Store SET Store_Address = @para_string_1, Store_Phone = @para_string_2 WHERE id = @para_int_1", false, id, 0, address, phone); }
    }
}
