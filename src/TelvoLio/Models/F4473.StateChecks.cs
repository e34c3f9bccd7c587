using System;
using TelvoLio.Signing;

namespace TelvoLio.Models
{
    /// <summary>
    /// The names the state background-check windows (LEEP, state hold) read and write on a 4473. Where a window
    /// names a field the record already holds, the name stands for that field.
    /// </summary>
    public partial class F4473
    {
        /// <summary>The NICS transaction number (NTN).</summary>
        public string Dealer { get { return NTN; } set { NTN = value; } }

        /// <summary>When the NICS transaction number was given (NICS_TransmitDate).</summary>
        public DateTime question_token { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }

        /// <summary>When the NICS transaction number was given (NICS_TransmitDate).</summary>
        public DateTime NICSApprovedDateTime { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }

        /// <summary>The user who made the 4473.</summary>
        public int user_id { get { return User_Id; } set { User_Id = value; } }

        /// <summary>When the 4473 was last changed.</summary>
        public DateTime LastUpdate { get { return LastUpdateDate; } set { LastUpdateDate = value; } }

        /// <summary>Stores the NICS transaction number.</summary>
        public void SetTransferNumber(string ntn)
        {
            NTN = ntn;
        }

        /// <summary>The date of the buyer's signature.</summary>
        public DateTime CurrentSignature()
        {
            return Buyer_Signature_Date;
        }

        /// <summary>The window that shows the seller's signature of this 4473.</summary>
        public SellerSignature GetSellerSignature()
        {
            return new SellerSignature(this);
        }

        // ATF eForms state of the 4473 (state hold window).
        public int ATFE_ID { get; set; }
        public DateTime ATFE_Order_Submitted_Date { get; set; }
        public DateTime ATFE_OrderProcessedOn { get; set; }
        public int ATFE_Result { get; set; }
        public DateTime ATFE_Result_Date { get; set; }
        public int ATFE_Result_Status { get; set; }
        public int ATFE_Status { get; set; }
        public int ATFE_Status_Report { get; set; }

