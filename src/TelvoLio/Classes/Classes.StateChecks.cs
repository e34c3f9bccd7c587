using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using TelvoLio.Models;
using TelvoLio.Signing;

namespace TelvoLio.Classes
{
    // Classes the Club/Association state check window calls as TelvoLio.Classes.* (written from its callers).

    public static class General_Class
    {
        /// <summary>The checks need their NICS transaction number and signatures of today (Global.UsingATF).</summary>
        public static bool isTrainingMode => Global.UsingATF;

        /// <summary>Signatures are taken on the pad (Global.UsingSignaturePad).</summary>
        public static bool isTraining => Global.UsingSignaturePad;
    }

    /// <summary>The window's message texts (a resource class; its .resx resources are not in the tree, so a read reports them missing).</summary>
    public static class LangAccess
    {
        public static string getString(string name)
        {
            return new ResourceManager("TelvoLio.Classes.LangAccess", typeof(LangAccess).Assembly).GetString(name, CultureInfo.CurrentUICulture);
        }
    }

    public static class PersonnelAccess
    {
        public static Alert desktopAlert(string text, long alertId, int seconds, int delay, eDesktopAlertColor color, eAlertPosition position)
        {
            return new Alert(text, alertId, seconds, delay, color, position);
        }
    }

    public static class F4473Access
    {
        /// <summary>The window that shows the seller's signature of the 4473.</summary>
        public static SellerSignature SellerSigInsert(F4473 record)
        {
            return new SellerSignature(record);
        }
    }

    public static class TempFirearmsGridAccess
    {
        public static void populateDataGrid(DataGridView grid, List<TempFirearm_Model> firearms)
        {
            grid.DataSource = firearms;
        }
    }
}
