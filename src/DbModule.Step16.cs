/*
 * Applies three one-time schema upgrade steps to a SQL Server database, in a fixed order, each
 * guarded by a marker row in registryTable so that it runs only while its marker is absent. Each
 * step begins a transaction on the shared connection con, enlists the shared command cmdT in it,
 * runs its statements, inserts its marker and commits. On failure a step rolls back, logs the
 * exception text to configureDatabaseErrMsg and returns at once, so later steps wait for the next
 * run.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
#region MyDirRegion
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
#endregion
using System.Linq.Expressions;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;
#region MyFileRegion
#endregion

namespace Welsaren
{
    public static partial class DbModule
    {
        /// <summary>
        /// Returns "Y" when every step succeeded or was already recorded. Otherwise it returns "Q"
        /// followed by the message of the first failure, so callers can test the first character.
        /// </summary>
        private static string configureDatabase16()
        {
            // Stays "Y" unless a catch block replaces it.
            string result = "Y";
            string cmdText = "";
            try
            {
                // One variable serves all three steps, and each guarded block starts a fresh
                // transaction in it.
                SqlTransaction trn;
                // The step runs only when the count comes back as the text "0". Any other value,
                // including a count above one, skips it.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='consultRegister'") == "0")
                {
                    trn = con.BeginTransaction();
                    // ADO.NET requires a command on a connection with a pending transaction to
                    // carry that transaction, so this must precede any ExecuteNonQuery below.
                    cmdT.Transaction = trn;
                    try
                    {
                        // ALTER needs the procedure to exist already. The procedure checks the
                        // tables in a fixed order and returns the label of the first one still
                        // referencing the id. For example, an id with no bookings but with room
                        // visits yields 'Room Visit'. If no table matches, @retValue stays NULL
                        // and becomes 'Y'.
                        cmdText = "ALTER PROC check_employee_entries_for_deletion(@pDoctorId int)" +
                            "AS declare @retValue varchar(15)" +
                            " IF(select count(*) from tockenRegister where doctorId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Booking' END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from RoomVisits where doctorId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Room Visit' END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from salesMaster where careOfId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Pharmacy' " +
                            " END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from labMaster where doctorId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Laboratory' " +
                            " END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from serviceRegister where doctorId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Service/Checkup' " +
                            " END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from patients where doctorId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Patient' " +
                            " END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from dutyRegister where employeeId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Duty Register' " +
                            " END" +
                            " ELSE BEGIN" +
                            " IF(select count(*) from consultRegister where doctorId=@pDoctorId)>0" +
                            " BEGIN set @retValue='Consultation' " +
                            " END" +
                            " END" +
                            " END" +
                            " END END END" +
                            " END END IF @retValue IS NULL" +
                            " BEGIN SET @retValue='Y' END" +
                            " SELECT @retValue";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // The marker is written inside the same transaction, so a rollback also
                        // removes it and the step is retried on the next run.
                        cmdText = "INSERT INTO registryTable VALUES ('consultRegister','1')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        trn.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rolling back first keeps the error-log insert below from being undone
                        // with the failed step.
                        trn.Rollback();
                        result = "Q" + ex.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,@errMsg)";
                        cmdT.CommandText = cmdText;
                        // Parameters are cleared before and after because cmdT is shared, and a
                        // leftover @errMsg would travel with later statements. Single quotes are
                        // stripped from the full exception text, stack trace included.
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@errMsg", ex.ToString().Replace("'", ""));
                        // If this insert itself throws, the outer catch receives it, and result
                        // already holds the "Q" message.
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return result;
                    }
                }

                // Second step, guarded by the 'LabTextBoxEntry' marker.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='LabTextBoxEntry'") == "0")
                {
                    trn = con.BeginTransaction();
                    cmdT.Transaction = trn;
                    try
                    {
                        // Lists tests whose code starts with @pTestCode, ordered by name. The left
                        // join keeps tests that have no unit. Fees are rendered as text with two
                        // decimals when @pDc is 2 and three otherwise; a fee of 12.5 gives '12.50'
                        // or '12.500'.
                        cmdText =
                            "CREATE PROC LabTestDetails_on_testCode_for_lvw(@pTestCode VARCHAR(5),@pDc TINYINT)" +
                            " AS SELECT testCode,t.testName,u.unit,case when @pDc=2 then convert(varchar,CAST(t.ipFee AS DECIMAL(12,2))) else convert(varchar,CAST(t.ipFee AS DECIMAL(12,3))) end 'ipFee'," +
                            "case when @pDc=2 then convert(varchar,CAST(t.opFee AS DECIMAL(12,2))) else convert(varchar,CAST(t.opFee AS DECIMAL(12,3))) end 'opFee'" +
                            " FROM labTests t LEFT JOIN labUnits u ON t.unitId=u.unitId" +
                            " WHERE t.testCode LIKE @pTestCode + '%'" +
                            " ORDER BY t.testName";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Counts the same rows that the listing procedure above would return for a
                        // given prefix.
                        cmdText =
                            "create PROC LabTestCount_on_testCode_for_lvw(@pTestCode VARCHAR(5)) AS" +
                            " DECLARE @pEntries as smallint" +
                            " set @pEntries=(SELECT COUNT(*) FROM labTests t LEFT JOIN labUnits u ON t.unitId=u.unitId" +
                            " WHERE  t.testCode LIKE @pTestCode + '%')" +
                            " if @pEntries is null select 0 else select @pEntries";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Four rows go in as one batch. Only 'LabTextBoxEntry' is the guard
                        // marker; the other three settings start at '0'.
                        cmdText = "INSERT INTO registryTable VALUES ('LabSingleSpaceResult','0');" +
                                  "INSERT INTO registryTable VALUES ('LabTextBoxEntry','1');" +
                                  "INSERT INTO registryTable VALUES ('showRemarks','0');" +
                                  "INSERT INTO registryTable VALUES ('showTakenBy','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        trn.Commit();
                    }
                    catch (Exception ex)
                    {
                        trn.Rollback();
                        result = "Q" + ex.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,@errMsg)";
                        cmdT.CommandText = cmdText;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@errMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return result;
                    }
                }

                // Third step, guarded by 'permissionIdInMenu', which adds permission ids to menu
                // rows.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='permissionIdInMenu'") == "0")
                {
                    trn = con.BeginTransaction();
                    cmdT.Transaction = trn;
                    try
                    {
                        cmdText = "alter table menubar add permissionId smallint";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Zero is the default, and the procedure below treats permissionId 0 as a
                        // heading or an always-shown row.
                        cmdText = "update menubar set permissionId=0";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Each pass tags rows whose formname contains the digits of i, and later
                        // passes overwrite earlier ones. So "frm12" is set by 1, then 2, then 12
                        // and ends at 12, while "frm21" ends at 21. Rows with no digits keep 0.
                        for (int i = 1; i < 60; i++)
                        {
                            cmdText = "update menubar set permissionId=" + i +
                                      " where menuId in(select menuId from menubar where formname like '%" + i +
                                      "%')";
                            cmdT.CommandText = cmdText;
                            cmdT.ExecuteNonQuery();
                        }

                        // When companyType is 2, the procedure returns typeId 2 rows the user is
                        // permitted, plus rows with permissionId 0. Otherwise it returns permitted
                        // rows plus permissionId 0 rows whose mainMenu also holds a permitted row,
                        // so a heading appears only if the user can open something under it.
                        // Results are ordered by displayOrder.
                        cmdText =
                            "create PROC select_menuBar_on_userId(@pUserId smallint) AS" +
                            " declare @pShowLending tinyint,@pCompanyType tinyint" +
                            " set @pShowLending=(SELECT entryValue FROM registrytable WHERE fentry='showLending')" +
                            " set @pCompanyType=(SELECT entryValue FROM registrytable WHERE fentry='companyType')" +
                            " if @pCompanyType=2" +
                            " begin " +
                            " select * from menubar where typeId=2 and (permissionId in (select permissionId from userpermissions where userId=@pUserId) " +
                            " or permissionId=0) ORDER BY displayOrder" +
                            " end" +
                            " else" +
                            " begin" +
                            " select * from menubar where permissionId in (select permissionid from userpermissions where userId=@pUserId)" +
                            " or (permissionId=0 and mainMenu in" +
                            " (select mainMenu from menubar where permissionId in (select permissionId from userpermissions where userId=@pUserId))) " +
                            " oRDER BY displayOrder end";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Recording the marker last, in the same transaction, ties it to the
                        // successful creation of the procedure.
                        cmdText = "INSERT INTO registryTable VALUES ('permissionIdInMenu','1')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        trn.Commit();
                    }
                    catch (Exception ex)
                    {
                        trn.Rollback();
                        result = "Q" + ex.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,@errMsg)";
                        cmdT.CommandText = cmdText;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@errMsg", ex.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner blocks, such as marker lookups,
                // BeginTransaction or the error-log insert, while keeping an earlier "Q" message.
                if (result == "Y")
                    result = "Q" + ex.Message.ToString();
            }
            // Reached with "Y" when no step failed, including when all markers were already
            // present.
            return result;
        }
    }
}
