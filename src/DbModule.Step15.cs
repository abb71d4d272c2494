/*
 * Applies one fixed level of schema and data upgrades to the database reached through the DbModule
 * members con, cmdT and dbo. configureDatabase15 first rebuilds the procedure delete_serviceSub on
 * every call. It then walks a chain of guarded steps. Each step asks getSingleFieldT for the count
 * of its marker row in registryTable, and most steps open a transaction on con, bind it to cmdT,
 * run their statements, write the marker and commit. The local permissionId carries values from
 * one step to the next within a call. Order matters: some procedures are altered by one step and
 * altered again by a later one, and later steps add columns to tables that earlier steps have
 * already written to.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public static partial class DbModule
    {
        /// <summary>
        /// Runs this level's upgrade steps in a fixed order. Each step has a marker row in
        /// registryTable and runs only when the count for that marker comes back as exactly "0". A
        /// step's changes and its marker are written in one transaction, so a rolled-back step
        /// leaves no marker and is tried again on the next call. The result is "Y" when every step
        /// succeeds or was already done. When a step fails, the result is "Q" followed by that
        /// step's exception message, and the method returns at once, so the later steps wait for a
        /// later call. A failure outside the steps' blocks, such as rebuilding delete_serviceSub,
        /// also gives "Q" and its message.
        /// </summary>
        private static string configureDatabase15()
        {
            // Stays "Y" unless a step's own handler, or the outer catch for a statement outside
            // the steps' blocks, replaces it with "Q" and the error's message.
            string retStr = "Y";
            // query holds the SQL text being run. Each handler reuses it for the error-log insert,
            // so after a failure it no longer holds the statement that failed.
            string query = "";
            // One variable serves every step. Each guarded block assigns a new transaction from
            // con.BeginTransaction and commits or rolls it back before the next block begins,
            // because a SqlConnection allows only one pending local transaction at a time.
            SqlTransaction trnsctn;
            // Shared across steps within one call. When a later permission lookup fails, the menu
            // update that follows writes whatever value is already here: 0 on entry, or the id an
            // earlier step set during this call.
            int permissionId = 0;
            try
            {
                // The procedure body deletes every serviceSub row with the given srId. With @pSrId
                // 12 and three rows for srId 12, all three rows are removed.
                query = @"create PROC " + dbo + "delete_serviceSub(@pSrId INT) as delete from serviceSub WHERE srId=@pSrId";
                // These three lines run on every call, ahead of all guarded steps, with no marker
                // and no transaction. checkAndRemoveProc receives the same name and dbo before the
                // create statement runs. Any exception here goes straight to the outer catch, so
                // no step runs on that call.
                checkAndRemoveProc("delete_serviceSub", dbo);
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // getSingleFieldT returns the count as text, and it is compared with "0" exactly.
                // A step runs only when its marker row is absent. One or more marker rows, or any
                // other text, skips the step. Every step below uses the same test.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PaymentDetailsOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    // A command on a connection with a pending local transaction must carry that
                    // transaction, so cmdT.Transaction is set before any statement of the step
                    // runs. Every transactional step below opens with the same pairing.
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Redefines the payment-details query for one particulars value.
                        // Collection rows join paymentModes by paymentModeId and nonCashSources by
                        // crId. The left joins keep a collection row that has no mode or no
                        // non-cash source, with NULLs in those columns.
                        query = @"ALTER PROC get_PaymentDetails_Collectionregister_on_particulars(@pParticulars VARCHAR(50))
                                AS SELECT cr.patientId,cr.crId,collectionDate,paymentMode,discount,transactionNo,nc.remarks,cr.amount 
                                FROM collectionRegister cr
                                LEFT JOIN paymentModes pm on pm.paymentModeId=cr.paymentModeId
                                LEFT JOIN nonCashSources nc ON cr.crId=nc.srcId WHERE particulars=@pParticulars";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // The marker insert is positional, with two values into registryTable, and
                        // it sits in the same transaction as the step's changes. The commit makes
                        // the changes and the marker permanent together, and that is what lets the
                        // marker test skip this step on later calls.
                        query = @"INSERT INTO registryTable VALUES ('PaymentDetailsOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        // The rollback removes both the procedure change and the marker, so the
                        // next call runs this step again from the start.
                        trnsctn.Rollback();
                        // Only the short exception message follows the "Q" prefix in the return
                        // value. The full exception text, with its stack trace, goes to the log
                        // table below. Every step's handler follows this pattern.
                        retStr = "Q" + x.Message.ToString();
                        // Apostrophes are stripped from the exception text so that it fits inside
                        // the single-quoted SQL literal. For example, Invalid object name 'x'. is
                        // stored as Invalid object name x. If this log insert throws, the outer
                        // catch receives the exception and keeps the "Q" message already set.
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        // Returning here skips every later step for this call. Their markers are
                        // still missing, so they run on a later call once this step succeeds.
                        return retStr;
                    }
                }
                // Each guarded block from here on has the same shape as the first: marker test,
                // transaction, statements, marker insert, commit, and a handler that rolls back,
                // logs and returns.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='batckNewBatchOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Creates a procedure that returns how many itemsBatchStock rows match all
                        // four of item, igId, location and batch number, with 0 when none match.
                        // Because this is a CREATE, it fails if a procedure with that name already
                        // exists, and the step then rolls back.
                        query = @"create PROC check_batchNoExists_on_itemId_IgId_batchNo(@pItemId INT,@pIgId INT,@pLocationId INT,@pBatchNo VARCHAR(20)) 
                                    AS 
                                    declare @pEntries smallint
                                    set @pEntries=(SELECT count(*) FROM itemsBatchStock WHERE itemId=@pItemId AND igId=@pIgId AND locationId=@pLocationId AND batchNo=@pBatchNo)
                                    if @pEntries is null set @pEntries=0
                                    SELECT @pEntries";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('batckNewBatchOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='supplierDeleteOK'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Redefines the supplier-deletion check. The fragments are joined with no
                        // line breaks, so each one carries its own trailing space wherever the
                        // next keyword needs a separator. The first count comes from
                        // purchaseMaster. The purReturnMaster and journal counts are reached only
                        // when the count before them is NULL. In the journal count, AND binds
                        // tighter than OR, so rows pairing the account with 0 on the other side
                        // are excluded.
                        query = "ALTER PROC check_supplier_for_deletion(@pAccId INT)" +
                                "as DECLARE @pCount smallint " +
                                "set @pCount=(select count(*) from purchaseMaster where accId=@pAccId) " +
                                "IF @pCount IS NULL " +
                                "begin " +
                                    "set @pCount=(select count(*) from purReturnMaster where accId=@pAccId) " +
                                    "IF @pCount IS NULL " +
                                    "begin set @pCount=(select count(*) from journal where (debitAccId=@pAccId or creditAccId=@pAccId) and  journalId not in (select journalId from journal where (debitAccId=@pAccId and creditAccId=0) " +
                                            "OR debitAccId=0 and creditAccId=@pAccId)) IF @pCount IS NULL SET @pCount=0 end " +
                                "end " +
                                "SELECT @pCount 'entries'";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO registryTable VALUES ('supplierDeleteOK','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='subServiceDelettionOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Redefines the sub-service delete. It counts serviceSub rows by @pSsId
                        // and deletes the insuranceServices rows with typeId 2 and the subService
                        // row only when that count is 0. The count is returned either way. With 3
                        // referencing rows, nothing is deleted and 3 comes back, so a caller can
                        // tell whether the delete happened.
                        query = @"ALTER PROC delete_SubService_Reference_SsId(@pSsId SMALLINT)
                                    AS declare @pEntries smallint
                                    set @pEntries=(SELECT COUNT(*) FROM serviceSub WHERE ssId=@pSsId)
                                    if @pEntries is null set @pEntries=0
                                    IF @pEntries=0 
                                      BEGIN 
                                       DELETE FROM insuranceServices WHERE serviceId=@pSsId and typeId=2
                                       DELETE FROM subService WHERE ssId=@pSsId
                                      END
                                    select @pEntries 'count'";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('subServiceDelettionOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PaymentModesOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Points every masters row whose keyField is paymentModeId at the
                        // paymentModes table. If no row matches, this is not an error, and the
                        // marker is still written.
                        query = @"UPDATE masters SET tableName='paymentModes' WHERE keyField='paymentModeId'";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PaymentModesOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionPrescription'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The insert takes the next id after the highest and hands it back, or -1
                        // when no row was added. ExecuteScalar returns that value as a whole number, so
                        // int.Parse accepts its text. The id is then written into the third
                        // ';'-separated field of formName: with an id of 47, menu 214 becomes
                        // 'Prescription Register;PrescriptionReports;47'.
                        query = "INSERT INTO permissionss(permissionId,permission) SELECT MAX(permissionId)+1,'PRESCRIPTION' FROM permissionss IF @@ROWCOUNT=1 SELECT MAX(permissionId) FROM permissionss ELSE SELECT -1";
                        cmdT.CommandText = query;
                        permissionId = int.Parse(cmdT.ExecuteScalar().ToString());

                        // The same id goes into menus 173, 216 and 217 here, into 214 below, and
                        // into a userPermissions row. All of these share the step's transaction,
                        // so a failure at any point also removes the new permissionss row.
                        query = "UPDATE menuBar SET formName='Prescribing Medicines for Patient;Prescription;" + permissionId + "' WHERE menuId IN (173,216,217)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "UPDATE menuBar SET formName='Prescription Register;PrescriptionReports;" + permissionId + "' WHERE menuId IN (214)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Positional insert pairing 1 with the new permission id. With id 47, the
                        // row added is (1, 47).
                        query = "INSERT INTO userPermissions VALUES (1," + permissionId + ")";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionPrescription','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionConsultation'") == "0")
                {
                    // The lookup runs before BeginTransaction. If it throws, or its text does not
                    // parse as an int, the empty catch leaves permissionId as it was: 0 on a fresh
                    // call, or the id the PermissionPrescription step set if that step ran in this
                    // call. The update below then writes that value.
                    try { permissionId = int.Parse(getSingleFieldT("permissionss", "permissionId", "permission='CONSULATATION DETAILS'")); }
                    catch (Exception) { }
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Menus 112 and 117 get the consultation caption and screen name plus the
                        // id. With an id of 9, the formName becomes 'Consultation
                        // Report;ConsultationSearch;9'.
                        query = "UPDATE menuBar SET formName='Consultation Report;ConsultationSearch;" + permissionId + "' WHERE menuId IN (112,117)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionConsultation','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionBatches'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The same MAX+1 insert as the prescription step. If that step added 47 in
                        // this call, MANAGE BATCHES gets 48, and menu 114 becomes 'Items Batch
                        // Details;BatchMaster;48'.
                        query = "INSERT INTO permissionss(permissionId,permission) SELECT MAX(permissionId)+1,'MANAGE BATCHES' FROM permissionss IF @@ROWCOUNT=1 SELECT MAX(permissionId) FROM permissionss ELSE SELECT -1";
                        cmdT.CommandText = query;
                        permissionId = int.Parse(cmdT.ExecuteScalar().ToString());

                        query = "UPDATE menuBar SET formName='Items Batch Details;BatchMaster;" + permissionId + "' WHERE menuId IN (114)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "INSERT INTO userPermissions VALUES (1," + permissionId + ")";
                        // Grants the new id in the same positional form as the prescription step,
                        // and inside this step's transaction.
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionBatches','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionStockTransfer'") == "0")
                {
                    // Same fallback as the consultation lookup. On a failed lookup, permissionId
                    // keeps its last value, which by now may be the MANAGE BATCHES id if that step
                    // ran in this call.
                    try { permissionId = int.Parse(getSingleFieldT("permissionss", "permissionId", "permission='STOCK TRANSFER'")); }
                    catch (Exception) { }
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Menus 171 and 172 share the single STOCK TRANSFER id but carry different
                        // captions and screen names in the first two fields.
                        query = "UPDATE menuBar SET formName='Stock Transfer;StockTransfer;" + permissionId + "' WHERE menuId IN (171)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "UPDATE menuBar SET formName='Stock Transfer Report;StockTransferReport;" + permissionId + "' WHERE menuId IN (172)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionStockTransfer','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionStockReceipt'") == "0")
                {
                    // Same fallback again. A failed lookup leaves the STOCK TRANSFER id from the
                    // step above, or an earlier value, in permissionId.
                    try { permissionId = int.Parse(getSingleFieldT("permissionss", "permissionId", "permission='STOCK RECEIPT'")); }
                    catch (Exception) { }
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Menu 174 reuses StockTransfer as its screen name and appends a fourth
                        // field, Receipt. With id 21, it reads 'Receipts of
                        // Stock;StockTransfer;21;Receipt'. Menu 185 below keeps three fields.
                        query = "UPDATE menuBar SET formName='Receipts of Stock;StockTransfer;" + permissionId + ";Receipt' WHERE menuId IN (174)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "UPDATE menuBar SET formName='Stock Receipt Report;StockTransferReport;" + permissionId + "' WHERE menuId IN (185)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionStockReceipt','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='debitNoteNoInLocations'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The values are positional, so they depend on the columns locations has
                        // when this runs. The companyType step further down adds a typeId column
                        // to locations, and this step comes before it in the order.
                        query = "insert into locations values('debitNoteNo',100,1,'DEBIT NOTE NO')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('debitNoteNoInLocations','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();                        
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionPurReturn'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The third MAX+1 insert in this method. After 47 and 48 above, it would
                        // return 49, making menu 175 'Purchases Return;Purchases;49;Returns', with
                        // a fourth field.
                        query = "INSERT INTO permissionss(permissionId,permission) SELECT MAX(permissionId)+1,'RETURN PURCHASES' FROM permissionss IF @@ROWCOUNT=1 SELECT MAX(permissionId) FROM permissionss ELSE SELECT -1";
                        cmdT.CommandText = query;
                        permissionId = int.Parse(cmdT.ExecuteScalar().ToString());

                        query = "UPDATE menuBar SET formName='Purchases Return;Purchases;" + permissionId + ";Returns' WHERE menuId IN (175)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "INSERT INTO userPermissions VALUES (1," + permissionId + ")";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionPurReturn','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PermissionPatHistory'") == "0")
                {
                    // Same fallback as the other lookups. A failed lookup keeps the last value
                    // held, possibly the RETURN PURCHASES id from the step above.
                    try { permissionId = int.Parse(getSingleFieldT("permissionss", "permissionId", "permission='REPORTS - PATIENTS'")); }
                    catch (Exception) { }
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Two menu pairs, 94 with 187 and 48 with 188, are tied to the one REPORTS
                        // - PATIENTS id. Each pair has its own caption and screen name.
                        query = "UPDATE menuBar SET formName='Patient History Details;PatientHistory;" + permissionId + "' WHERE menuId IN (94,187)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        
                        query = "UPDATE menuBar SET formName='Patient Register - Search Patients;PatientSearch;" + permissionId + "' WHERE menuId IN (48,188)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('PermissionPatHistory','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='permissionUCase'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Removes one named permission, then separately every userPermissions row
                        // with permissionid 55. The SQL does not link the two deletes, and either
                        // may find no rows without failing.
                        query = "delete from permissionss where permission='XYZ DETAILS'";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "delete from userPermissions where permissionid=55";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Upper-cases every permission name. The names this method inserts
                        // (PRESCRIPTION, MANAGE BATCHES, RETURN PURCHASES) and the names the
                        // earlier lookups search for are already upper case.
                        query = "update permissionss set permission=UPPER(permission)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('permissionUCase','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='prescriptionReportOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // This is a CREATE, so the step fails if the procedure already exists. It
                        // lists a patient's prescriptions by patientNo, with the date in style
                        // 103. The left joins would keep a missing doctor, but the WHERE on
                        // p.patientNo drops rows with no matching patient.
                        query = @"create proc select_prescriptionMaster_on_patient(@pPatientNo varchar(25))
                                AS
                                SELECT  entryNo 'Ref No',convert(varchar,prescriptiondate,103) 'Date',employee 'Doctor',pm.Remarks,Issued from prescriptionMaster pm
                                left join patients p on pm.patientId=p.patientId
                                left join employees e on pm.doctorId=e.employeeId where p.patientNo=@pPatientNo";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Renames the Report main menu group to Reports, so the Reports row
                        // inserted below joins the same group as the existing entries.
                        query = "update menubar set mainmenu='Reports' where mainmenu='Report'";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Moves menu 98 to display order 100010. The new Reports row below uses
                        // 100110, which places it later within that group's ordering.
                        query = "update menubar set displayOrder=100010 where menuId=98";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Four new menu rows carry 33 as the third formName field, written as a
                        // literal rather than looked up in this call. mainMenu and displayOrder
                        // place the rows in the Pharmacy, Reports, Consulting and Visiting groups.
                        query = "INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarid,menubarId) values('Pharmacy','Prescription Register',61460,'Prescription Register;PrescriptionReports;33',0,0)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarid,menubarId) values('Reports','Prescription Register',100110,'Prescription Register;PrescriptionReports;33',0,0)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarid,menubarId) values('Consulting','Prescription',23000,'Prescribing Medicines for Patient;Prescription;33',0,0)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = "INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarid,menubarId) values('Visiting','Prescription',25300,'Prescribing Medicines for Patient;Prescription;33',0,0)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('prescriptionReportOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='collnRrStoredProcedure'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Redefines collection entry. The procedure reads the credit account from
                        // the mainIncAccId registry row. It takes slNo as one past the highest
                        // slNo for that date, or 1 when there is none: with a highest of 3, the
                        // new slNo is 4. It adds a sources row such as 'Patient No:P12, Payment',
                        // takes its @@IDENTITY as srcId, and returns that id after the
                        // collectionRegister and journal inserts.
                        query = @"ALTER PROC add_collectionRegister(@pCollectionDate smalldatetime,@pPatientId INT,@pAmount FLOAT,@pParticulars VARCHAR(50),@pPaymentModeId SMALLINT,@pDiscount FLOAT,@pLmyUserId smallINT,@pCollectiontime FLOAT,@pPatientNo VARCHAR(25))
                                    AS 
                                    declare @pSrcId int,@pCreditAccId smallint,@pSlNo smallint set @pCreditAccId=(select entryvalue from registrytable where fentry='mainIncAccId')
                                    set @pSlNo=(select max(slNo)+1 'slNo' from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pCollectionDate) if(@pSlNo is null) set @pSlNo=1
                                    INSERT INTO sources(entryNo,fdate) VALUES ('Patient No:' + @pPatientNo + ', ' + @pParticulars,@pCollectionDate) IF @@ROWCOUNT=1 begin set @pSrcId=(select @@IDENTITY) end else begin  set @pSrcId=(SELECT -1) end
                                    INSERT INTO collectionRegister(crId,collectionDate,patientId,amount,particulars,paymentModeId, discount,lmyUserId,collectiontime)VALUES (@pSrcId,@pCollectionDate,@pPatientId,@pAmount,@pParticulars,@pPaymentModeId,@pDiscount,@pLmyUserId,@pCollectionTime) 
                                    INSERT INTO journal(creditAccId,srcId,amount,slNo,usarId,locationId) VALUES(@pCreditAccId,@pSrcId,@pAmount,@pSlNo,@pLmyUserId,1) 
                                    SELECT @pSrcId";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('collnRrStoredProcedure','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='patientHistoryCheckup'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Adds a start date to the admission lookup. It returns only the newest
                        // ipRegister row by ipId for the patient with admittedDate on or after
                        // @pFromDate, or no row when none qualifies.
                        query = @"ALTER PROC get_last_admission_details_on_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT TOP 1 ipId,ipNo,admittedDate,admittedTime,dischargeDate,dischargeTime
                                        FROM ipRegister WHERE patientId=@pPatientId AND admittedDate>=@pFromDate ORDER BY ipId DESC";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // This procedure and the history procedures below return the same four
                        // columns: primaryField, FieldName, Date and a text History. Registration
                        // and the admission lookup use >= on the start date. The booking, service,
                        // lab, room, visit, sales and payment procedures use >, so a row dated
                        // exactly @pFromDate is left out of those.
                        query = @"ALTER PROC select_PatientRegnHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT p.patientId 'primaryField','patientId' 'FieldName',regDate 'Date','Regd, ' + e.employee + ' - Category: ' 
                                                + case when p.categoryId>0 then ct.category else 'NA' end + ' Remarks: ' + p.remarks 'History'	
                                        FROM patients p LEFT JOIN employees e ON p.doctorId=e.employeeId
                                                LEFT JOIN cases cs ON p.caseId=cs.caseId LEFT JOIN categories ct ON p.categoryId=ct.categoryId
                                        WHERE p.patientId=@pPatientId AND regDate>=@pFromDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // History is built with + concatenation. Under SQL Server's default
                        // concatenation setting, a NULL complaint or doctor name makes the whole
                        // History value NULL for that booking.
                        query = @"ALTER PROC select_PatientBookingHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT tr.tockenId 'primaryField','tockenId' 'FieldName',BookingDate 'Date',	
                                                'Booking, No:' + convert(varchar(3), tockenNo) + ', ' + e.employee 
                                                + ' - Complaint: ' + cr.complaint 'History'
                                        FROM tockenRegister tr
                                                LEFT JOIN patients p  ON p.patientId=tr.patientId
                                                LEFT JOIN consultRegister cr ON tr.tockenId=cr.tockenId
                                                LEFT JOIN employees e ON cr.doctorId=e.employeeId
                                        WHERE tr.patientId=@pPatientId AND BookingDate>@pFromDate ORDER BY bookingDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // The doctor's name is used only when doctorId is above 0, otherwise SELF.
                        // Advice falls back to NA when it is NULL.
                        query = @"ALTER PROC select_PatientServiceRegisterHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT sr.srId 'primaryField','srId' 'FieldName',srDate 'Date',
                                                serviceName + ', Adviced by: ' + case when sr.doctorId>0 then e.employee else 'SELF' END
                                                + ', Advice: ' + case when advice is not null then advice else 'NA' END  'HISTORY'
                                        FROM serviceRegister sr 
                                                LEFT JOIN subservice ss ON sr.ssId=ss.ssId LEFT JOIN services s ON ss.serviceId=s.serviceId
                                                LEFT JOIN patients p ON p.patientId=sr.patientId LEFT JOIN employees e ON sr.doctorId=e.employeeId
                                        WHERE sr.patientId=@pPatientId AND srDate>@pFromDate ORDER BY srDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Lab history formats resultDate with style 103, and both the insurance
                        // and amount values from demandRegister to three decimals, so 12.5 becomes
                        // 12.500. The subServiceOk step below replaces this body with one that
                        // also takes @pDc.
                        query = @"ALTER PROC select_PatientLabTestHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT lm.labId 'primaryField','labId' 'FieldName',sampleDate 'Date', 'Laboratory, Adviced by: ' 
                                                + case when lm.doctorId>0 then e.employee else 'SELF' END + ', Bill No: ' + lm.entryNo    
                                                + ', Result Date: ' + CONVERT(VARCHAR,resultDate,103) + ', Remarks: '+lm.remarks
                                                +' Insurance: ' + CONVERT(VARCHAR,CAST(dr.cAmount AS DECIMAL(12,3)))
                                                +' Amount: ' + CONVERT(VARCHAR,CAST(dr.amount AS DECIMAL(12,3))) 'History' 
                                        FROM labMaster lm 
                                                LEFT JOIN patients p ON p.patientId=lm.patientId
                                                LEFT JOIN employees e ON lm.doctorId=e.employeeId LEFT JOIN demandRegister dr ON lm.drId=dr.drId
                                        WHERE lm.patientId=@pPatientId AND sampleDate>@pFromDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Room allotment and room visit histories reach the patient through
                        // ipRegister with inner joins, so only allotments and visits tied to an
                        // admission come back.
                        query = @"ALTER PROC select_PatientRoomAllotmentHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT br.brId 'primaryField','brId' 'FieldName',	fromDate	'Date',		
                                                'Room Allotment, Room No: ' + CONVERT(VARCHAR,r.roomNo,100) + ' - Bed No: ' + CONVERT(VARCHAR,b.BedNo,100) 'History'
                                        FROM bedRegister br INNER JOIN ipRegister ir ON ir.ipId=br.ipId
                                                LEFT JOIN patients p ON p.patientId=ir.patientId
                                                LEFT JOIN beds b ON br.bedId=b.bedId LEFT JOIN rooms r ON b.roomId=r.roomId
                                        WHERE ir.patientId=@pPatientId AND fromDate>@pFromDate ORDER BY fromDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"ALTER PROC select_PatientRoomVisitHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT rv.rvId 'primaryField','rvId' 'FieldName',	visitDate	'Date',		
                                                'Room Visit - Visited Doctor: ' + e.employee 'History'
                                        FROM roomVisits rv INNER JOIN ipRegister ir ON rv.ipId=ir.ipId
                                                LEFT JOIN patients p ON p.patientId=ir.patientId
                                                LEFT JOIN employees e ON rv.doctorId=e.employeeId
                                        WHERE ir.patientId=@pPatientId AND visitDate>@pFromDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Pharmacy sales are matched where accId equals the patient id. A careOfId
                        // above 0 names the prescribing employee; otherwise the text is SELF.
                        query = @"ALTER PROC select_PatientSalesMasterHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT sm.srcId 'primaryField','srcId' 'FieldName',	salesDate	'Date',		
                                                'Pharmacy, Prescription: ' + case when sm.careOfId>0 then e.employee else 'SELF' END 'HISTORY'
                                        FROM salesMaster sm
                                                LEFT JOIN patients p ON sm.accId=p.patientId LEFT JOIN employees e ON sm.careOfId=e.employeeId
                                        WHERE sm.accId=@pPatientId AND salesDate>@pFromDate ORDER BY salesDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Lists only collection rows whose particulars start with Payment. The
                        // transaction number is appended only when paymentModeId is above 1.
                        query = @"ALTER PROC select_Payment_Details_PatientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT cr.crId 'primaryField','Payment' 'FieldName',CollectionDate 'Date',	 
                                            particulars  + ', in ' + paymentMode 
                                            +  CASE WHEN cr.paymentModeId>1 THEN ' ' + transactionNo ELSE '' END  'History'
                                        FROM collectionRegister cr 
                                            LEFT JOIN paymentModes pm ON cr.paymentModeId=pm.paymentModeId
                                            LEFT JOIN nonCashSources ns ON cr.crId=ns.srcId 
                                        WHERE particulars LIKE 'Payment%' AND cr.patientId=@pPatientId AND CollectionDate>@pFromDate
                                        ORDER BY CollectionDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // @pFromDate sits in the ipRegister join condition, not in the WHERE
                        // clause. It limits which admission and discharge rows attach, while the
                        // Discharge collection rows are chosen by particulars and patient alone.
                        query = @"ALTER PROC select_dischargePayment_Details_PatientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT cr.crId 'primaryField','Discharge' 'FieldName',collectionDate 'Date', 
                                                'Payment towards ' + particulars + ', in ' + paymentMode + CASE WHEN cr.paymentModeId>1 THEN ' ' + transactionNo ELSE '' END 
                                                + ', Remarks: ' + d.remarks  'History'
                                        FROM collectionRegister cr LEFT JOIN paymentModes pm ON cr.paymentModeId=pm.paymentModeId 
                                                LEFT JOIN nonCashSources ns ON cr.crId=ns.srcId
                                        LEFT JOIN ipRegister ir ON cr.patientId=ir.PatientId AND cr.collectionDate=ir.dischargeDate
                                                AND collectionDate>@pFromDate 
                                        LEFT JOIN discharges d ON ir.ipId=d.ipId 
                                        WHERE particulars LIKE('Discharge%') AND cr.patientId=@pPatientId";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // The serviceReport and service history bodies written in this step are
                        // altered again by the subServiceOk step below. When both steps run in one
                        // call, the later bodies remain. Here @pDc of 2 gives two decimals and any
                        // other value gives three, so 12.5 shows as 12.50 or 12.500.
                        query = @"ALTER PROC get_patient_serviceReport_patientNo(@pPatientNo VARCHAR(10),@pFromDate smalldatetime,@pToDate smalldatetime,@pDc tinyInt)
                                        AS SELECT  srDate 'Date',EntryNo 'Bill No',serviceName+'-'+ssName 'Particulars',employee 'Doctor',
                                                patientNo 'Patient No',Patient ,Advice,Result,sr.Remarks,
                                                case when @pDc=2 then convert(varchar,CAST(dr.Amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.Amount AS DECIMAL(12,3))) end 'Fee',
                                                case when @pDc=2 then convert(varchar,CAST(dr.Discount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.Discount AS DECIMAL(12,3))) end 'Discount',
                                                case when @pDc=2 then convert(varchar,CAST(cr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(cr.amount AS DECIMAL(12,3))) end 'Paid',
                                                case when @pDc=2 then convert(varchar,CAST(dr.cAmount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.cAmount AS DECIMAL(12,3))) end 'Insurance',
                                                pt.PatientType,collectionDate 'Coll.Date',usar 'User' FROM serviceRegister sr 
                                        LEFT JOIN employees ey ON sr.doctorId=ey.employeeId 
                                        LEFT JOIN subService ss ON sr.ssId=ss.ssId
                                        LEFT JOIN services se ON ss.serviceId=se.serviceId 
                                        LEFT JOIN demandRegister dr ON sr.drId=dr.drId
                                        LEFT JOIN patients pt ON sr.patientId=pt.patientId
                                        LEFT JOIN collectionRegister cr ON dr.crId=cr.crId 
                                        LEFT JOIN users ur ON sr.lmyuserId=ur.userId WHERE pt.patientNo=@pPatientNo AND srDate BETWEEN @pFromDate AND @pToDate 
                                        ORDER BY srDate,entryNo";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('patientHistoryCheckup','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='labUnitsOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Creates a procedure that inserts the unit only when no labunits row has
                        // that text, then returns its unitId. Calling it twice with the same unit
                        // adds one row and returns the same id both times.
                        query = @"CREATE PROC Labunit_Id_New_Existing(@pUnit VARCHAR(15))AS IF(SELECT COUNT(*) FROM labunits WHERE unit=@pUnit)=0 BEGIN INSERT INTO labunits(unit) VALUES(@pUnit) END SELECT unitId FROM labunits WHERE unit=@pUnit";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO registryTable VALUES ('labUnitsOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='companyType'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // select_menuBar now reads showLending and companyType from registrytable.
                        // A companyType of 2 returns only menubar rows with typeId 2. Otherwise, a
                        // showLending of 1 returns every row, and any other value leaves out the
                        // Lending/Advances main menu.
                        query = @"ALTER PROC select_menuBar
                                AS 
                                declare @pShowLending tinyint,@pCompanyType tinyint
                                set @pShowLending=(SELECT entryValue FROM registrytable WHERE fentry='showLending')
                                set @pCompanyType=(SELECT entryValue FROM registrytable WHERE fentry='companyType')
                                if @pCompanyType=2 
                                    select * from menubar where typeId=2 ORDER BY displayOrder
                                else
                                begin 
                                    if @pShowLending=1 
                                          select * from menubar ORDER BY displayOrder 
                                    else 
                                        select * from menubar where mainmenu<>'Lending/Advances' ORDER BY displayOrder 
                                end";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Adding a nullable column with a default leaves existing rows NULL in SQL
                        // Server, so both tables are explicitly set to 1 right after each ALTER.
                        query = @"ALTER TABLE menubar ADD typeId smallint default 1;UPDATE menubar SET typeId=1;
                            ALTER TABLE locations ADD typeId smallint default 1;UPDATE locations SET typeId=1";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Six locations entries, named by fentry, get typeId 2. Every other row
                        // keeps the 1 set just above.
                        query = @"update locations set typeId=2 where fentry='uRpatientNo';update locations set typeId=2 where fentry='labRefNo';
                            update locations set typeId=2 where fentry='receiptNo';update locations set typeId=2 where fentry='employeeNo';
                            update locations set typeId=2 where fentry='tEmployeeNo';update locations set typeId=2 where fentry='voucherNo'";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // This marker is the same registry row that select_menuBar reads for
                        // companyType. Its value 1 sends the procedure to the showLending branch
                        // rather than the typeId 2 filter.
                        query = @"INSERT INTO registryTable VALUES ('companyType','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }

                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='subServiceOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The second body for this procedure within one call. Services now join
                        // directly through sr.serviceId rather than through subService, and
                        // Particulars is serviceName alone.
                        query = @"ALTER PROC get_patient_serviceReport_patientNo(@pPatientNo VARCHAR(10),@pFromDate smalldatetime,@pToDate smalldatetime,@pDc tinyInt)
                                AS SELECT  srDate 'Date',EntryNo 'Bill No',serviceName 'Particulars',employee 'Doctor',
                                        patientNo 'Patient No',Patient ,Advice,Result,sr.Remarks,
                                        case when @pDc=2 then convert(varchar,CAST(dr.Amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.Amount AS DECIMAL(12,3))) end 'Fee',
                                        case when @pDc=2 then convert(varchar,CAST(dr.Discount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.Discount AS DECIMAL(12,3))) end 'Discount',
                                        case when @pDc=2 then convert(varchar,CAST(cr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(cr.amount AS DECIMAL(12,3))) end 'Paid',
                                        case when @pDc=2 then convert(varchar,CAST(dr.cAmount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.cAmount AS DECIMAL(12,3))) end 'Insurance',
                                        pt.PatientType,collectionDate 'Coll.Date',usar 'User'  
                                FROM serviceRegister sr 
                                        LEFT JOIN employees ey ON sr.doctorId=ey.employeeId 
                                        LEFT JOIN services se ON sr.serviceId=se.serviceId 
                                        LEFT JOIN demandRegister dr ON sr.drId=dr.drId
                                        LEFT JOIN patients pt ON sr.patientId=pt.patientId
                                        LEFT JOIN collectionRegister cr ON dr.crId=cr.crId 
                                        LEFT JOIN users ur ON sr.lmyuserId=ur.userId 
                                WHERE pt.patientNo=@pPatientNo AND srDate BETWEEN @pFromDate AND @pToDate 
                                ORDER BY srDate,entryNo";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        // Adds a third parameter, @pDc, so every caller must pass it after this
                        // step. Bill number, insurance and amount are appended to History, with
                        // two decimals when @pDc is 2 and three otherwise.
                        query = @"ALTER PROC select_PatientServiceRegisterHistory_patientId(@pPatientId INT,@pFromDate smalldatetime,@pDc tinyInt)
                                AS SELECT sr.srId 'primaryField','srId' 'FieldName',srdate 'Date',serviceName + ', Adviced by: ' + case when sr.doctorId>0 then e.employee else 'SELF' END
                                + ' Bill No:' + entryNo
                                +' Insurance: ' + case when @pDc=2 then convert(varchar,CAST(dr.cAmount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.cAmount AS DECIMAL(12,3))) end
                                +' Amount: ' + case when @pDc=2 then convert(varchar,CAST(dr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.amount AS DECIMAL(12,3))) END 'HISTORY'
                                FROM serviceRegister sr 
                                        LEFT JOIN services s ON sr.serviceId=s.serviceId
                                        LEFT JOIN patients p ON p.patientId=sr.patientId LEFT JOIN employees e ON sr.doctorId=e.employeeId
                                        LEFT JOIN demandRegister dr ON sr.drId=dr.drId WHERE sr.patientId=@pPatientId AND srDate>@pFromDate ORDER BY srDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Same shape as the body set in the patientHistoryCheckup step, with the
                        // fixed three-decimal casts replaced by the @pDc choice.
                        query = @"ALTER PROC select_PatientLabTestHistory_patientId(@pPatientId INT,@pFromDate smalldatetime,@pDc tinyInt)
                                        AS SELECT lm.labId 'primaryField','labId' 'FieldName',sampleDate 'Date', 'Laboratory, Adviced by: ' 
                                                + case when lm.doctorId>0 then e.employee else 'SELF' END + ', Bill No: ' + lm.entryNo    
                                                + ', Result Date: ' + CONVERT(VARCHAR,resultDate,103) + ', Remarks: '+lm.remarks
                                                +' Insurance: ' + case when @pDc=2 then convert(varchar,CAST(dr.cAmount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.cAmount AS DECIMAL(12,3))) end
                                                +' Amount: ' + case when @pDc=2 then convert(varchar,CAST(dr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.amount AS DECIMAL(12,3))) end 'History' 
                                        FROM labMaster lm 
                                                LEFT JOIN patients p ON p.patientId=lm.patientId
                                                LEFT JOIN employees e ON lm.doctorId=e.employeeId LEFT JOIN demandRegister dr ON lm.drId=dr.drId
                                        WHERE lm.patientId=@pPatientId AND sampleDate>@pFromDate";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Lists the sub-service lines of one service registration from servicesub
                        // joined to subService. Fee follows the same @pDc rule.
                        query = @"ALTER PROC get_ServiceDetails_PatientId_ServiceId(@pSrId SMALLINT,@pDc TINYINT)
                                        AS SELECT ssName 'Sub Service',advise 'Advice',result 'Result',
                                                case when @pDc=2 then convert(varchar,CAST(Amount AS DECIMAL(12,2))) else convert(varchar,CAST(Amount AS DECIMAL(12,3))) end 'Fee'                                                 
                                        FROM servicesub sr 
                                                LEFT JOIN subService ss ON sr.ssId=ss.ssId
                                        WHERE sr.srId=@pSrId";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('subServiceOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }

                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='captionMasterOk'") == "0")
                {
                    try
                    {
                        // The two tables are created only when DbModule2.tableExists reports them
                        // missing, and outside any transaction. A table made here stays even if
                        // the block below rolls back, and on a retry these checks skip creating it
                        // again.
                        if (!DbModule2.tableExists("captionMaster"))
                        {
                            query = @"create table captionMaster(captionId smallint identity,caption varchar(25))"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        }

                        if (!DbModule2.tableExists("captionsSub"))
                        {
                            query = @"create table captionsSub(fentry varchar(50), entryvalue varchar(100),captionId smallint)"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        }
                    }
                    catch (Exception x)
                    {
                        // No transaction is open at this point, so this handler has nothing to
                        // roll back. It logs and returns like the other handlers.
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }

                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // On a newly created table, with the identity default seed and increment
                        // of 1, these inserts get ids 1, 2 and 3. Those are the captionId values
                        // hard-coded in the captionsSub copies below.
                        query = @"insert into captionMaster(caption) values ('LABORATORY')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"insert into captionMaster(caption) values ('PHARMACY')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"insert into captionMaster(caption) values ('SERVICES')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"create PROC select_captionMaster_all AS SELECT caption FROM captionmaster order by caption"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Each of the nine inserts copies the companytable rows for one name under
                        // one captionId, so every caption starts with the company name, secondline
                        // and thirdline. A name with no companytable row adds nothing and does not
                        // fail.
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,1 as captionId from companytable where fentry='companyname'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,2 as captionId from companytable where fentry='companyname'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,3as captionId from companytable where fentry='companyname'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,1 as captionId from companytable where fentry='secondline'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,2 as captionId from companytable where fentry='secondline'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,3 as captionId from companytable where fentry='secondline'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,1 as captionId from companytable where fentry='thirdline'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,2 as captionId from companytable where fentry='thirdline'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        query = @"INSERT INTO captionsSub SELECT fentry,entryvalue,3 as captionId from companytable where fentry='thirdline'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // The new Settings entry sets both toolbarId and menubarid to 999. Its
                        // formName carries a fourth field, Captions, after the literal 38.
                        query = "INSERT INTO menubar(mainmenu,submenuA,displayOrder,formName,toolbarId,menubarid) values "
                               + "('Settings','Bill Captions',358000,'Change Bill Captions;Companies;38;Captions',999,999)"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Menu 144 moves to display order 356100, which places it before the new
                        // Bill Captions entry at 358000.
                        query = " update menubar set displayOrder=356100 where menuId=144"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('captionMasterOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();                        
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='ServiceRegisterOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Redefines the lookup of a single service registration by service name
                        // and entry number. The inner join on services drops registrations whose
                        // serviceId has no services row. Amounts follow the @pDc rule, and
                        // patientNo now comes back in the same row.
                        query = @"ALTER PROC get_serviceRegister_serviceName_EntryNo(@pServiceName VARCHAR(50),@pEntryNo VARCHAR(20),@pDc tinyint)
                                AS BEGIN SELECT sr.srId,employee ,advice 'Advice',result 'Result',sr.remarks 'Remarks',
                                 sr.patientType,sr.drId,dr.crId,
                                case when @pDc=2 then convert(varchar,CAST(dr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.amount AS DECIMAL(12,3))) end 'Fee',
                                case when @pDc=2 then convert(varchar,CAST(dr.discount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.discount AS DECIMAL(12,3))) end 'Discount',
                                case when @pDc=2 then convert(varchar,CAST(cr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(cr.amount AS DECIMAL(12,3))) end 'Paid',
                                case when @pDc=2 then convert(varchar,CAST(dr.camount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.camount AS DECIMAL(12,3))) end 'cAmount',
                                cr.collectionDate,dr.coverage,srDate ,srTime ,sr.drId 'drId',dr.crId 'crId', entryNo,sr.PatientType,
                                collectionDate,dr.coverage,pt.patientNo FROM serviceRegister sr
                                INNER JOIN services se ON se.serviceId=sr.serviceId
                                    LEFT JOIN employees e ON sr.doctorId=e.employeeId
                                    LEFT JOIN demandRegister dr ON sr.drId=dr.drId
                                    LEFT JOIN collectionRegister cr ON dr.crId=cr.crId
                                    LEFT JOIN patients pt ON pt.patientId=sr.patientId
                                WHERE serviceName=@pServiceName AND sr.EntryNo=@pEntryNo 
                                END";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // The drop needs the procedure to exist. If it does not, the step fails,
                        // the ALTER above rolls back with it, and the step is tried again on the
                        // next call.
                        query = @"drop PROC get_patientNo_on_serviceEntryNo";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('ServiceRegisterOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }

                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='ServiceTypesOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Redefines service deletion. When no serviceRegister row is found for the
                        // service, and it has fewer than two subService rows, the service, its
                        // sub-services and its typeId 1 insurance rows are deleted and Y is
                        // returned. When a registration exists, N is returned. With none
                        // registered but two or more sub-services, neither branch runs and nothing
                        // is selected.
                        query = @"ALTER PROC delete_service_on_subService_serviceRegister (@pServiceId SMALLINT)
                                    AS 
                                    IF (select COUNT(*) FROM serviceRegister sr LEFT JOIN subService sb ON sr.serviceId=sb.serviceId WHERE sb.serviceId=@pServiceId)=0
                                    BEGIN 
                                        IF(select count(*) from subService where serviceId=@pServiceId)<2
                                        BEGIN
                                            DELETE FROM services WHERE serviceId=@pServiceId 
                                            DELETE FROM subservice WHERE serviceId=@pServiceId
                                            DELETE FROM insuranceServices WHERE serviceId=@pServiceId and typeId=1
                                            select 'Y' 
                                        END 
                                    END 
                                    ELSE 
                                    BEGIN 
                                        select 'N' 
                                        END";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"INSERT INTO registryTable VALUES ('ServiceTypesOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }

                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='billHeaderOk'") == "0")
                {
                    trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Adds billHeader. The two procedures below are altered to write it, and
                        // existing rows are filled from serviceName last, so a service named ECG
                        // starts with billHeader ECG.
                        query = @"alter table services add  billHeader varchar(100)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Returns @@IDENTITY as the new serviceId when one row was inserted,
                        // otherwise -1.
                        query = @"ALTER PROC add_serviceNames(@pServiceName VARCHAR(50),@pEntryValue VARCHAR(40),@pbillHeader VARCHAR(100))AS INSERT INTO services(serviceName,entryValue,billHeader)VALUES(@pServiceName,@pEntryValue,@pbillHeader) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"ALTER PROC update_serviceName(@pServiceId INT,@pServiceName VARCHAR(50),@pEntryValue VARCHAR(40),@pbillHeader VARCHAR(100)) AS UPDATE services SET serviceName=@pServiceName,entryValue=@pEntryValue,billHeader=@pbillHeader WHERE serviceId=@pServiceId";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        query = @"update services set billHeader=servicename";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                     
                        query = @"INSERT INTO registryTable VALUES ('billHeaderOk','1')"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (Exception x)
                    {
                        trnsctn.Rollback();
                        retStr = "Q" + x.Message.ToString();
                        query = @"INSERT INTO configureDatabaseErrMsg values(1,'" + x.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
            }
            catch (Exception ex)
            {
                // A message already set by a step's handler is kept. This matters when that
                // handler's own log insert throws and lands here; only a "Y" is replaced.
                if (retStr == "Y")
                    retStr = "Q" + ex.Message.ToString();
            }
            // Returns "Y" when every step either ran or was skipped by its marker, or returns the
            // "Q" message set by the outer catch.
            return retStr;
        }
    }
}