        // The default state check window (NICSForm).
        /// <summary>The NICS transaction number (NTN).</summary>
        public string NICSTransactionNumber { get { return NTN; } set { NTN = value; } }
        public string NICSTransactionNo { get { return NTN; } set { NTN = value; } }
        public int F4473id { get { return id; } set { id = value; } }
        public int TempFormID { get { return id; } set { id = value; } }
        /// <summary>The seller: the user who made the 4473.</summary>
        public int sellerId { get { return User_Id; } set { User_Id = value; } }
        public DateTime CustomerSigDateTime { get { return Buyer_Signature_Date; } set { Buyer_Signature_Date = value; } }
        /// <summary>The date of the seller's (FFL's) signature.</summary>
        public DateTime SellerSigDateTime { get { return FFL_Date; } set { FFL_Date = value; } }
        public DateTime NICSDate { get { return Nics_Date; } set { Nics_Date = value; } }
        public DateTime NICS_Date { get { return Nics_Date; } set { Nics_Date = value; } }
        public string TransfereeFirstName { get { return transferee_first_name; } set { transferee_first_name = value; } }
        public string TransfereeLastName { get { return transferee_last_name; } set { transferee_last_name = value; } }
        public string TransfereeMiddleName { get { return transferee_middle_name; } set { transferee_middle_name = value; } }
        public string TransferorName { get { return transferor_name; } set { transferor_name = value; } }
        public string TransfereeSSN { get { return SSN; } set { SSN = value; } }
        public string TransfereeAddress { get { return Street_Address; } set { Street_Address = value; } }
        public string TransfereeCity { get { return City; } set { City = value; } }
        public string TransfereeState { get { return State; } set { State = value; } }
        public string TransfereeZip { get { return Zipcode; } set { Zipcode = value; } }
        public string F4473TranfereeIDNumber { get { return Id_Number; } set { Id_Number = value; } }
        /// <summary>The transferee's date of birth; null when none is stored.</summary>
        public DateTime? F4473TranfereeDOB
        {
            get { return DOB == DateTime.MinValue ? null : DOB; }
            set { DOB = value ?? DateTime.MinValue; }
        }
        public DateTime? ATFFormEntryDate { get; set; }
        public DateTime? DealerCompleteDate { get; set; }
        public string DealerInitials { get; set; }
        public int DelayReason { get; set; }
        public string DeniedRefferalNo { get; set; }
        public bool DllIsNICSException { get; set; }
        public string eForm4473NICSFirearmsBackgroundCheckReasons { get; set; }
        public TelvoLio.LEEP.EnumNICSException enumNicsException { get; set; }
        public string F4473ATFEntryNumber { get; set; }
        public DateTime F4473FFLExpirationDate { get; set; }
        public int F4473_PurchasedCurrent { get; set; }
        public string F4473TransfereeHasProvidedTransferee { get; set; }
        public string F4473TransfereeLivingSameAsAddress { get; set; }
        public string F4473TransferorAttemptingToObtain { get; set; }
        public string F4473TransferorSuspectedStraw { get; set; }
        public string FFLEmail { get; set; }
        public string FFLPhone { get; set; }
        public string FFLPremiseAddress_Raw { get; set; }
        public DateTime HandgunDealDate { get; set; }
        public DateTime InitialCheckDate { get; set; }
        public bool IsEventCancelled { get; set; }
        public bool IsNicsCancelled { get; set; }
        public bool IsNICSDelayed { get; set; }
        public bool IsNICSDenied { get; set; }
        public bool IsNICSProceed { get; set; }
        public string ISSUEIMMEDIATELY { get; set; }
        public string LeepPrefferedResponse { get; set; }
        public string LeepPurposeCode { get; set; }
        public string LicenseTypeCode { get; set; }
        public string ManifestNumber { get; set; }
        public DateTime NICS20DayProceed { get; set; }
        public DateTime NICSCheckDate { get; set; }
        public DateTime? NICSDateFirearmMayBeTransferred { get; set; }
        public DateTime NICSDatetime { get; set; }
        public int NICSDetermination { get; set; }
        public int NICSProcess { get; set; }
        public int NICSResponse { get; set; }
        public string NICSResponseType { get; set; }
        public int NICSResult { get; set; }
        public int NICSSessionLogID { get; set; }
        public int NICSSessionNum { get; set; }
        public int NICSStatus { get; set; }
        public string NICSTransactionStatus { get; set; }
        public string NICS_ProceedNumber { get; set; }
        public string NICS_ProceedToCode { get; set; }
        public DateTime NICS_ResponseDate { get; set; }
        public string NICS_ResponseState { get; set; }
        public string NICS_ResponseTime { get; set; }
        public string NICS_ResponseTimeRaw { get; set; }
        public string NICS_Transaction { get; set; }
        public string NOTYETSUBMITTED { get; set; }
        public string NRATransfereeZip { get; set; }
        public DateTime P_ApprovalDate { get; set; }
        public DateTime P_ExpirationDateTime { get; set; }
        public int PleaseProceed { get; set; }
        public DateTime ProceedDate { get; set; }
        public int RecordStatus { get; set; }
        public DateTime ReviewDate { get; set; }
        public int ReviewStatus { get; set; }
        public string TransfereeType { get; set; }
        public string TransferorAgency { get; set; }
        public int TransferorID { get; set; }
        public string TransferorResidence_Zip { get; set; }
        public int TransferStatus { get; set; }
        public string TransferrorRABDLicenseNo { get; set; }
        public string vNICSAccessNumbers { get; set; }
        public string vNICSCheckNo { get; set; }
        public string AutomationResult { get; set; }
        public string AutomationUser { get; set; }

