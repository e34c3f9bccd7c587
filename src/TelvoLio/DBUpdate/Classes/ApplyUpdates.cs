/*
 * Applying database updates runs entirely inside the constructor: it calls ApplyStaticFiles when
 * asked, then LoadUpdates. LoadUpdates reads a table of update rows and checks each row's named
 * file version against the version that row requires. A row that qualifies goes to CheckBlock,
 * which splits the row's script into blocks and runs each block on the connection the row names.
 * Each block that succeeds is then recorded through the shared QueryRunner.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Data;


namespace TelvoLio.DBUpdate.Classes
{
    public class ApplyUpdates : IDisposable
    {
        bool b_IsDisposed;
        bool b_RunStaticAfter;

        DataTable dt_Updates;
        QueryRunner SQLServer = new QueryRunner();

        /// <summary>
        /// Updates have already been attempted by the time new returns.
        /// </summary>
        public ApplyUpdates(bool ApplyStatic)
        {
            b_RunStaticAfter = ApplyStatic;

            RunAfter();
        }

        private void RunAfter()
        {
            if (b_RunStaticAfter)
                ApplyStaticFiles();

            LoadUpdates();
        }

        /// <summary>
        /// Only records disposal in b_IsDisposed; calling it again just sets the flag again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.b_IsDisposed)
            { }

            b_IsDisposed = true;
        }

        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        private void LoadUpdates()
        {
            // A failure to read the list stops here without reporting; a row that fails (a missing
            // file, an unparsable version, a database error) is logged and the next row still runs.
            try
            {
                dt_Updates = SQLServer.GetTable(StringTable.Get(8092), 0, 1, FFLAcctDB.String(), "");

                dt_Updates.TableName = StringTable.Get(8213);

                if (dt_Updates.Rows.Count > 0)
                {
                    foreach (DataRow dr_Update in dt_Updates.Rows)
                    {
                        try
                        {
                            // The file path is taken from the row and resolved against the
                            // application base directory.
                            string _FileVersion = FileVersionInfo.GetVersionInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dr_Update[StringTable.Get(6249)].ToString())).FileVersion;

                            // After a string is removed from the version, the rest must parse as
                            // an integer; if that leaves 1203 and the row requires 1200, the row
                            // is applied, and equal values also apply.
                            if (Convert.ToInt32(_FileVersion.Replace(StringTable.Get(6228), "")) >= Convert.ToInt32(dr_Update[StringTable.Get(6231)]))
                            {
                                CheckBlock(dr_Update);
                            }
                        }
                        catch (Exception ex)
                        {
                            StringUtil.WriteEvent("Update not applied", ex.Message);
                        }
                    }
                }
            }
            catch { }
        }

        private void CheckBlock(DataRow dr)
        {
            // The connection is chosen per row and is disposed in the finally block, even if
            // splitting the script throws.
            DBConnect DB = FFLAcctDB.NewDBConnect(dr[StringTable.Get(6843)].ToString());

            try
            {
                string strBlock = string.Empty;
                // RemoveEmptyEntries drops empty pieces between adjacent separators, so they never
                // reach a block.
                string[] s_Statements = dr[StringTable.Get(6862)].ToString().Split(new string[] { StringTable.Get(1602), StringTable.Get(8252) }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string str_Statement in s_Statements)
                {
                    bool blSuccessfull = false;

                    // A piece that equals the marker after trimming and upper-casing ends a block,
                    // and the pieces gathered so far run together; text after the last marker is
                    // never executed.
                    if (str_Statement.Trim().ToUpper() == StringTable.Get(8255))
                    {
                        try
                        {
                            StringUtil.WriteEvent(StringTable.Get(8260), strBlock);
                            // Exceptions are swallowed here, so blSuccessfull stays false, nothing
                            // is recorded, and processing moves on to the next block.
                            blSuccessfull = DB.Execute(strBlock);
                        }
                        catch { }
                        finally
                        {
                            // Success is recorded with two values from the row only when Execute
                            // returned true.
                            if (blSuccessfull)
                                SQLServer.Execute(StringTable.Get(8341),
                                       0, 1,
                                       dr[StringTable.Get(8515)].ToString(),
                                       dr[StringTable.Get(8530)].ToString(), 1);
                        }

                        // The buffer is cleared whether the block succeeded or not.
                        strBlock = string.Empty;
                        continue;
                    }

                    // Pieces are rejoined with the first separator only, even where the second one
                    // split them.
                    strBlock = strBlock + str_Statement + StringTable.Get(1602);
                }

            }
            finally
            {
                if (DB != null)
                    DB.Dispose();
            }
        }

        private void ApplyStaticFiles()
        {
        }
    }
}
