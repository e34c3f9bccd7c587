using System.Globalization;

namespace TelvoLio.Utility
{
    /// <summary>
    /// The operator at the scanning station: asks for the operator's PIN and keeps the text typed.
    /// </summary>
    public static class User
    {
        /// <summary>The text the operator last typed at the PIN prompt.</summary>
        public static string LastInput { get; private set; } = string.Empty;

        /// <summary>Asks the operator for the PIN; a text that is no number gives 0.</summary>
        public static decimal GetUserPin()
        {
            LastInput = Microsoft.VisualBasic.Interaction.InputBox("Enter your PIN", "Operator PIN", string.Empty).Trim();
            decimal pin;
            return decimal.TryParse(LastInput, NumberStyles.Number, CultureInfo.InvariantCulture, out pin) ? pin : 0;
        }
    }
}
