using System;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>Buyer fields of a saved 4473, under the names the 4473 form filler (CreatePDF.create4473Form) reads them.</summary>
    public static class F4473Controller
    {
        public static string GetF4473FirstName(F4473 f4473) { return f4473.First_Name; }
        public static string GetF4473MiddleName(F4473 f4473) { return f4473.Middle; }
        public static string GetF4473LastName(F4473 f4473) { return f4473.Last_Name; }
        public static string GetF4473Suffix(F4473 f4473) { return f4473.Suffix; }
        public static DateTime GetF4473DOB(F4473 f4473) { return f4473.Date_of_Birth; }
        public static string GetF4473Address(F4473 f4473) { return f4473.Address; }
        public static string GetF4473City(F4473 f4473) { return f4473.City; }
        public static string GetF4473State(F4473 f4473) { return f4473.State; }
        public static string GetF4473Zip(F4473 f4473) { return f4473.Zip; }
        public static string GetF4473BirthState(F4473 f4473) { return f4473.Birth_State; }
        public static string GetF4473BirthCountry(F4473 f4473) { return f4473.Birth_Country; }
    }
}
