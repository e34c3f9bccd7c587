using static TelvoLio.Utility.CommonFunctions;

namespace TelvoLio
{
    /// <summary>
    /// The switches of the state background-check windows (written from their callers). Each is an application
    /// setting (AppSetting row of that name), read on every access as the other Global switches are.
    /// </summary>
    public partial class Global
    {
        /// <summary>
        /// The file the Utah transaction window keeps its agent and POC numbers in (an XML list of two texts) under the
        /// program's common application data folder.
        /// </summary>
        public static string UtahConfigPath
        {
            get
            {
                return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "TelvoLio", "UtahTransaction.xml");
            }
        }

        /// <summary>The store keeps its 4473s in the program.</summary>
        public static bool F4473Enabled
        {
            get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("F4473ENABLED")); }
        }

        /// <summary>The store runs its checks through the ATF (NICS): a check needs its NICS transaction number and signatures of today.</summary>
        public static bool UsingATF
        {
            get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("USINGATF")); }
        }

        /// <summary>A NICS record keeps its transaction status locked until an administrator clears it.</summary>
        public static bool NicsLockEnabled
        {
            get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("NICSLOCKENABLED")); }
        }

        /// <summary>A proceed date is asked for and stored with each check.</summary>
        public static bool UseProceedDate
        {
            get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("USEPROCEEDDATE")); }
        }

        /// <summary>The state check lists refresh by themselves.</summary>
        public static bool AutoRefresh
        {
            get { return Utility.ExtensionMethods.ConvertToBool(AppSetting("AUTOREFRESH")); }
        }

        /// <summary>The state whose check the store runs by default (empty when none is set).</summary>
        public static string DefaultState
        {
            get { return AppSetting("DEFAULTSTATE"); }
        }

        /// <summary>The program's settings file (the settings of this machine, as DBConnect reads them), handed to the status query.</summary>
        public static string ReadIniFile()
        {
            return _machine_id;
        }

        /// <summary>Records the user who works in the state check windows (the session's user).</summary>
        public static void SetActivityAccess(int userId)
        {
            _user_id = userId;
        }

        /// <summary>Signatures are captured on the signature pad (_TopazCapture).</summary>
        public static bool UsingSignaturePad
        {
            get { return _TopazCapture; }
        }
    }
}
