using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Linq;

namespace TelvoLio.Generator
{
    public class RandomGen : IDisposable
    {
        #region Variables
        private bool disposed = false;
        System.Random random = new System.Random();
        DBConnect conn = new DBConnect("telvolio");
        #endregion
        public RandomGen()
        {
            InitializeComponent();
        }
        public string RandomString
        {
            get
            {
                // Get random string
                DataTable dt = TelvoLio.Core.Sql.SelectFromSQL(conn, "SELECT randomvalue FROM randomvalues", "", false);
                // Only the first row's first column is read; a missing table or no rows gives an
                // empty pool string.
                return dt != null && dt.Rows.Count > 0 ? DBConvert.ToStr(dt.Rows[0][0]) : "";
            }
        }
        private void InitializeComponent()
        {

        }       
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {                 
                  
                }
            }  
            disposed = true;         
        }
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);           
        }
        public int Generate()
        {
            string str = "";
            bool complete = false;
            string allchars = this.RandomString;
            // Get nonunique random values

            char[] randomvalue = new char[] { (char)13 };
            // The stored pool is split on carriage return only, so any line feeds stay attached to
            // the entries.
            List<string> words = allchars.Split(randomvalue).ToList();
            // Blank entries and repeats are dropped, so each candidate appears once.
            List<string> distinctWords = words.Where(x => string.IsNullOrEmpty(x) == false).Distinct().ToList();
            // The loop ends only when the drawn number is the first entry of the pool, so an
            // empty pool, or a first entry outside 0 to 999999 or written another way, is refused.
            int first;
            if (distinctWords.Count == 0 || !int.TryParse(distinctWords[0], out first) || first < 0 || first > 999999 || first.ToString() != distinctWords[0])
                throw new InvalidOperationException("No random value available.");
            while (complete == false)
            {
                // Random value                            
                int ran = random.Next(0, 1000000);
                str = ran.ToString();
                // First
                if (distinctWords.IndexOf(str) == 0)
                {
                    complete = true;
                    distinctWords.Remove(str);
                    // The rest is joined with carriage return, matching the split above.
                    string str1 = string.Join("\r", distinctWords.ToArray());
                    // The update result is ignored; the number is returned even if saving the pool
                    // fails.
                    bool update = conn.Update("randomvalues", str1);
                }
            }
            // Return value
            return RandomVal.ToInt(str);
        }
        public void DeGenerate(string random)
        {
            string allchars = this.RandomString;
            // Get all non unuique random values
            char[] randomvalue = new char[] { (char)13 };
            List<string> words = allchars.Split(randomvalue).ToList();
            List<string> distinctWords = words.Where(x => string.IsNullOrEmpty(x) == false).Distinct().ToList();
            // The value is added when it is not already present, then the pool is saved back.
            bool find = distinctWords.Contains(random);            
            if (!find)
                distinctWords.Add(random);
            string str = string.Join("\r", distinctWords.ToArray());           
            bool update = conn.Update("randomvalues", str);
        }
    }
}
