/*
 * Holds one line item of a firearm transfer form as a flat set of properties that model binding
 * fills and DataAnnotations validates. Simple fields use the built-in Required and Range
 * attributes. Several fields use attributes from the Validation namespace that are given the name
 * of another property, so their rules depend on a second field. Captured signatures are kept as
 * raw bytes, and byteArrayToImage turns such bytes back into an image for display.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Validation;

namespace TelvoLio.Models
{
    //FORM4473 - LineItem Model
public class FirearmTransferRecord
    {
        public int id { get; set; }
        public string TransNumber { get; set; }
        public string Firearm_Count { get; set; }
        /// <summary>
        /// Required fails on null and, because AllowEmptyStrings defaults to false, also on an
        /// empty or whitespace-only string.
        /// </summary>
        [Required(ErrorMessage = "Last Name is Required!")]
        public string Last_Name { get; set; }
        [Required(ErrorMessage = "First Name is Required!")]
        public string First_Name { get; set; }
        [Required(ErrorMessage = "Middle Name is Required!")]
        public string Middle_Name { get; set; }
        public string Cadence { get; set; }
        [Required(ErrorMessage = "Street Address is Required")]
        public string Street_Address { get; set; }
        /// <summary>
        /// The {0} placeholder is filled with the display name, which is the property name because
        /// no Display attribute is set, so the message reads "City is Required".
        /// </summary>
        [Required(ErrorMessage = "{0} is Required")]
        public string City { get; set; }
        [Required(ErrorMessage = "{0} is Required")]
        public string ResideInCityLimits { get; set; }
        [Required(ErrorMessage = "{0} is Required")]
        public string County { get; set; }
        [Required(ErrorMessage = "{0} is Required")]
        public string State { get; set; }
        [Required(ErrorMessage = "Zip Code is Required")]
        public string Zipcode { get; set; }
        public string POB_US { get; set; }
        public string POB_Foreign { get; set; }
        /// <summary>
        /// Range with int bounds on a string property converts the text to int before comparing it,
        /// so "5" passes, while "12" and "abc" both fail. Range treats null or empty as valid, so
        /// Required is what rejects a missing height.
        /// </summary>
        [Required]
        [Range(1, 10, ErrorMessage = "Value for {0} must be between {1} and {2}.")]
        public string Height_Ft { get; set; }
        /// <summary>
        /// The same conversion applies here with bounds 0 to 11, so "0" and "11" pass and "12"
        /// fails.
        /// </summary>
        [Required]
        [Range(0, 11, ErrorMessage = "Value for {0} must be between {1} and {2}.")]
        public string Height_In { get; set; }
        [Required(ErrorMessage = "{0} is Required")]
        public string Weight { get; set; }
        [Required(ErrorMessage = "{0} is Required")]
        public string Gender { get; set; }
        [Required(ErrorMessage = "{0} is Required")]
        public DateTime DOB { get; set; }
        public int Is_Pawn { get; set; }
        public string Line_Numbers { get; set; }
        public int Is_Private { get; set; }
        public string SSN { get; set; }
        public string UPIN { get; set; }
        /// <summary>
        /// The property is nullable, so an unanswered value stays null and fails Required instead
        /// of silently becoming 0.
        /// </summary>
        [Required(ErrorMessage = "{0} is Required")]
        public int? Hispanic { get; set; }
        public int AI { get; set; }
        public int AA { get; set; }
        public int White { get; set; }
        public int Asian { get; set; }
        public int Islander { get; set; }
        public int MiddleEast { get; set; }
        public int Country_US { get; set; }
        public int Country_Foreign { get; set; }
        public string Country_List { get; set; }
        public int Alien { get; set; }
        public string USAN { get; set; }
        public string Q21A { get; set; }
        public int? Q21B { get; set; }
        public int? Q21C { get; set; }
        public int? Q21D { get; set; }
        public int? Q21E { get; set; }
        public int? Q21F { get; set; }
        public int? Q21G { get; set; }
        public int? Q21H { get; set; }
        public int? Q21I { get; set; }
        public int? Q21J { get; set; }
        public int? Q21K { get; set; }
        public int? Q21L { get; set; }
        public int? Q21M1 { get; set; }
        public string Q21M2 { get; set; }
        public int? Q21N { get; set; }
        public byte[] BuyerInitial_Signature { get; set; }
        public DateTime BuyerInitial_Date { get; set; }
        public int BuyerInitial_Signature_Captured { get; set; }
        public int HandGun { get; set; }
        public int LongGun { get; set; }
        public int Other { get; set; }
        public string Event_Name { get; set; }
        public string Event_Address { get; set; }
        public string Event_County { get; set; }
        public string Event_CityStateZip { get; set; }
        public int Event_Id { get; set; }
        [Required(ErrorMessage = "ID Issuing Authority is Required")]
        public string Id_IssuingAuthority { get; set; }
        [Required(ErrorMessage = "ID Type is Required")]
        public string Id_Type { get; set; }
        [Required(ErrorMessage = "ID Number is Required")]
        public string Id_Number { get; set; }
        /// <summary>
        /// The attribute receives the other property's name as a plain string, not through nameof.
        /// Renaming Id_Type without updating this string would break the link between the two
        /// fields.
        /// </summary>
        [IDCheckDate("Id_Type", ErrorMessage = "ID Expiration Date is Required and must be a Future Date")]
        public DateTime Id_ExpDate { get; set; }
        public string Alternate_Documentation { get; set; }
        public string PCS_Base { get; set; }
        /// <summary>
        /// The rule for PCS_Date is tied to PCS_Base by name, as PCS_OrderNumber below is too. Both
        /// strings must follow any rename of PCS_Base.
        /// </summary>
        [StateDateEquality("PCS_Base", ErrorMessage = "PCS Order Date is Required and must be a Past Date")]
        public DateTime PCS_Date { get; set; }
        [StateStringRequired("PCS_Base", ErrorMessage = "PCS Order Number is Required")]
        public string PCS_OrderNumber { get; set; }
        /// <summary>
        /// This validator is tied by name to Q21M2, so a change to that property's name or type
        /// must be matched here.
        /// </summary>
        [NicMatch("Q21M2", ErrorMessage = "Exception to the Non-immigrant Alien Prohibition document Required!")]
        public string NAP_DocumentType { get; set; }

        public DateTime NICS_TransmitDate { get; set; }
        public string NTN { get; set; }

        public int Initial_Proceed { get; set; }

        public int Initial_Denied { get; set; }

        public int Initial_Cancelled { get; set; }

        public int Initial_Delayed { get; set; }

        public DateTime Delayed_TransferDate { get; set; }

        public int Prior_Proceed { get; set; }
        public DateTime PriorProceed_Date { get; set; }

        public int Prior_Denied { get; set; }
        public DateTime PriorDenied_Date { get; set; }

        public int Prior_Cancelled { get; set; }
        public DateTime PriorCancelled_Date { get; set; }

        public int Prior_NoResponse { get; set; }

        public int Prior_Overturned { get; set; }
        public DateTime PriorOverturned_Date { get; set; }

        public int Prior_Additional_Delay { get; set; }
        public DateTime PriorAdditionalDelay_Received_Date { get; set; }

        public DateTime PriorAdditionalDelay_Transfer_Date { get; set; }
        public int PriorAdditionalNoResponse { get; set; }

        public DateTime After_TransferDate { get; set; }

        public int After_Proceed { get; set; }

        public int After_Denied { get; set; }

        public int After_Cancelled { get; set; }

        public string Completing_Name { get; set; }

        public int NFA_NoNICS { get; set; }

        public int Permit_NoNICS { get; set; }
        /// <summary>
        /// Permit_StateType is checked against Permit_NoNICS, and both permit dates below are
        /// checked against Permit_StateType. This makes a chain of three properties linked by name.
        /// </summary>
        [PermitNoNics("Permit_NoNICS", ErrorMessage = "Issuing State and Permit Type Required!")]
        public string Permit_StateType { get; set; }
        [StateDateUpperBound("Permit_StateType", ErrorMessage = "Permit Issue Date must be a past date.")]
        public DateTime Permit_IssDate { get; set; }
        [StateDateLowerBound("Permit_StateType", ErrorMessage = "Permit Expiration Date must be a future date.")]
        public DateTime Permit_ExpDate { get; set; }
        public string Permit_Number { get; set; }
        public byte[] BuyerRecert_Signature { get; set; }
        public DateTime BuyerRecert_Date { get; set; }
        public int BuyerRecert_Signature_Captured { get; set; }
        public string FFL_Use { get; set; }
        [Required(ErrorMessage = "FFL's Information is Required")]
        public string FFL_Info { get; set; }
        [Required(ErrorMessage = "FFL Seller's Name is Required")]
        public string FFL_Name { get; set; }
        public byte[] FFL_Signature { get; set; }
        public DateTime FFL_Date { get; set; }
        public int FFL_Signature_Captured { get; set; }
        public int User_Id { get; set; }
        /// <summary>
        /// Decodes image bytes, such as one of the signature arrays, into a System.Drawing.Image.
        /// It reads no instance state. On any failure it returns null, so callers must check the
        /// result before drawing it.
        /// </summary>
        public System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            System.Drawing.Image returnImage = null;
            try
            {
                // The stream is not disposed because Image.FromStream needs its source stream to
                // stay open for as long as the returned image is used.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn);
                returnImage = System.Drawing.Image.FromStream(ms);
            }
            catch
            {
                // Every exception is swallowed here, including one from a null array or from bytes
                // that are not a valid image. A message goes to the console and returnImage stays
                // null.
                Console.WriteLine("This image is unavailable!");
            }
            // This holds either the decoded image or null when decoding failed.
            return returnImage;
        }
    }
}