        // The Premium window (NICSFormFL).
        public string ntn { get { return NTN; } set { NTN = value; } }
        public string NICSNumber { get { return NTN; } set { NTN = value; } }
        public DateTime LE_etsNTNdate { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime DateNICSCheck { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public DateTime opCheckDateStamp { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public DateTime opCheckDate { get { return ProceedDate; } set { ProceedDate = value; } }
        public int status { get { return TransferStatus; } set { TransferStatus = value; } }
        public int FormPk { get { return id; } set { id = value; } }
        public DateTime DateLEEPCheck { get; set; }
        public string F4473Number { get; set; }
        public DateTime form_entry_date { get; set; }
        public string NICSApprovalNumber { get; set; }
        public int Retry { get; set; }
        public string seller_sign_method { get; set; }

        // The Health Organization window (NICSFormCO).
        public string coLoanId { get { return NTN; } set { NTN = value; } }
        public DateTime co_ntn_date { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime buyer_signature_date { get { return Buyer_Signature_Date; } set { Buyer_Signature_Date = value; } }
        public DateTime seller_signature_date { get { return FFL_Date; } set { FFL_Date = value; } }
        public DateTime purchaseDate { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int NumberOfReturns { get { return TransferStatus; } set { TransferStatus = value; } }
        public DateTime proceedDate { get { return ProceedDate; } set { ProceedDate = value; } }
        public DateTime DTNICSLastCheckedDate { get { return DateLEEPCheck; } set { DateLEEPCheck = value; } }
        public string NICSTransaction { get { return NICSResponseType; } set { NICSResponseType = value; } }
        public DateTime Proceed { get { return ProceedDate; } set { ProceedDate = value; } }
        public int Modified_By { get; set; }
        public DateTime Modified_Date { get; set; }

        // The Government Entity window (NICSFormIL).
        public DateTime transfer_date { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime replay_date { get { return Buyer_Signature_Date; } set { Buyer_Signature_Date = value; } }
        public DateTime s2s_completed { get { return FFL_Date; } set { FFL_Date = value; } }
        public DateTime CreateTime { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int Proceeded { get { return TransferStatus; } set { TransferStatus = value; } }
        public int Status_Code { get { return TransferStatus; } set { TransferStatus = value; } }
        public DateTime Create_Time { get { return TransferDate; } set { TransferDate = value; } }
        public int Proceed_Status { get { return NICSResponse; } set { NICSResponse = value; } }
        public int Proceed_Code { get { return NICSResponse; } set { NICSResponse = value; } }
        public DateTime Proceed_Date { get { return ProceedDate; } set { ProceedDate = value; } }
        public DateTime dd_ProceedDate { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int BypassReason { get { return TransferStatus; } set { TransferStatus = value; } }
        public DateTime BypassProceedDate { get { return ProceedDate; } set { ProceedDate = value; } }
        public bool dd_IsDelayed { get { return IsNICSDelayed; } set { IsNICSDelayed = value; } }
        public bool IsNICSBypassed { get; set; }
        public int NICS_Lookup { get { return TransferStatus; } set { TransferStatus = value; } }
        public int NICS_Status { get { return NICSStatus; } set { NICSStatus = value; } }
        public DateTime NICS_Lookup_Date { get { return DateLEEPCheck; } set { DateLEEPCheck = value; } }
        public int NICS_Result { get { return NICSResult; } set { NICSResult = value; } }
        public DateTime NICS_Result_Date { get { return NICSDatetime; } set { NICSDatetime = value; } }
        public DateTime ILCheckDate { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int ILStatus { get { return TransferStatus; } set { TransferStatus = value; } }
        public int ILResult { get { return NICSResponse; } set { NICSResponse = value; } }
        public string ILProceedDate { get; set; }
        public DateTime ILProcessedDate { get { return TransferDate; } set { TransferDate = value; } }
        public int SaleValidated { get; set; }
        public string FirearmTracking { get { return NICSApprovalNumber; } set { NICSApprovalNumber = value; } }

        // The Commercial Vendor window (NICSFormPA).
        public string FormNumber { get { return F4473Number; } set { F4473Number = value; } }
        public string formattedTransNumber { get { return NTN; } }
        public DateTime ntn_date { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime seller_signed_date { get { return FFL_Date; } set { FFL_Date = value; } }
        public DateTime FindingTT { get; set; }
        public string Person_Type { get; set; }
        public int Person_State { get; set; }
        public int Redemption { get; set; }
        public string Acquired_Other { get; set; }
        public int Answer_1 { get; set; }
        public int Answer_2 { get; set; }
        public int Answer_3 { get; set; }
        public int Answer_4 { get; set; }
        public int Answer_5 { get; set; }
        public int Answer_6 { get; set; }
        public int Answer_7 { get; set; }
        public int Answer_8 { get; set; }
        public int Answer_9 { get; set; }

        /// <summary>Records the NICS approval number the form was found under.</summary>
        public void GetByFormNumber(string number)
        {
            NICSApprovalNumber = number;
        }

        // The Club/Association window (NICSFormTN).
        public int Days_Old { get { return NICSResponse; } set { NICSResponse = value; } }
        public DateTime Status_Date { get { return TransferDate; } set { TransferDate = value; } }
        public int firearmsBackgroundCheckUniqueId { get { return id; } set { id = value; } }
        public DateTime ntnDate { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime purchaserSigDate { get { return Buyer_Signature_Date; } set { Buyer_Signature_Date = value; } }
        public DateTime sellerSigDate { get { return FFL_Date; } set { FFL_Date = value; } }

        // The window of an account without a type (NICSFormUT).
        public DateTime transfereeCompletedDate { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime transferorCompletedDate { get { return Buyer_Signature_Date; } set { Buyer_Signature_Date = value; } }
        public int accountNumber { get { return id; } set { id = value; } }
        public int KeyId { get { return id; } set { id = value; } }
        public string NicsTransactionNumber { get { return NTN; } set { NTN = value; } }
        public DateTime TransactionDate { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public DateTime DateProceed { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public DateTime GUN_NSTS { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int Response { get { return PleaseProceed; } set { PleaseProceed = value; } }
        public int ProceedStatus { get { return NICSResponse; } set { NICSResponse = value; } }
        public int NFF_DAYS { get { return TransferStatus; } set { TransferStatus = value; } }
        public DateTime PROCEED_DATE { get { return ProceedDate; } set { ProceedDate = value; } }
        public int proceedStatus { get { return TransferStatus; } set { TransferStatus = value; } }
        public int delayStatus { get { return NICSResponse; } set { NICSResponse = value; } }
        public DateTime delayedProceedDate { get { return ProceedDate; } set { ProceedDate = value; } }
        public string forms_4473_import_userID { get; set; }

        // The Law Enforcement window (NICSFormVA).
        public string NICSStatusCode { get; set; }
        public DateTime Form4473FetchedDate { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int Form4473ExemptionNumber { get { return TransferStatus; } set { TransferStatus = value; } }
        public int Form4473RecordType { get { return NICSResponse; } set { NICSResponse = value; } }
        public DateTime Form4473RecordIdentifier { get { return ProceedDate; } set { ProceedDate = value; } }
        public DateTime ArrivalDate { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int InstantCheck { get { return TransferStatus; } set { TransferStatus = value; } }
        public int ProceedApproval { get { return NICSResponse; } set { NICSResponse = value; } }
        public DateTime ProceedApprovalDate { get { return ProceedDate; } set { ProceedDate = value; } }
        public int CheckStatus { get { return Retry; } set { Retry = value; } }
        public DateTime CheckDate { get { return DateLEEPCheck; } set { DateLEEPCheck = value; } }
        public string LEEPTransactionSessionId { get; set; }
        public DateTime StatusCreatedAt { get { return NICSCheckDate; } set { NICSCheckDate = value; } }
        public int StatusId { get { return TransferStatus; } set { TransferStatus = value; } }
        public int NicsStatusId { get { return NICSResponse; } set { NICSResponse = value; } }
        public DateTime NicsProceedDate { get { return ProceedDate; } set { ProceedDate = value; } }
        public TelvoLio.LEEP.Form4473.F4473Education F4473IDStatus { get; set; }
        public TelvoLio.LEEP.Form4473.F4473Statuses F4473Status { get; set; }
        public DateTime f4473_date { get { return NICS_TransmitDate; } set { NICS_TransmitDate = value; } }
        public DateTime save_date { get { return LastUpdateDate; } set { LastUpdateDate = value; } }
        public int f4473_id { get { return id; } set { id = value; } }
        public bool saved { get; set; }

        /// <summary>The entry of the 4473 as the check site's forms read it (entry and licence dates, the transferee's state).</summary>
        public F4473Entry _NewF4473 { get; set; } = new F4473Entry();
    }

    /// <summary>The entry data of a 4473 the state check windows read as F4473._NewF4473.</summary>
    public class F4473Entry
    {
        public DateTime Date { get; set; }
        public DateTime? Entry_Date { get; set; }
        public DateTime F4473AdditionalDateOfIssue { get; set; }
        public DateTime? Ffl_Expiration { get; set; }
        public string Transferee_State { get; set; }
    }

    /// <summary>The names the state check windows use on a check site's frame.</summary>
    public partial class NICSiFrame_Model
    {
        /// <summary>The frame's name.</summary>
        public string ID { get { return iFrameName; } set { iFrameName = value; } }
        /// <summary>The frame is shown.</summary>
        public bool Visible { get { return activeiFrame; } set { activeiFrame = value; } }
        public string Source { get; set; } = string.Empty;
        public string selectName { get; set; }
        public TelvoLio.LEEP.LicenseModel.OrdinanceCode ordinance { get; set; }
        public string NICS_Transaction { get; set; }
        public bool RequestingFullDoc { get; set; }
        public bool Recived { get; set; }
        public bool RecivedTokenID { get; set; }
        public bool RecivedFrame { get; set; }
        public bool Transfer_Exception { get; set; }
        public bool Declined_Exception { get; set; }
        public bool Permit_Exception_State { get; set; }
        public bool is_selected { get; set; }
        public bool is_validated { get; set; }
        public bool is_appended { get; set; }
    }

    /// <summary>The names the state check windows use on a check site's dialog.</summary>
    public partial class NICSHtml_Model
    {
        /// <summary>The dialog's fields were entered.</summary>
        public bool IsFilled { get; set; }
        public string Status { get; set; }
    }
}
