namespace TelvoLio.Dispositions
{
    /// <summary>
    /// The disposition windows' named texts (their Properties.Resources, which the merged program's
    /// TelvoLio.Resources and TelvoLio.Properties.Resources do not hold). Each member is looked up by
    /// its name in the "TelvoLio.Dispositions.Resources" resources; the resource file itself is not
    /// shipped with the project, so a lookup finds no entry and gives null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TelvoLio.Dispositions.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static string Get(string name)
        {
            try { return ResourceManager.GetString(name, Culture); }
            catch (global::System.Resources.MissingManifestResourceException) { return null; }
        }

        internal static string Electronic4473_btnEnter_Click_ => Get("Electronic4473_btnEnter_Click_");
        internal static string Electronic4473_btnEnter_Click_Form_Saved => Get("Electronic4473_btnEnter_Click_Form_Saved");
        internal static string Electronic4473_btnEnter_Click_Multiple_Address_Saved => Get("Electronic4473_btnEnter_Click_Multiple_Address_Saved");
        internal static string Electronic4473_btnEnter_Click_Notification => Get("Electronic4473_btnEnter_Click_Notification");
        internal static string messagereturnquestion => Get("messagereturnquestion");
        internal static string messagescrapquestion => Get("messagescrapquestion");
        internal static string msg_firearms_rule => Get("msg_firearms_rule");
        internal static string msg_return_confirm => Get("msg_return_confirm");
        internal static string msg_return_date_missing => Get("msg_return_date_missing");
        internal static string NoHelp => Get("NoHelp");
        internal static string question_Image => Get("question_Image");
        internal static string STR_APPLICATION_NAME => Get("STR_APPLICATION_NAME");
        internal static string STR_WARNING => Get("STR_WARNING");
        internal static string stpGunsmithRepairScrap => Get("stpGunsmithRepairScrap");
        internal static string stpSelectOtherDispositionsByType => Get("stpSelectOtherDispositionsByType");
        internal static string strBorrowerReturn => Get("strBorrowerReturn");
        internal static string strSCRAP => Get("strSCRAP");
        internal static string strScrapComplete => Get("strScrapComplete");
        internal static string strTanfBookComplete => Get("strTanfBookComplete");
        internal static string trySerialNumber => Get("trySerialNumber");
        internal static string typeSALE => Get("typeSALE");
        internal static string typeTRANSFERRED => Get("typeTRANSFERRED");
        internal static string White => Get("White");
        internal static string YesHelp => Get("YesHelp");
    }
}
