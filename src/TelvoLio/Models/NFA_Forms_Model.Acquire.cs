using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// The names the acquisition windows (AcquireUC, AcquireManUC) save an acquisition's form under.
    /// </summary>
    public partial class NFA_Forms_Model
    {
        /// <summary>The other party of the acquisition (the seller).</summary>
        public string Manufacturer { get { return Transferee; } set { Transferee = value; } }

        public string Source_Name { get { return Transferee; } set { Transferee = value; } }

        public DateTime DateCreated { get { return Date_Created; } set { Date_Created = value; } }

        public DateTime Created_Date { get { return Date_Created; } set { Date_Created = value; } }

        public DateTime DateAction { get { return Date_Completed; } set { Date_Completed = value; } }

        public DateTime Completed_Date { get { return Date_Completed; } set { Date_Completed = value; } }

        /// <summary>The file name of the acquisition's report.</summary>
        public string ReportFile { get { return Form_Name; } set { Form_Name = value; } }

        /// <summary>The folder the acquisition's documents are kept in.</summary>
        public string SaveAcqDocPath { get { return Form_Path; } set { Form_Path = value; } }

        public string Template_Path { get { return Form_Path; } set { Form_Path = value; } }

        /// <summary>The ids of the acquisition's firearms, joined.</summary>
        public string Missing { get { return Firearm_Ids; } set { Firearm_Ids = value; } }

        public string Form_Notes { get { return Firearm_Ids; } set { Firearm_Ids = value; } }

        /// <summary>The id of the seller chosen in the acquisition window.</summary>
        public int Type { get { return Vendor_Id; } set { Vendor_Id = value; } }

        public int Person_Key { get { return Vendor_Id; } set { Vendor_Id = value; } }

        public int Qty { get; set; }

        public int Press { get; set; }

        public int Copies { get; set; }

        public int Form_Version { get; set; }

        /// <summary>The report's text, compressed.</summary>
        public string Form_Display { get; set; }
    }
}
