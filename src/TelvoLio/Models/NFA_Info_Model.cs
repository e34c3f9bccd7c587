using System;

namespace TelvoLio.Models
{
    /// <summary>
    /// The NFA details asked for once per 4473 and put on the Form 4 and Form 5320.23: transferee, manufacturer and registration.
    /// </summary>
    public class NFA_Info_Model
    {
        public DateTime _Acknowledgement_Date { get; set; }
        public DateTime _Approved_Date { get; set; }
        public string _Form4_Serial_Number { get; set; }
        public string _Form4State { get; set; }
        public string _Form4Street { get; set; }
        public string Address { get; set; }
        public string AddressLine2 { get; set; }
        public string AgencyIndex { get; set; }
        public string ApplicantType { get; set; }
        public string Approved_ID_Exp { get; set; }
        public string BarrelLength { get; set; }
        public string Caliber { get; set; }
        public string City { get; set; }
        public string E_File_Transaction_ID { get; set; }
        public string Email_Address { get; set; }
        public string EmployerIdNumber { get; set; }
        public string Gauge { get; set; }
        public string Is_SOT { get; set; }
        public string Job_Title { get; set; }
        public string LegalName { get; set; }
        public string LicenseStatus { get; set; }
        public string Mailing_City { get; set; }
        public string Mailing_Zip { get; set; }
        public string MailingAddress { get; set; }
        public string MailingCity { get; set; }
        public string MailingState { get; set; }
        public string MailingZip { get; set; }
        public string Make { get; set; }
        public string MfgAddr { get; set; }
        public string MfgFFL { get; set; }
        public string MfgName { get; set; }
        public string Model { get; set; }
        public string Month { get; set; }
        public string Name_to_LEO { get; set; }
        public string NFAType { get; set; }
        public string OverallLength { get; set; }
        public string PremiseAddress { get; set; }
        public string PremiseCity { get; set; }
        public string Private_Phone { get; set; }
        public string ResidenceCounty { get; set; }
        public string ResidenceState { get; set; }
        public string Responsible_Person_ID { get; set; }
        public string Responsible_Person_Phone { get; set; }
        public string Responsible_Person_to_Receive { get; set; }
        public string SerialNumber { get; set; }
        public string State { get; set; }
        public string Title_of_Approved { get; set; }
        public string TradeName { get; set; }
        public string Transferee_EIN { get; set; }
        public string Transferee_FFL_Number { get; set; }
        public string Transferee_Type { get; set; }
        public string TransfereePhone { get; set; }
        public string TransferorLicense { get; set; }
        public string Type { get; set; }
        public string Year { get; set; }
        public string Zip { get; set; }
    }
}
