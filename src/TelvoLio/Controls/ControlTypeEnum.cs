using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using TelvoLio.Core;

namespace TelvoLio.Controls
{
    /// <summary>
    /// Validation and format kind for a field. Declaration order sets the numbers, so new kinds
    /// belong at the end.
    /// </summary>
    public enum ControlTypeEnum
    {
        /// <summary>
        /// Value 0, the default, meaning no special validation.
        /// </summary>
        Normal,
        /// <summary>
        /// FFL Number
        /// </summary>
        FFLNumber,
        /// <summary>
        /// Phone Number
        /// </summary>
        Phone,
        /// <summary>
        /// State
        /// </summary>
        State,
        /// <summary>
        /// ZipCode
        /// </summary>
        ZipCode,
        /// <summary>
        /// Only Numbers 
        /// </summary>
        Numbers,
        /// <summary>
        /// Filter chars
        /// </summary>
        Filter,
        /// <summary>
        /// Money amount used in store form
        /// </summary>
        Money,
        /// <summary>
        /// Tax Number used in store form
        /// </summary>
        EIN,
        /// <summary>
        /// Serial Number
        /// </summary>
        SerialNumber,
        /// <summary>
        /// Email
        /// </summary>
        Email,
        /// <summary>
        /// Street validation
        /// </summary>
        ValidateStreet,
        /// <summary>
        /// CFD numbers
        /// </summary>
        CFD,
        /// <summary>
        /// The only member without a summary; it is last, so it holds the highest value.
        /// </summary>
        Date,
        // The names other windows use for the same kinds.
        FFL = FFLNumber,
        Number = Numbers,
        PhoneNumber = Phone,
        Text = Normal
    }
}
