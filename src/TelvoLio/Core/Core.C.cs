using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Dapper;

namespace TelvoLio.Core
{
    /// <summary>
    /// Session, store and view helpers the state hold window calls as TelvoLio.Core.C.* (written from its callers):
    /// the signed-in user's id, the store's id (storeinfo.store_id), the help window and the active tab.
    /// </summary>
    public static class C
    {
        public static class SecurityC
        {
            /// <summary>The signed-in user's id, set by the window that is opened for that user.</summary>
            public static int userId;
        }

        public static class FFLInfoC
        {
            /// <summary>The store's id (store_id of the storeinfo row); 0 when no store is stored.</summary>
            public static int storeID()
            {
                using (DataAccess data = new DataAccess())
                using (IDbConnection connection = new SqlConnection(data.ConnectionString))
                {
                    return connection.Query<int>("SELECT TOP 1 store_id FROM storeinfo ORDER BY store_id").FirstOrDefault();
                }
            }

            /// <summary>Opens the help for the form (its help topic, as the other windows' F1 does).</summary>
            public static void HelpVideo_Play(Form form)
            {
                new global::DataAccess.HelpViewer(form).Show();
            }
        }

        public static class ViewC
        {
            /// <summary>True when the tab (MDI child) shown in the main window is the form of that name.</summary>
            public static bool ActiveTabIs(string formName)
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsMdiContainer)
                    {
                        return form.ActiveMdiChild != null && form.ActiveMdiChild.Name == formName;
                    }
                }
                return false;
            }
        }
    }
}
