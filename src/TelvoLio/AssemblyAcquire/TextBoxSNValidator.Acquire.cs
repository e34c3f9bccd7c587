using System.Data;

namespace TelvoLio.AssemblyAcquire
{
    /// <summary>
    /// What the acquisition windows (AcquireUC, AcquireManUC) read from the serial number box.
    /// </summary>
    public partial class TextBoxSNValidator : TelvoLio.Controls.TextBoxBase
    {
        /// <summary>
        /// The book's firearms (table firearms) with the serial number in the box: Make, Model, Type, Gauge,
        /// Action, Finish, Caliber and Condition, which the acquisition windows copy into their boxes.
        /// </summary>
        public DataTable serialNumberDataDT
        {
            get
            {
                return new DataAccess().Select("SELECT make AS Make, model AS Model, firearmtype AS Type, calibergauge AS Gauge, "
                    + "[type] AS Action, finish AS Finish, caliber AS Caliber, condition AS Condition FROM firearms WHERE serialnumber = @para_string_1",
                    0, 0, Text, "", "", false);
            }
        }

        /// <summary>True when the firearm type is one of the ATF firearm types (ATFFirearmType).</summary>
        public bool CheckForSpecialFirearmTypes(string firearmType)
        {
            return new DataAccess().IsListedFirearmTypeDescription(firearmType);
        }
    }
}
