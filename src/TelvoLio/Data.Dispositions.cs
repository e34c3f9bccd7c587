namespace TelvoLio
{
    public static partial class Data
    {
        /// <summary>A new connection to the program's database (TelvoLio.DataAccess), as the export disposition window opens one.</summary>
        public static DataAccess DB
        {
            get { return new DataAccess(); }
        }
    }
}
