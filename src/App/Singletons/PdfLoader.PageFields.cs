namespace App.Singletons
{
    /// <summary>
    /// The WA pistol page's fields as WAPistolFormUCNew.SetUCData/.3 read them: those parts come from another
    /// version of the page and read the page data under these names, which no part of PdfLoader
    /// fills (BuildReport fills the fields Page3.Events writes back). They start empty, but for the
    /// records and the position, which are PdfLoader's own under other names.
    /// </summary>
    internal sealed partial class PdfLoader
    {
        public string Address { get; set; }
        public string Alias { get; set; }
        public string Antique { get; set; }
        public string BaseValue { get; set; }
        public string Collector { get; set; }
        public string Consent { get; set; }
        public string ConsentAnswer { get; set; }
        public string Dealer { get; set; }
        public string DishonorableAnswer { get; set; }
        public string EighthValue { get; set; }
        public string ExtraValue { get; set; }
        public string Eyes { get; set; }
        public string FelonyAnswer { get; set; }
        public string FifthValue { get; set; }
        public string FirstDate { get; set; }
        public string FirstFlag { get; set; }
        public string FirstKind { get; set; }
        public string FirstName { get; set; }
        public string FirstSelection { get; set; }
        public string FourthKind { get; set; }
        public string FourthValue { get; set; }
        public string FugitiveAnswer { get; set; }
        public string Hair { get; set; }
        public string LastName { get; set; }
        public string LawEnforcement { get; set; }
        public string LicenseNumber { get; set; }
        public string MiddleName { get; set; }
        public string NinthValue { get; set; }
        public string Occupation { get; set; }
        public string OptionalValue { get; set; }
        public string Phone { get; set; }
        public string PlaceOfBirth { get; set; }
        public string SavedOne { get; set; }
        public string SavedThree { get; set; }
        public string SavedTwo { get; set; }
        public string SecondFlag { get; set; }
        public string SecondKind { get; set; }
        public string SeventhValue { get; set; }
        public string Sex { get; set; }
        public string SixthValue { get; set; }
        public string Ssn { get; set; }
        public string State { get; set; }
        public string TenthValue { get; set; }
        public string ThirdKind { get; set; }
        public string ThirdValue { get; set; }
        public string Transferred { get; set; }
        public string Zip { get; set; }
        public string[] FirstOptions { get; set; } = new string[0];
        public string[] SecondOptions { get; set; } = new string[0];
        /// <summary>The page's records under the names SetUCData reads: the forms (PathList, one per record row), the
        /// record rows (LookupTable) and the position the page's previous/next buttons step (Index).</summary>
        public string[] RecordList { get { return PathList ?? new string[0]; } }
        public System.Data.DataTable Records { get { return LookupTable; } }
        public int RecordIndex { get { return Index; } set { Index = value; } }
        public System.DateTime SecondDate { get; set; }
    }
}
