namespace TelvoLio.Models
{
    /// <summary>The names the 4473 windows and report fillers use for the multiple-sale report values, and the buyer values they add.</summary>
    public partial class Multiple_Report_Model
    {
        public string Buyer_Full_Name { get { return Full_Name; } set { Full_Name = value; } }
        public string Buyer_Last_Name { get { return Last_Name; } set { Last_Name = value; } }
        public string Buyer_Full_Address { get { return Address; } set { Address = value; } }
        public string Buyer_Sex { get { return Gender; } set { Gender = value; } }
        public string Buyer_ID_Number { get { return Id_Number; } set { Id_Number = value; } }
        public string Buyer_ID_Document_Description { get { return Id_Type; } set { Id_Type = value; } }
        public string Buyer_ID_Issuing_Authority { get { return Id_IssuingAuthority; } set { Id_IssuingAuthority = value; } }
        public string Buyer_Birth_Place { get { return POB; } set { POB = value; } }
        public System.DateTime Buyer_Birth_Date { get { return DOB; } set { DOB = value; } }
        public string FFL_License_Number { get { return FFL_Number; } set { FFL_Number = value; } }
        public string AdditionalInformation { get { return Additional_Info; } set { Additional_Info = value; } }
        public string Event_Full_Address { get { return Event_Data; } set { Event_Data = value; } }
        /// <summary>Date of the transfer; null when no transfer is reported.</summary>
        public System.DateTime? Transfer_Date { get; set; }
        public string Buyer_Height { get; set; }
        public string Buyer_Weight { get; set; }
        public string Buyer_Ethnicity { get; set; }
        public string Buyer_ID_Does_Not_Expire { get; set; }
        public System.DateTime Buyer_ID_Issue_Date { get; set; }
        public System.DateTime Buyer_ID_Expiration_Date { get; set; }
        public string NICS_Response { get; set; }
        public string NICS_Transaction_Number { get; set; }
        public string Contact_Name { get; set; }
        public string Contact_Address { get; set; }
        public string FFL_Full_Address { get; set; }
    }
}
