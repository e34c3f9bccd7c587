using System;
using System.Data;
using System.Net.NetworkInformation;

namespace TelvoLio.Coach
{
    /// <summary>
    /// The coach's lessons (training subjects and their texts) for the session: the rows downloaded from the maker's
    /// training service are kept here (written from the coach window, its caller).
    /// </summary>
    public static class Helpers
    {
        private static readonly DataTable training = CreateTable();

        /// <summary>A copy of the lessons kept so far.</summary>
        public static DataTable GetTrainingData()
        {
            return training.Copy();
        }

        /// <summary>Adds downloaded lessons to the ones kept.</summary>
        public static void UpdateGatheringSingleRecord(DataTable downloaded)
        {
            training.Merge(downloaded, false, MissingSchemaAction.Add);
        }

        private static DataTable CreateTable()
        {
            DataTable table = new DataTable("training");
            table.Columns.Add("TrainingSubject", typeof(string));
            table.Columns.Add("Text", typeof(string));
            return table;
        }
    }

    /// <summary>Whether the coach can reach the Internet.</summary>
    public static class IO
    {
        public static bool Internet_Access()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }

    /// <summary>The user and store the coach asks the training service for.</summary>
    public static class GlobalConstants
    {
        public static object USER_ID
        {
            get { return Global._user_id; }
        }

        /// <summary>The store's id (store_id of the store's row); DBNull when there is none.</summary>
        public static object ONLINE_STORE_ID
        {
            get
            {
                DataTable store = Global._StoreInfoDT;
                return store != null && store.Rows.Count > 0 && store.Columns.Contains("store_id") ? store.Rows[0]["store_id"] : DBNull.Value;
            }
        }
    }
}
