using System.Data;
using System.Drawing;
using System.IO;

namespace TelvoLio.DYMO
{
    /// <summary>The label module panel's data (FFLRepo.X in its code): its label lists, its per-machine settings and the label pictures.</summary>
    internal static class FFLRepo
    {
        public static DataTable GetTable(DBConnect db, string query, int para_int_1, int para_int_2, string para_string_1, string para_string_2, string para_string_3, bool purgeEmpty)
        {
            return db.Select(query, para_int_1, para_int_2, para_string_1, para_string_2, para_string_3, purgeEmpty);
        }

        /// <summary>The machine's setting; with create, an absent setting is stored with the initial value first.</summary>
        public static string GetData(DBConnect db, string machineId, string setting, string initialValue, bool create)
        {
            return db.GetMachineSetting(machineId, setting, initialValue, create);
        }

        public static void PutData(DBConnect db, string machineId, string setting, string value)
        {
            db.UpdateMachineSetting(machineId, setting, value);
        }

        /// <summary>A stored label picture drawn at the given size.</summary>
        public static Image ResizeImage(byte[] picture, Size size)
        {
            using (var stream = new MemoryStream(picture))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image, size);
        }
    }
}
