namespace TelvoLio.UserElevation
{
    /// <summary>
    /// Shown when an administrator runs the program without elevation and it cannot write in its folder: offers to start the program again elevated.
    /// </summary>
    public class UAC : Elevation
    {
        public UAC()
            : base("The program cannot write in its folder. Windows User Account Control runs it without administrator rights. Start the program again as administrator?",
                   "User Account Control")
        {
        }
    }
}
