namespace TelvoLio.Models
{
    /// <summary>The values the PDF exporter (PdfTableExporter) prints on a customer's payment report.</summary>
    public partial class Customer_Info
    {
        /// <summary>The customer's name as printed on the report (FullName).</summary>
        public string Name { get { return FullName; } set { FullName = value; } }

        /// <summary>The customer's licence number (FFLNumber).</summary>
        public string LicenseNumber { get { return FFLNumber; } set { FFLNumber = value; } }

        public string Name_First { get; set; }

        public string Abbreviated_City { get; set; }

        public string PayDescription { get; set; }

        public string RemainBalance { get; set; }

        public string InitialBalance { get; set; }
    }
}
