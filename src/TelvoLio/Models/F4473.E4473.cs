namespace TelvoLio.Models
{
    /// <summary>What the electronic 4473 disposition window asks of the 4473 record.</summary>
    public partial class F4473
    {
        /// <summary>The mark a kept copy of the form carries (the deleted-form watermark).</summary>
        public string Watermark { get; set; }

        /// <summary>Stores the form with its signatures (DataAccess.SaveF4473: a new form is inserted, a stored one updated).</summary>
        public static bool InsertWithSignature(DataAccess data, F4473 form)
        {
            return data.SaveF4473(form);
        }
    }
}
