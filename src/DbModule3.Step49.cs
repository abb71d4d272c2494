using System;
using System.Data.SqlClient;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// The step after 48 in the chain. Nothing in src names a change of its own for it, so it
        /// only records regTableEntry (configuredDatafn49) the way the other steps end: the
        /// marker is inserted in one transaction and committed. It returns "Y" on success, or "Q"
        /// followed by the exception message after rolling back and logging the error.
        /// </summary>
        public static string configureDatabase49(string regTableEntry)
        {
            string query = "";
            string cc = "Y";

            SqlTransaction trnT = DbModule.con.BeginTransaction();
            cmdT.Transaction = trnT;
            try
            {
                query = "INSERT INTO registrytable values(@pRegTableEntry,'1')";
                cmdT.CommandText = query;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pRegTableEntry", regTableEntry ?? "");
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                trnT.Commit();
            }
            catch (Exception e)
            {
                trnT.Rollback();
                cc = "Q" + e.Message.ToString();

                query = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                cmdT.CommandText = query;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pErrMsg", e.ToString().Replace("'", ""));
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                return cc;
            }

            return cc;
        }
    }
}
