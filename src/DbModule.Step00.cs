/*
 * Brings an existing SQL Server database up to the tables, columns, registry rows and stored
 * procedures the program expects. It works in two passes, each gated by a registryTable marker row
 * that is written only as that pass's last statement. Most steps probe first, through
 * getSingleFieldT counts or DbModule2.tableExists and fieldExists, and act only on what is
 * missing, so an interrupted pass can rerun and skip what was already built. All SQL goes through
 * the shared connection con and command cmdT. Grouped steps bind cmdT to a fresh transaction and
 * commit together, or roll back and log to configureDatabaseErrMsg. The hospital registry value,
 * read first, gates the clinical procedures and columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO.Ports;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
    public static partial class DbModule
    {
        #region Configure Database
        /// <summary>
        /// Applies two one-off schema upgrades, each gated by its own marker row in registryTable.
        /// Returns "Y" when nothing failed or when both markers are already present. When a
        /// transactional step fails it returns "Q" followed by the exception message. In that case
        /// the step is rolled back, the full exception text is logged to configureDatabaseErrMsg,
        /// and the method returns at once, leaving later steps for the next run. A step outside
        /// the transactions that fails also returns "Q" and its message, without a log row.
        /// </summary>
        private static string configureDatabase00()
        {
            // Every step handler that sets a "Q" value returns straight away. A "Q" result
            // reaches the final return only through the outer catch: when a step outside the
            // transactions fails, or when writing the error row itself throws.
            string retType = "Y";
            // Holds the registryTable value stored under fentry 'hospital'. Only the exact string
            // "1" turns on the clinical procedures and the doctors, serviceRequest and
            // nursingInstructionSub column changes below. The clinical tables themselves are
            // created under any value.
            string entryValue = "";
            // Reused for every SQL batch. Inside each catch it is overwritten with the INSERT for
            // the log row, so the statement that failed is not kept anywhere; only the exception
            // text reaches configureDatabaseErrMsg.
            string query = "";
            try
            {

                // Reassigned for each transactional group. Every group sets it from
                // con.BeginTransaction before use and ends in Commit, or in Rollback inside its
                // own catch, so no two groups ever share a transaction.
                SqlTransaction tran;
                // The count comes back as text, so the marker counts as absent exactly when the
                // result reads "0". Any early return leaves the marker unwritten, because its
                // insert sits at the end of this pass's last transaction. The next call then
                // re-enters here, and the existence checks skip the steps that already succeeded.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='2324pharma240516FilePvr'") == "0")//09sep15
                {
                    // Read once, before any step, and reused for every hospital-only decision in
                    // this pass. The second pass does not consult it.
                    entryValue = getSingleFieldT("registryTable", "entryValue", "fentry='hospital'");
                    // The log table must exist before any transactional group, because every catch
                    // below inserts into it. It is created without a transaction, so a later
                    // rollback never removes it. Every handler writes msgId 0, so logged rows are
                    // told apart only by their text.
                    if (!(DbModule2.tableExists("configureDatabaseErrMsg")))
                    {
                        query = "create table configureDatabaseErrMsg(msgId tinyint,errMsg nvarchar(2500))";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                    }

                    // The test is on mastersParent alone. If that table exists, none of the three
                    // parent tables or the nine procedures below are touched, even when one of
                    // them is missing.
                    if (!(DbModule2.tableExists("mastersParent")))
                    {
                        // SQL Server rolls back CREATE TABLE and CREATE PROC with the transaction.
                        // A failure part-way therefore leaves none of this group behind, and
                        // mastersParent stays absent so the next run tries the whole group again.
                        tran = con.BeginTransaction();
                        // SqlClient refuses to run a command on a connection with a pending local
                        // transaction unless the command carries that transaction. The shared cmdT
                        // is therefore bound to it before the first statement of the group.
                        cmdT.Transaction = tran;
                        try
                        {
                            // Creates the parent tables as twins of masters, masters2Frn and
                            // masters2Local, then fills each with INSERT ... SELECT *. That form
                            // matches columns by position, so each twin must keep its source's
                            // column count and order or the copy fails. masterId is a plain
                            // smallint here, so the source's identity values arrive as ordinary
                            // numbers. Tables and inserts can share one batch; procedures cannot.
                            query = "CREATE TABLE mastersParent(masterId smallint,"
                                                              + "\tdiscription varchar(50) ,"
                                                              + "\ttableName varchar(25) ,"
                                                              + "\tkeyField varchar(25), mainField varchar(25) ,"
                                                              + "\tfieldSize smallint ,"
                                                              + "\tforeignTable varchar(200) ,"
                                                              + "\teditMin tinyint ,"
                                                              + "\tdeleteMin tinyint ,"
                                                              + "\tcaption1 varchar(50)); "
                                                              + "CREATE TABLE masters2FrnParent(\tmasterId smallint,"
                                                              + "\tdiscription varchar(50) ,"
                                                              + "\ttableName varchar(25) ,"
                                                              + "\tkeyField varchar(25) , "
                                                              + "\tmainField1 varchar(25) ,"
                                                              + "\tfieldSize1 smallint ,"
                                                              + "\tforeignTable varchar(50) ,"
                                                              + "\teditMin tinyint ,"
                                                              + "\tdeleteMin tinyint , "
                                                              + "\tnotes varchar(100) ,"
                                                              + "\tcaption1 varchar(50) ,"
                                                              + "\tforeignKeyField varchar(25) ,"
                                                              + "\tforeignKeyMainField varchar(50) , "
                                                              + "\tforeignKeyTable varchar(50) ,"
                                                              + "\tcaption2 varchar(50)); "
                                                              + "CREATE TABLE masters2LocalParent(\tmasterId smallint,"
                                                              + "\tdiscription varchar(50) ,"
                                                              + "\ttableName varchar(25) ,"
                                                              + "\tkeyField varchar(25) , "
                                                              + "\tmainField varchar(25) ,"
                                                              + "\tfieldSize smallint ,"
                                                              + "\tforeignTable varchar(200) ,"
                                                              + "\teditMin tinyint ,"
                                                              + "\tdeleteMin tinyint , "
                                                              + "\tcaption1 varchar(50) ,"
                                                              + "\tsubfield varchar(25) ,"
                                                              + "\tsubfieldType char(1) ,"
                                                              + "\tsubfieldMinSize smallint ,"
                                                              + "\tsubfieldMaxSize smallint , "
                                                              + "\tcaption2 varchar(50)); "
                                                              + "insert into mastersParent select * from masters; "
                                                              + "insert into masters2FrnParent select * from masters2Frn; "
                                                              + "insert into masters2LocalParent select * from masters2Local;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Each CREATE PROC runs as its own command, because SQL Server accepts
                            // a procedure definition only as the sole statement of its batch. This
                            // procedure lists master definitions: rows in masters flagged 'Y',
                            // plus mastersParent rows whose tablename is not yet in masters
                            // flagged blank. Example: masters holds 'patients' and mastersParent
                            // holds 'patients' and 'places'; the result is patients/Y and
                            // places/blank, sorted by description. The S# column is a constant 0.
                            query = "create proc get_mastersParent_vs_masters as"
                                     + " select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]'"
                                     + " from masters union select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]'"
                                     + " from mastersParent"
                                     + "      where tablename not in (select tablename from masters) order by discription ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Same active-versus-available comparison for masters2Frn against
                            // masters2FrnParent. Rows already present in masters2Frn get 'Y', and
                            // parent-only table names get a blank flag.
                            query = "create proc get_masters2FrnParent_vs_masters as"
                                     + " select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]'"
                                     + " from masters2Frn union select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]'"
                                     + " from masters2FrnParent"
                                     + "     where tablename not in (select tablename from masters2Frn) order by discription ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Same comparison for masters2Local against masters2LocalParent,
                            // sorted by description like the other two.
                            query = "create proc get_masters2LocalParent_vs_masters as"
                                     + " select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]'"
                                     + " from masters2Local union select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]'"
                                     + " from masters2LocalParent"
                                     + "      where tablename not in (select tablename from masters2Local) order by discription ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Empties masters, then runs DBCC CHECKIDENT with reseed 0, so the
                            // next insert takes the reseed value plus the identity increment
                            // instead of continuing past the old highest masterId. CHECKIDENT
                            // needs an identity column, which masters has, since
                            // insert_masters_on_tablename leaves masterId for the server to fill.
                            query = "create proc clear_masters_and_reset as "
                                     + "delete from masters;"
                                     + "dbcc checkident('masters', reseed, 0)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Same empty-and-reseed for masters2Frn. It pairs with
                            // insert_masters2Frn_on_tablename to rebuild that table from its
                            // parent copy.
                            query = "create proc clear_masters2Frn_and_reset as "
                                     + "delete from masters2Frn;"
                                     + "dbcc checkident('masters2Frn', reseed, 0)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Same empty-and-reseed for masters2Local. It pairs with
                            // insert_masters2Local_on_tablename.
                            query = "create proc clear_masters2Local_and_reset as "
                                     + "delete from masters2Local;"
                                     + "dbcc checkident('masters2Local', reseed, 0)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Copies the parent rows for one tablename back into masters, leaving
                            // masterId to the identity. Calling clear_masters_and_reset and then
                            // this once per kept table name rebuilds masters from mastersParent. A
                            // name with no parent row inserts nothing, and a name with several
                            // parent rows inserts them all.
                            query = "create proc insert_masters_on_tablename(@pTableName varchar(50))"
                                     + "as insert into masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1)  "
                                     + "select discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1 from mastersParent where tablename=@pTableName";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Foreign-key variant of the copy-back. It carries every
                            // masters2FrnParent column except masterId, including the foreignKey*
                            // columns and both captions.
                            query = "create proc insert_masters2Frn_on_tablename(@pTableName varchar(50))"
                                     + "as insert into masters2Frn(discription,tableName,keyField,mainField1,fieldSize1,foreignTable,editMin,deleteMin,"
                                     + " notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2)  select discription,tableName,keyField,mainField1,fieldSize1,foreignTable,editMin,deleteMin, "
                                     + "\tnotes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2 from masters2FrnParent where tablename=@pTableName";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Local variant of the copy-back. It carries the subfield columns with
                            // their type and minimum and maximum sizes, again leaving masterId to
                            // the identity.
                            query = "create proc insert_masters2Local_on_tablename(@pTableName varchar(50))"
                                     + "as insert into masters2Local(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,"
                                     + " caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) "
                                     + "select discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin, "
                                     + "\tcaption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2 from masters2LocalParent where tablename=@pTableName";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            // Reached only after all ten commands of the group succeeded, so the
                            // three tables and nine procedures appear together or not at all.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback undoes every command of this group, including tables
                            // already created in it. Single quotes are stripped from the exception
                            // text so it fits inside the quoted literal of the log INSERT. The
                            // full ToString, with stack trace, is stored, while only Message goes
                            // back to the caller after the "Q".
                            tran.Rollback();
                            retType = "Q" + ex.Message.ToString();
                            query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            // Returning here skips every later step, including the marker insert,
                            // so the whole first pass runs again next time, starting with this
                            // group.
                            return retType;
                        }
                    }
                    //{---------doctor 06-05-15----------
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='gasAgency'") == "0")
                    {
                        query = "INSERT INTO registryTable VALUES ('gasAgency','0')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                    }
                    // The menu entry is keyed on displayOrder 10382 alone. Any menubarParent row
                    // with that order, whatever its text, prevents the insert. The formName value
                    // is one semicolon-separated string written exactly as given.
                    if (getSingleFieldT("menubarParent", "COUNT(*) 'entries'", "displayOrder=10382") == "0")
                    {
                        query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                                + "values('Dr Helper','Complaint To Nursing',10382,'Complaint To Nursing;Complaints2Nursing;63;menu',0,0,0,63);";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                    }
                    // The table is created under any hospital value; only its two procedures
                    // depend on entryValue. The test is on the table, so changing the hospital
                    // value later does not bring this step back.
                    if (!(DbModule2.tableExists("complaints2Nursing")))
                    {
                        tran = con.BeginTransaction();
                        cmdT.Transaction = tran;
                        try
                        {
                            // One row per instruction line for a doctor and complaint, ordered by
                            // slNo. As the procedures below show, courseId 0 means no course, and
                            // days 0 is shown as blank.
                            query = "CREATE TABLE Complaints2Nursing(doctorId smallint, "
                                    + "complaintId int,instruction varchar(200),slNo smallint,courseId smallint,days smallint,remarks varchar(200))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            if (entryValue.Equals("1"))
                            {
                                // When @pComplaintId is 0, it looks the complaint up by text and
                                // clears that doctor's existing lines for it before inserting. It
                                // always ends by selecting the id it used. Example: the first call
                                // passes 0 and a complaint whose id is 12, so it deletes the
                                // doctor's rows for 12, inserts slNo 1 and returns 12. The next
                                // call passes 12, skips the delete and appends slNo 2. A course of
                                // 'NA' stores courseId 0.
                                query = "create proc add_Complaints2Nursing(@pDoctorId smallint, @pComplaintId int=0,@pComplaint varchar(200), @pInstruction varchar(200),@pSlNo smallint,"
                                                          + "@pCourse varchar(50),@pDays smallint,@pRemarks varchar(200)) as if @pComplaintId=0 begin set @pComplaintId=(select complaintId from complaints where complaint=@pComplaint)  "
                                                          + "delete from Complaints2Nursing where doctorId=@pDoctorId and complaintId=@pComplaintId  "
                                                          + "end declare @pCourseId smallint; set @pCourseId=0;  if @pCourse<>'NA'   "
                                                          + "begin set @pCourseId=(SELECT courseId FROM medicineCourses WHERE course=@pCourse)"
                                                          + "end insert into Complaints2Nursing(doctorId,complaintId,instruction,slNo,courseId,days,remarks) "
                                                          + "            values (@pDoctorId, @pComplaintId,@pInstruction,@pSlNo,@pCourseId,@pDays,@pRemarks) "
                                                          + "select @pComplaintId";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();

                                // Turns the stored codes back into display text. courseId 0
                                // becomes 'NA', days 0 becomes '', and remarks 'NA' becomes ''.
                                // The left join keeps lines whose courseId has no medicineCourses
                                // row.
                                query = "create proc select_Complaints2Nursing(@pDoctorId smallint, @pComplaint varchar(200)) as "
                                        + "declare @pComplaintId int;"
                                        + "set @pComplaintId=(select complaintId from complaints where complaint=@pComplaint) "
                                        + "select slNo,instruction,case when ni.courseId=0 then 'NA' else course end 'course', "
                                        + "case when days=0 then '' else convert(varchar,days) end 'days', "
                                        + "case when remarks='NA' then '' else remarks  end 'remarks'  "
                                        + "from complaints2Nursing ni "
                                        + "left join medicineCourses mc on ni.courseId=mc.courseId "
                                        + "where doctorId=@pDoctorId and complaintId=@pComplaintId "
                                        + "order by slNo";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();
                            }

                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            // The rollback removes only this group. The gasAgency and
                            // menubarParent rows written just before stay, because they ran
                            // outside the transaction, and their own guards keep a rerun from
                            // duplicating them.
                            tran.Rollback();
                            retType = "Q" + ex.Message.ToString();
                            query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            return retType;
                        }
                    }

                    // This group is tested by table, like the others. The mastersParent insert
                    // inside it relies on the first group having succeeded, either on this run or
                    // on an earlier one.
                    if (!(DbModule2.tableExists("nurActionTakings")))//25may 2016
                    {
                        tran = con.BeginTransaction();
                        cmdT.Transaction = tran;
                        try
                        {
                            // The identity entryId and the unique fentry make nurActionTakings a
                            // plain lookup list, seeded with one action. The same batch registers
                            // it in mastersParent with keyField entryId and mainField fentry, so
                            // it is offered as an optional master. masterId is not supplied and
                            // has no default, so it is stored as NULL.
                            query = "CREATE TABLE nurActionTakings(entryId smallint identity,fentry varchar(300) unique); "
                                                        + "insert into nurActionTakings(fentry) values('INJ TAKEN'); "
                                                        + "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "
                                                        + "values ('NURSING INSTRUCTIONS - ACTIONS','nurActionTakings','entryId','fentry',300,'NA',0,1,'Action Taken')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            if (entryValue.Equals("1"))
                            {
                                // Returns every action text alphabetically. It is created only for
                                // hospital value "1"; for other values the table exists without
                                // it.
                                query = "create proc get_nurActionTakings_all as "
                                        + "select fentry from nurActionTakings order by fentry";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();
                            }

                            tran.Commit();

                        }
                        catch (Exception ex)
                        {
                            tran.Rollback();
                            retType = "Q" + ex.Message.ToString();
                            query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            return retType;
                        }
                    }
                    //}---------doctor 06-05-15----------

                    if (!(DbModule2.tableExists("doctors4")))
                    {
                        // Any failure here lands in the empty catch below. Nothing is logged,
                        // retType is untouched, and the method carries on.
                        try
                        {
                            // Creates doctors4 keyed by doctorId and seeds one row per employee
                            // whose designationId is 21. Each seeded row holds the employee name
                            // in line1, 'NA' in lines two to four, and letterPad 'N'.
                            query = "create table doctors4(doctorId smallint primary key,line1 varchar(200),line2 varchar(200),"
                                    + "line3 varchar(200),line4 varchar(200),letterPad char(1) default 'N');"
                                    + "insert into doctors4 select employeeId,employee,'NA','NA','NA','N' from employees where designationId=21";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // A doctors4 table made by the statement above already has letterPad, so this
                    // changes only an older doctors4 without it. Rows already present get NULL
                    // rather than 'N': a DEFAULT on a nullable column added by ALTER TABLE covers
                    // later inserts only, unless WITH VALUES is given.
                    if (!(DbModule2.fieldExists("doctors4", "letterPad")))
                    {
                        try
                        {
                            query = "ALTER TABLE doctors4 ADD letterPad char(1) default 'N'";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // These column changes run outside any transaction and outside any local try.
                    // A failure jumps straight to the outer catch, which ends the method with "Q"
                    // and writes no log row.
                    if (entryValue.Equals("1"))
                    {
                        if (!(DbModule2.fieldExists("doctors", "qlfnInPrint")))
                        {
                            // The ALTER and the UPDATE are separate commands because SQL Server
                            // compiles a whole batch first and rejects a reference to a column the
                            // same batch is still adding. The UPDATE writes 'NA' over the NULL
                            // every existing doctor starts with. fieldExists guards only the
                            // ALTER, so once the column exists the backfill is not repeated.
                            query = "ALTER TABLE doctors ADD qlfnInPrint varchar(200)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            query = "update doctors set qlfnInPrint='NA'";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        // Marks every existing request op='Y'.
                        // select_serviceRequest_on_patient_Doctor_date keeps only op='Y' rows, so
                        // older requests would not appear there without this backfill.
                        if (!(DbModule2.fieldExists("serviceRequest", "op")))
                        {
                            query = "ALTER TABLE serviceRequest ADD op char(1)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            query = "update serviceRequest set op='Y'";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                    }
                    //{------Instruction--14apr16-----------
                    try
                    {
                        // The try around this section has an empty catch. A failing existence
                        // check is ignored, and so is a failing log INSERT inside the inner
                        // handlers. In that case their return is never reached, and the method
                        // goes on to the later steps with retType already holding "Q".
                        if (!(DbModule2.tableExists("nursingInstructionMaster")))
                        {
                            tran = con.BeginTransaction();
                            cmdT.Transaction = tran;
                            try
                            {
                                // consultId is the key, so each consultation has at most one
                                // instruction set. issued, issuedNr and nrDirect are 'Y'/'N' flags
                                // defaulting to 'N'. The procedures below set issued and issuedNr
                                // through separate calls.
                                query = "CREATE TABLE nursingInstructionMaster(consultId int primary key,entryNo varchar(20),patientId int,fdate smalldatetime,"
                                        + "doctorId smallint,remarks varchar(200),issued char(1) default 'N',issuedNr char(1) default 'N',nrDirect char(1) default 'N')";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();
                                if (entryValue.Equals("1"))
                                {
                                    // Replaces rather than edits. It deletes the consultation's
                                    // nursingInstructionSub lines and master row, then inserts the
                                    // master afresh. To save an edited set, a caller calls this
                                    // first and then re-adds each line with
                                    // add_nursing_Instruction_sub; calling it alone leaves the set
                                    // with no lines.
                                    query = "CREATE PROC add_nursingInstructionMaster(@pConsultId int,@pEntryNo VARCHAR(20),@pPatientId INT,@pDate smalldatetime, "
                                                + "@pDoctorId SMALLINT,@pRemarks VARCHAR(200),@pIssued char(1)='N',@pIssuedNr char(1)='N',@pNrDirect char(1)='N') AS "
                                                + "delete from nursingInstructionSub where consultId=@pConsultId "
                                                + "delete from nursingInstructionMaster where consultId=@pConsultId "
                                                 + "INSERT INTO nursingInstructionMaster(consultId,entryNo,patientId,fdate,doctorId,remarks,issued,issuedNr,nrDirect) "
                                                 + "VALUES(@pConsultId,@pEntryNo,@pPatientId,@pDate,@pDoctorId,@pRemarks,@pIssued,@pIssuedNr,@pNrDirect)";
                                    cmdT.CommandText = query;
                                    cmdT.ExecuteNonQuery();
                                }

                                tran.Commit();
                            }
                            catch (Exception ex)
                            {
                                tran.Rollback();
                                retType = "Q" + ex.Message.ToString();
                                query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();
                                return retType;
                            }
                        }
                        // Runs only for hospital value "1" and only while nursingInstructionSub
                        // lacks remarks2. The two procedures replaced in this group read or write
                        // remarks2, so they change only together with the column, and a rollback
                        // restores the column and both procedures together.
                        if ((entryValue.Equals("1")) && !(DbModule2.fieldExists("nursingInstructionSub", "remarks2")))//nursing 
                        {
                            tran = con.BeginTransaction();
                            cmdT.Transaction = tran;
                            try
                            {
                                // The DEFAULT supplies 'NA' only to rows inserted later. Existing
                                // rows start NULL, and the UPDATE in the next command turns them
                                // into 'NA', the value the select procedures map to blank.
                                query = "ALTER TABLe nursingInstructionSub ADD remarks2 varchar(300) default 'NA';";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();

                                query = "update nursingInstructionSub set remarks2 ='NA'";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();

                                // Resolves the category name to an id. When the id is above zero,
                                // it unions three sources filed under that category with ftype
                                // 'C': instructions, whole item groups (treatmentsCatDoc rows with
                                // itemId 0) and single items. Otherwise it takes the same three
                                // sources for every category. An unknown name leaves the id NULL,
                                // the IF test fails, and the unfiltered list comes back. UNION
                                // drops repeated texts, and the ORDER BY sorts the combined
                                // result.
                                query = "create proc " + dbo + "select_nursingInstruction_on_category_specific_plus_medicine(@pCategory varchar(50)) as "
                                    + "DECLARE @pCategoryId smallint;"
                                    + "set @pCategoryId=(select categoryId from categories where category=@pCategory) "
                                    + "IF @pCategoryId>0  "
                                    + "select instruction from nursingInstructions where instructionId in "
                                       + "   (select instructionId from nursingInstructionCatDoc ss where ss.catDocId=@pCategoryId AND ss.ftype='C') "
                                       + "UNION "
                                       + "select itemGroup 'instruction' from itemsGroup where igId in "
                                       + " (select igId from treatmentsCatDoc where itemId=0 and catDocId=@pCategoryId and ftype='C') "
                                       + "UNION "
                                       + "select item 'instruction' " //24jul16
                                       + "\t from itemsMaster im join treatmentsCatDoc ss on im.igId=ss.IgId and im.itemId=ss.itemId "
                                       + "where catDocId=@pCategoryId and ftype='C'" //24jul16
                                       + "\tORDER BY instruction "
                                    + "ELSE "
                                        + "select instruction from nursingInstructions where instructionId in "
                                       + "    (select instructionId from nursingInstructionCatDoc ss where ss.ftype='C') "
                                       + "UNION "
                                       + "select itemGroup 'instruction' from itemsGroup where igId in "
                                       + "\t(select igId from treatmentsCatDoc where itemId=0 and ftype='C') "
                                       + "UNION "
                                       + "select item 'instruction' " //24jul16
                                        + "\t from itemsMaster im join treatmentsCatDoc ss on im.igId=ss.IgId and im.itemId=ss.itemId "
                                        + "where ftype='C'"
                                        + "\tORDER BY instruction";
                                // checkAndRemoveProc gets the bare procedure name and the same dbo
                                // prefix that the CREATE text carries. Every procedure this method
                                // may meet again on a later run goes through this call just before
                                // its CREATE, under the same transaction.
                                checkAndRemoveProc("select_nursingInstruction_on_category_specific_plus_medicine", dbo);
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();

                                // Adds one instruction line. Every argument after @pInstruction is
                                // optional: slNo 0, course 'NA', days 0, remarks and remarks2
                                // 'NA'. A course of 'NA' stores courseId 0. Any other course name
                                // is looked up, so a name with no medicineCourses row leaves
                                // courseId NULL.
                                query = "CREATE proc " + dbo + "add_nursing_Instruction_sub(@pConsultId int,@pInstruction varchar(200),@pSlNo smallint=0,@pCourse varchar(50)='NA', "
                                        + "@pDays smallint=0,@pRemarks varchar(200)='NA',@pRemarks2 varchar(200)='NA') as "
                                        + "declare @pCourseId smallint; set @pCourseId=0;  if @pCourse<>'NA'   "
                                        + "begin set @pCourseId=(SELECT courseId FROM medicineCourses WHERE course=@pCourse)"
                                        + "end insert into nursingInstructionSub(consultId,instruction,slNo,courseId,days,remarks,remarks2) "
                                        + "            values (@pConsultId,@pInstruction,@pSlNo,@pCourseId,@pDays,@pRemarks,@pRemarks2)";
                                checkAndRemoveProc("add_nursing_Instruction_sub", dbo);
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();


                                tran.Commit();
                            }
                            catch (Exception ex)
                            {
                                tran.Rollback();
                                retType = "Q" + ex.Message.ToString();
                                query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                                cmdT.CommandText = query;
                                cmdT.ExecuteNonQuery();
                                return retType;
                            }
                        }

                    }
                    catch (Exception ex)
                    {

                    }
                    //}------Instruction--14apr16-----------


                    tran = con.BeginTransaction();
                    // This transaction opens under any hospital value, because it also carries the
                    // marker insert. For values other than "1" it holds only that insert.
                    cmdT.Transaction = tran;
                    try
                    {
                        if (entryValue.Equals("1"))
                        {

                            // @pDc picks the decimal places of the amount: 2 gives two, any other
                            // value gives three. An amount of 12.5 comes out as '12.50' with @pDc
                            // 2 and '12.500' otherwise. Only lines with matching test and unit
                            // rows are returned, since all joins are inner.
                            query = "CREATE proc " + dbo + "get_labTest_on_entryNo(@pEntryNo varchar(25),@pDc tinyint)as "
                                          + "SELECT 0 'S#', Lt.testCode 'Code',Lt.testName 'Test Name',Ls.result 'Result',Ls.normalValue 'Normal Value',u.Unit, " //18may 2016
                                          + " case when @pDc=2 then convert(varchar,CAST(Ls.amount AS DECIMAL(12,2))) else convert(varchar,CAST(Ls.amount AS DECIMAL(12,3))) end 'Amount' FROM labMaster Lm "
                                          + "INNER JOIN labSub Ls ON Lm.labId=Ls.labId INNER JOIN labTests Lt ON Ls.labTestId=Lt.labTestId inner join labUnits u on Lt.unitId=u.unitId "
                                          + "WHERE entryNo=@pEntryNo";
                            checkAndRemoveProc("get_labTest_on_entryNo", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // A category of '-Select One-' stores categoryId 0. The doctor is
                            // found by employee number; when none matches, the id becomes 0 and
                            // the procedure writes nothing. With a doctor found, @pCfId 0 inserts
                            // a new fee row, and any other value rewrites the doctors row whose
                            // cfId equals it, including its doctorId.
                            query = "CREATE PROC " + dbo + "add_edit_Doctors(@pCfId smallint,@pEmployeeNo varchar(25),@pConsultationFee FLOAT,@pValidDays TINYINT, "
                              + "@pValidVisits TINYINT,@pReconsultationFee FLOAT,@pVisitFee FLOAT,@pWef smalldatetime,@pCategory varchar(50), "
                              + "@pOpDays VARCHAR(200),@pReValidDays TINYINT=0, @pReValidVisits TINYINT=0,@pRemarks varchar(200)='NA',@pQlfnInPrint varchar(200)='NA')as "
                              + " declare @pDoctorId smallint,@pCategoryId smallint;set  @pCategoryId=0; if @pCategory<>'-Select One-'   "
                              + "begin set @pCategoryId=(select categoryId from categories where category=@pCategory) "
                              + "end set @pDoctorId= (select employeeId from employees where employeeNo=@pEmployeeNo); "
                              + "if @pDoctorId is null set @pDoctorId=0; "
                              + "if @pDoctorId >0  "
                              + " begin if @pCfId=0    "
                              + "   INSERT INTO doctors(doctorId,consultationFee,validDays,validVisits,reconsultationFee,visitFee,Wef,categoryId,"
                              + "    opDays,reValidDays,reValidVisits,remarks,qlfnInPrint) VALUES(@pDoctorId,@pConsultationFee,@pValidDays,@pValidVisits,"
                              + "    @pReconsultationFee,@pVisitFee,@pWef,@pCategoryId,@pOpDays,@pReValidDays,@pReValidVisits,@pRemarks,@pQlfnInPrint) "
                              + "    else  "
                              + "     update  doctors set  doctorId=@pDoctorId,consultationFee=@pConsultationFee,validDays=@pValidDays,"
                              + "        validVisits=@pValidVisits,reconsultationFee=@pReconsultationFee,visitFee=@pVisitFee,Wef=@pWef,"
                              + "        categoryId=@pCategoryId,opDays=@pOpDays,reValidDays=@pReValidDays,reValidVisits=@pReValidVisits,"
                              + "        remarks=@pRemarks,qlfnInPrint=@pQlfnInPrint where cfId=@pCfid  "
                              + " end";
                            checkAndRemoveProc("add_edit_Doctors", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // 'NA' lists every doctor whose employee designation is 'DOCTOR'; any
                            // other value lists only that department. Both branches order by
                            // department, then Wef. Style 103 shows Wef as dd/mm/yyyy, and @pDc
                            // sets two or three decimals for the three fees. The phone columns
                            // come from employeeAddressSub and may be NULL.
                            query = "CREATE proc " + dbo + "get_doctors(@pDc tinyInt,@pCategory varchar(50)) as if @pCategory='NA' "
                                  + "\tselect  0 'S#',cfId ,e.employeeNo 'Emp#',e.employee 'Name of Doctor',e.gender 'Gender',(CONVERT(varchar,Wef,103)) 'W.e.f', "
                                  + "\tcase when @pDc=2 then convert(varchar,CAST(consultationFee AS DECIMAL(12,2))) else convert(varchar,CAST(consultationFee AS DECIMAL(12,3))) end 'Consulting Fee', "
                                  + "\tvalidDays 'Valid Days',validVisits 'Valid Visits', "
                                  + "\tcase when @pDc=2 then convert(varchar,CAST(reconsultationFee AS DECIMAL(12,2))) else convert(varchar,CAST(reconsultationFee AS DECIMAL(12,3))) end 'Reconsulting Fee', "
                                  + "  reValidDays '[Re] Valid Days',reValidVisits '[Re] Valid Visits', "
                                  + "\tcase when @pDc=2 then convert(varchar,CAST(visitFee AS DECIMAL(12,2))) else convert(varchar,CAST(visitFee AS DECIMAL(12,3))) end 'Visit Fee',    "
                                  + "\tea.phone 'Phone No',ea.mobile 'Mobile No',c.category 'Department',opDays 'OP Days',d.remarks,d.qlfnInPrint "
                                  + "\tfrom doctors d left join employees e on d.doctorId= e.employeeId  "
                                  + "\tleft join employeeAddressSub ea on d.doctorId= ea.employeeId  "
                                  + "\tleft join categories c on d.categoryId=c.categoryId  "
                                  + "  where e.designationId =(select designationId  from  designations where designation='DOCTOR') order by c.category,Wef"
                                  + " else"
                                  + " select  0 'S#',cfId,e.employeeNo 'Emp#',e.employee 'Name of Doctor',e.gender 'Gender',(CONVERT(varchar,Wef,103)) 'W.e.f', "
                                  + "\tcase when @pDc=2 then convert(varchar,CAST(consultationFee AS DECIMAL(12,2))) else convert(varchar,CAST(consultationFee AS DECIMAL(12,3))) end 'Consulting Fee', "
                                  + "\tvalidDays 'Valid Days',validVisits 'Valid Visits', "
                                  + "\tcase when @pDc=2 then convert(varchar,CAST(reconsultationFee AS DECIMAL(12,2))) else convert(varchar,CAST(reconsultationFee AS DECIMAL(12,3))) end 'Reconsulting Fee', "
                                  + "   reValidDays '[Re] Valid Days',reValidVisits '[Re] Valid Visits', "
                                  + "\tcase when @pDc=2 then convert(varchar,CAST(visitFee AS DECIMAL(12,2))) else convert(varchar,CAST(visitFee AS DECIMAL(12,3))) end 'Visit Fee',    "
                                  + "\tea.phone 'Phone No',ea.mobile 'Mobile No',c.category 'Department',opDays 'OP Days',d.remarks,d.qlfnInPrint "
                                  + "\tfrom doctors d left join employees e on d.doctorId= e.employeeId  "
                                  + "\tleft join employeeAddressSub ea on d.doctorId= ea.employeeId  "
                                  + "\tleft join categories c on d.categoryId=c.categoryId  "
                                  + "\twhere  c.category=@pCategory and e.designationId =(select designationId  from  designations where designation='DOCTOR') order by c.category,Wef";
                            checkAndRemoveProc("get_doctors", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //09may16-------------------

                            query = "CREATE PROC " + dbo + "GET_qlfnInPrint_on_employee(@pEmployee varchar(75))as "
                                      + "select qlfnInPrint from doctors where doctorId=(select employeeId from employees where employee=@pEmployee)";
                            // The employee name must match a single employees row. Two rows with
                            // the same name make the scalar subquery raise an error, and no match
                            // returns no row.
                            checkAndRemoveProc("GET_qlfnInPrint_on_employee", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            // }-------25apr15-----------

                            query = "CREATE proc " + dbo + "gett_serviceRequest_count_On_patientId(@pDate smalldatetime,@pDate2 smalldatetime,@pPatientId int)as "
                                                            + "select ftype,count(*) 'Entries' from serviceRequest sr join serviceRequestType tp on sr.typeId=tp.typeId"
                                                            + "                        where (proposedDate between @pDate and @pDate2) and closed='N' and sr.patientId=@pPatientId"
                                                            + "                         group by ftype";
                            // Counts open requests (closed='N') per request type for one patient
                            // whose proposedDate falls in the range. BETWEEN includes both end
                            // dates, and types with no open request are absent from the result
                            // instead of showing 0.
                            checkAndRemoveProc("gett_serviceRequest_count_On_patientId", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //---------------doctor--04may16----
                            query = "CREATE proc " + dbo + "get_doctors4_on_EmpNo(@pEmpNo varchar(10)='NA',@pDoctorId smallint=0)as if @pDoctorId=0 "
                                    + "   select * from doctors4 where doctorId=(select employeeId from employees where employeeNo=@pEmpNo)"
                                    + "else "
                                    + "   select * from doctors4 where doctorId=@pDoctorId";
                            // With @pDoctorId 0, the doctor is found through the employee number;
                            // any other value is used directly as the doctorId. Both defaults
                            // together (empty number 'NA', id 0) look up an employee numbered
                            // 'NA'.
                            checkAndRemoveProc("get_doctors4_on_EmpNo", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            //---------------doctor--04may16----

                            query = "create proc " + dbo + "get_last_visit_date_before_today(@pPatientId int,@pCutOffDate smalldatetime)as "
                                                            + "declare @pRetValue varchar(10); "
                                                             + "set @pRetValue=(select top 1 convert(varchar,dutydate,3) from tockenregister where patientId=@pPatientId "
                                                             + "   and consulted='Y' and dutydate<@pCutOffDate order by dutydate desc) "
                                                             + " if @pRetValue is null set @pRetValue='NA' "
                                                             + " select @pRetValue ";
                            // Returns the latest consulted dutydate strictly before the cut-off,
                            // formatted with style 3 as dd/mm/yy, or 'NA' when there is none.
                            // Example: visits on the 1st and the 10th with a cut-off of the 10th
                            // give the 1st, because the comparison is <, not <=.
                            checkAndRemoveProc("get_last_visit_date_before_today", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists a patient's consultations within the inclusive date range,
                            // newest first. 'Date/Time' joins the dd/mm/yyyy date to the first
                            // five characters of dutyTime. @pDoctorId 0 covers all doctors; any
                            // other value keeps only that doctor. The inner join to employees
                            // drops consultations whose doctor has no employee row.
                            query = "CREATE PROC " + dbo + "get_consultationDetails_during_ip_date_range(@pPatientId INT,@pFromDate smalldatetime,@pToDate smalldatetime,@pDoctorId smallint=0) AS "//21may16
                                + "if @pDoctorId=0 "
                                + " SELECT 0 'S#',doctorId,convert(varchar,dutydate,103) + ' - '+ substring(dutyTime,1,5) 'Date/Time', "
                                + " convert(varchar,dutydate,103) 'Date',employee 'Doctor',cr.Weight,consultId,cr.Remarks,cr.Complaint,cr.Diagnos,cr.patientId "//19may
                                + " FROM consultRegister cr "
                                + " JOIN employees e ON cr.doctorId=e.employeeId "
                                + " WHERE cr.patientId=@pPatientId and cr.dutydate between @pFromDate and @pToDate  "
                                + "  order by cr.dutyDate desc,cr.dutyTime desc "
                                + "else "
                                + " SELECT 0 'S#',doctorId,convert(varchar,dutydate,103) + ' - '+ substring(dutyTime,1,5) 'Date/Time', "
                                + " convert(varchar,dutydate,103) 'Date',employee 'Doctor',cr.Weight,consultId,cr.Remarks,cr.Complaint,cr.Diagnos,cr.patientId "//19may
                                + " FROM consultRegister cr "
                                + " JOIN employees e ON cr.doctorId=e.employeeId "
                                + " WHERE cr.patientId=@pPatientId and cr.dutydate between @pFromDate and @pToDate and cr.doctorId=@pDoctorId  "
                                + "  order by cr.dutyDate desc,cr.dutyTime desc ";
                            checkAndRemoveProc("get_consultationDetails_during_ip_date_range", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //{------Instruction--14apr16-----------

                            query = "CREATE PROC " + dbo + "update_issued_InstructionMaster_entryNo(@pEntryNo VARCHAR(10),@pIssued CHAR(1)) "
                                        + "AS UPDATE nursingInstructionMaster SET issuedNr=@pIssued WHERE entryNo=@pEntryNo";
                            // Sets only the issuedNr flag of the nursing instruction set with this
                            // entry number. issued is set through
                            // update_issued_presMaster_entryNo.
                            checkAndRemoveProc("update_issued_InstructionMaster_entryNo", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // With @pPres 'Y' (the default), the issued flag on prescriptionMaster
                            // changes. Any other value sets issued on nursingInstructionMaster
                            // instead, so the same call serves both kinds of entry by entry
                            // number.
                            query = "CREATE PROC " + dbo + "update_issued_presMaster_entryNo(@pEntryNo VARCHAR(10),@pIssued CHAR(1),@pPres char(1)='Y') "
                                        + "AS if @pPres='Y' "
                                        + " UPDATE prescriptionMaster SET issued=@pIssued WHERE entryNo=@pEntryNo "
                                        + "else UPDATE nursingInstructionMaster SET issued=@pIssued WHERE entryNo=@pEntryNo";
                            checkAndRemoveProc("update_issued_presMaster_entryNo", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // 'P' returns prescriptions only. 'A' adds nursing instruction sets,
                            // and 'N' returns nursing sets alone, reporting issuedNr under the
                            // name issued. Any other value returns no result set. Nursing rows
                            // carry pmId as consultId times -1, so consultId 57 shows as -57 and
                            // can be told from a prescription id. The two issued arguments list
                            // the accepted flags: 'N','N' gives pending rows only, 'N','Y' gives
                            // both.
                            query = "CREATE proc " + dbo + "select_prescriptionMaster_details_all(@pDate smalldatetime,@pNursing2Pharma char(1)='P',@pIssued1 char(1)='N',@pIssued2 char(1)='N')as "
                                    + " if @pNursing2Pharma='P' "
                                    + " BEGIN "
                                    + " \tselect 0 'S#',e.employee,p.patientId,p.patientNo,p.patient,pm.remarks,pmId,pm.entryNo,ct.category,ps.fstatus,'N' 'nrDirect',issued,'' 'pendingList' "
                                    + " \tfrom prescriptionMaster pm left join employees e on pm.doctorId=e.employeeId "
                                    + " \tleft join patients p on pm.patientId=p.patientId "
                                    + " \tleft join categories ct on pm.patientId=p.patientId and p.categoryId=ct.categoryId "
                                    + " \tleft join patientStatus ps on pm.patientId=p.patientId and p.statusId=ps.statusId "
                                    + " \twhere prescriptionDate=@pDate and issued in(@pIssued1,@pIssued2) ORDER BY patient "
                                    + " END " //nursing 
                                    + " ELSE if @pNursing2Pharma='A' "//nursing
                                    + " BEGIN "
                                      + " \tselect 0 'S#',e.employee,p.patientId,p.patientNo,p.patient,pm.remarks,pmId,pm.entryNo,ct.category,ps.fstatus,'N' 'nrDirect',issued,'' 'pendingList' "
                                      + " \tfrom prescriptionMaster pm left join employees e on pm.doctorId=e.employeeId "
                                      + " \tleft join patients p on pm.patientId=p.patientId "
                                      + " \tleft join categories ct on pm.patientId=p.patientId and p.categoryId=ct.categoryId "
                                      + " \tleft join patientStatus ps on pm.patientId=p.patientId and p.statusId=ps.statusId "
                                      + " \twhere prescriptionDate=@pDate and issued in(@pIssued1,@pIssued2) "
                                      + " \tUNION "
                                      + " \tselect 0 'S#',e.employee,p.patientId,p.patientNo,p.patient,pm.remarks,pm.consultId*-1 'pmId',pm.entryNo,ct.category,ps.fstatus,nrDirect,issued,'' 'pendingList' "
                                      + " \tfrom nursingInstructionMaster pm "
                                      + " \tleft join employees e on pm.doctorId=e.employeeId "
                                      + " \tleft join patients p on pm.patientId=p.patientId "
                                      + " \tleft join categories ct on pm.patientId=p.patientId and p.categoryId=ct.categoryId "
                                      + " \tleft join patientStatus ps on pm.patientId=p.patientId and p.statusId=ps.statusId "
                                      + " \twhere fdate=@pDate and issued in(@pIssued1,@pIssued2) "
                                      + " \tORDER BY patient "
                                      + " END "
                                      + " ELSE if @pNursing2Pharma='N'"//nursing                                                                                    
                                      + " BEGIN"
                                        + " \tselect 0 'S#',e.employee,p.patientId,p.patientNo,p.patient,pm.remarks,pm.consultId*-1 'pmId',pm.entryNo,ct.category,ps.fstatus,nrDirect,issuedNr 'issued','' 'pendingList' "
                                      + "     from nursingInstructionMaster pm "
                                      + " \tleft join employees e on pm.doctorId=e.employeeId "
                                      + "     left join patients p on pm.patientId=p.patientId "
                                      + "     left join categories ct on pm.patientId=p.patientId and p.categoryId=ct.categoryId   "
                                      + "     left join patientStatus ps on pm.patientId=p.patientId and p.statusId=ps.statusId "
                                      + "     where fdate=@pDate and issuedNr in(@pIssued1,@pIssued2) ORDER BY patient "
                                      + " END ";
                            checkAndRemoveProc("select_prescriptionMaster_details_all", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            //nursing 
                            query = "CREATE proc " + dbo + "select_nursing_Instruction_sub_on_consultId(@pConsultId int) as "//23may16
                                      + "select consultId,instruction,slNo,case when ni.courseId=0 then 'NA' else course end 'course', "
                                      + "case when days=0 then '' else convert(varchar,days) end 'days', "
                                      + "case when remarks='NA' then '' else remarks  end 'remarks',case when remarks2='NA' then '' else remarks2  end 'remarks2'  "
                                      + "from nursingInstructionSub ni "
                                      + "left join medicineCourses mc on ni.courseId=mc.courseId "
                                      + "where consultId=@pConsultId "
                                      + "order by slNo";
                            // Returns a consultation's lines in slNo order, with the same blanking
                            // as the complaint procedure: courseId 0 gives 'NA', and days 0,
                            // remarks 'NA' and remarks2 'NA' give blanks.
                            checkAndRemoveProc("select_nursing_Instruction_sub_on_consultId", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Shapes nursing lines like prescription lines so the same reader can
                            // take both. commodity is 'NA', itemGroup holds the instruction text
                            // and itemId is the text '0'. course, days and remarks are passed
                            // through without blanking.
                            query = "create proc " + dbo + "get_nursingInstructionSub_as_prescription_consultId(@pConsultId int)as "
                                        + ""
                                        + " select 0 'S#','NA' commodity,ps.instruction 'itemGroup','0'itemId,course,days,remarks,ps.slNo,remarks2  from nursingInstructionSub ps"//08may16 //24may16
                                        + " left join medicineCourses mc on ps.courseId=mc.courseId"
                                        + " where ps.consultId=@pConsultId ORDER BY ps.slNo ";
                            checkAndRemoveProc("get_nursingInstructionSub_as_prescription_consultId", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Looks for a prescription first and falls back to a nursing
                            // instruction set for the same patient, doctor and date, returning
                            // 'NA' when neither exists. Each lookup is a scalar subquery, so two
                            // matching rows in one table raise an error.
                            query = "create proc " + dbo + "select_prescription_entryNo_on_patient_doctor_date(@pPatientId int,@pDoctorId smallint,@pDate smalldatetime)AS "
                             + " declare @pRetValue varchar(20)"
                             + " set @pRetValue=(SELECT entryNo from prescriptionMaster  "
                             + " where patientId=@pPatientId and doctorId=@pDoctorId and prescriptiondate=@pDate) "
                             + " if @pRetValue is null  "
                             + " begin "
                             + " set @pRetValue=(SELECT entryNo from nursingInstructionMaster  " //instruction instead of nursingInstructons
                             + " where patientId=@pPatientId and doctorId=@pDoctorId and fdate=@pDate) "
                             + " end "
                             + " if @pRetValue is null begin set @pRetValue='NA' end "
                             + " select @pRetValue";
                            checkAndRemoveProc("select_prescription_entryNo_on_patient_doctor_date", dbo); //16may-nursing addedd for Play Queue
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // @pExternal 'Y' lists bills with patientType 'E'; anything else lists
                            // types 'O' and 'I'. Both are ordered by sample time. The test name is
                            // the group name when tgId is above zero, otherwise the test on the
                            // bill's line with slNo 1. printed 1 shows as 'Y' and anything else as
                            // 'N'.
                            query = "create PROC " + dbo + "get_labMaster_on_sampledate(@pSampledate smalldatetime,@pExternal char='N')as "
                                                     + " if @pExternal='Y' "
                                                     + " SELECT 0 'S#',m.entryNo 'Bill#',p.PatientNo,p.Patient,Sex,CASE WHEN m.tgId>0 then tg.testGroup ELSE sb.testName end 'Test Name', "
                                                     + " case when printed=1 then 'Y' else 'N' end 'Printed',m.Remarks "
                                                     + " FROM LABMASTER m join patients p on m.patientId=p.patientId left join labTestGroupMaster tg on m.tgId=tg.tgId left join (select labId,testName from labSub sb join labtests t on sb.labTestId=t.labTestId where sb.slNo=1)sb on m.labId=sb.labId "
                                                     + " where m.sampledate=@pSampledate and m.patientType in('E') order by m.sampletime "
                                                     + " else  "
                                                     + " SELECT 0 'S#',m.entryNo 'Bill#',p.PatientNo,p.Patient,Sex,CASE WHEN m.tgId>0 then tg.testGroup ELSE sb.testName end 'Test Name', "
                                                     + " case when printed=1 then 'Y' else 'N' end 'Printed',m.Remarks " //21may 2016
                                                     + " FROM LABMASTER m join patients p on m.patientId=p.patientId left join labTestGroupMaster tg on m.tgId=tg.tgId "
                                                     + " left join (select labId,testName from labSub sb join labtests t on sb.labTestId=t.labTestId where sb.slNo=1)sb on m.labId=sb.labId where m.sampledate=@pSampledate and m.patientType in('O','I') order by m.sampletime";

                            checkAndRemoveProc("get_labMaster_on_sampledate", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns the opening balance at the cut-off: all demands before it
                            // minus all collections before it, each treated as 0 when there are
                            // none. Example: demands of 500 and 300 against a collection of 600
                            // give 200; a patient with no rows gives 0.
                            query = "CREATE PROC " + dbo + "get_demand_Collection_balane_on_givenDate(@pPatientId INT,@pCutOffDate smalldatetime)AS"
                                        + " declare @pOpDemand float,@pOpCollection float"
                                        + " set @pOpDemand=(select sum(amount) from demandRegister where patientId=@pPatientId and demandDate<@pCutOffDate)"
                                        + " set @pOpCollection=(select sum(amount) from collectionRegister where patientId=@pPatientId and collectionDate<@pCutOffDate)"
                                        + " if @pOpDemand is null set @pOPDemand=0 "
                                        + " if @pOpCollection is null set @pOpCollection=0"
                                        + " SELECT @pOpDemand-@pOpCollection ";
                            checkAndRemoveProc("get_demand_Collection_balane_on_givenDate", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //29APR15------NURSING---------
                            query = "CREATE PROC " + dbo + "UPDATE_nursingInstructionSub(@pConsultId int,@pSlNo int,@pRemarks2 varchar(300))as"
                                        + " UPDATE nursingInstructionSub set remarks2=@pRemarks2 where consultId=@pConsultId and slNo=@pSlNo";
                            // Changes remarks2 on the single line identified by consultation and
                            // slNo. Other columns are kept, which the delete-and-reinsert of
                            // add_nursingInstructionMaster does not do.
                            checkAndRemoveProc("UPDATE_nursingInstructionSub", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // A positive @pPatientId selects by id; otherwise the patient number
                            // is used. The result is the address, a comma, then the place name, or
                            // nothing after the comma when placeId is 0. An address 'A' with
                            // placeId 0 gives 'A,'.
                            query = "CREATE proc " + dbo + "get_patient_address_details_on_patientId(@pPatientId int=0,@pPatientNo VARCHAR(30)='NA') as "
                                + "if @pPatientId>0 "
                                + " begin "
                                + " select adress + ',' + case when pt.placeId=0 then '' else place end 'addressDetails'"
                                + " from patients pt left join places p on pt.placeId=p.placeId where pt.patientId=@pPatientId end "
                                + "else "
                                + " begin "
                                + " select adress + ',' + case when pt.placeId=0 then '' else place end 'addressDetails'"
                                + " from patients pt left join places p on pt.placeId=p.placeId where pt.patientNo=@pPatientNo end";
                            checkAndRemoveProc("get_patient_address_details_on_patientId", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            query = "create PROC " + dbo + "select_demandDetails_on_refId_refType(@pRefId INT,@pTypeId smallint)AS"
                                                + " SELECT * FROM  demandRegister where typeId=@pTypeId and refId=@pRefId";
                            // Returns whole demandRegister rows for one type and reference id,
                            // with every column as stored.
                            checkAndRemoveProc("select_demandDetails_on_refId_refType", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //16may-nursing-addedd for Play Queue
                            query = "CREATE proc " + dbo + "add_serviceRequest(@pRequestId int,@pDoctorId smallint,@pPatientId int,@pDate smalldatetime, "
                                                   + " @pType varchar(40),@pRequest1 varchar(200), @pRequest2 varchar(200),@pRemarks VARCHAR(200),"
                                                   + " @pExtraId int, @pEmergency char(1),@pProposedDate smalldatetime,@pExtraId2 smallint=0,@pOp char(1)='Y') as"
                                                   + " declare @pTypeId smallint; set @pTypeId=0; if @pType<>'-Select One-'   "
                                                   + " begin set @pTypeId=(SELECT typeId FROM serviceRequestType WHERE ftype=@pType) "
                                                   + " end INSERT INTO serviceRequest(doctorId,patientId,fdate,typeId,request1,request2,remarks,extraId,"
                                                   + "   emergenci,proposedDate,extraId2,op) VALUES(@pDoctorId,@pPatientId,@pDate,@pTypeId,@pRequest1,@pRequest2,@pRemarks,"
                                                   + " @pExtraId,@pEmergency,@pProposedDate,@pExtraId2,@pOp)";
                            // A type of '-Select One-' stores typeId 0; any other type text is
                            // looked up in serviceRequestType. Every column is written as passed,
                            // and the requestId comes from the server, not from @pRequestId.
                            checkAndRemoveProc("add_serviceRequest", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //14may--nursing                          
                            query = "CREATE proc " + dbo + "add_edit_serviceRequest(@pRequestId int,@pDoctorId smallint,@pPatientId int,@pDate smalldatetime, "
                                                    + " @pType varchar(40),@pRequest1 varchar(200), @pRequest2 varchar(200),@pRemarks VARCHAR(200),"
                                                    + " @pExtraId int=0, @pEmergency char(1)='N',@pProposedDate smalldatetime=NULL,@pExtraId2 smallint=0,@pOp char(1)='Y')"
                                                    + " as declare @pTypeId smallint;set @pTypeId=0; if @pProposedDate is null set @pProposedDate=@pDate; "
                                                    + " if @pRequestId=0 begin "
                                                    + " \t  if @pType<>'-Select One-'  "
                                                    + "       begin set @pTypeId=(SELECT typeId FROM serviceRequestType WHERE ftype=@pType) "
                                                    + "       end"
                                                    + " \t  INSERT INTO serviceRequest(doctorId,patientId,fdate,typeId,request1,request2,remarks,extraId,"
                                                    + " \t  emergenci,proposedDate,extraId2,op) VALUES(@pDoctorId,@pPatientId,@pDate,@pTypeId,@pRequest1,@pRequest2,"
                                                    + " \t  @pRemarks,@pExtraId,@pEmergency,@pProposedDate,@pExtraId2,@pOp)"
                                                    + " end"
                                                    + " else begin "
                                                    + "   if @pRequest1<>'NA' OR @pRequest2<>'NA' OR @pRemarks<>'NA'      "
                                                    + "        update  serviceRequest SET doctorId=@pDoctorId,fdate=@pDate,patientId=@pPatientId,request1=@pRequest1,"
                                                    + "          request2=@pRequest2,remarks=@pRemarks,extraId=@pExtraId,emergenci=@pEmergency,"
                                                    + "          proposedDate=@pProposedDate,extraId2=@pExtraId2 WHERE requestId=@pRequestId and closed='N'"
                                                    + "  ELSE"
                                                    + "   DELETE FROM serviceRequest WHERE requestId=@pRequestId  and closed='N'"
                                                    + "   end";
                            // A missing proposed date takes @pDate. @pRequestId 0 inserts a new
                            // request. Otherwise, when any of request1, request2 or remarks
                            // differs from 'NA', the open request is updated, keeping its type and
                            // op; when all three are 'NA', the open request is deleted. Example:
                            // request 40 sent with all three 'NA' is removed if it is still
                            // closed='N'. Closed requests are never changed by either path.
                            checkAndRemoveProc("add_edit_serviceRequest", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //14may--nursing-----
                            query = "create proc " + dbo + "delete_serviceRequest_on_requestId(@pRequestId int) as"
                                                        + " DELETE FROM serviceRequest WHERE requestId=@pRequestId and closed='N'";
                            // Removes a request only while it is open, so a closed request
                            // survives the call without an error.
                            checkAndRemoveProc("delete_serviceRequest_on_requestId", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists one patient's op='Y' requests for a doctor and date. 'service'
                            // is 'Y' when the type name equals a services entry with serviceId 20
                            // or above. A @pType other than 'NA' narrows the list to that type by
                            // name.
                            query = "CREATE PROC " + dbo + "select_serviceRequest_on_patient_Doctor_date(@pPatientNo varchar(15),@pDoctorId smallint, @pDate smalldatetime,@pType varchar(50)='NA') AS"
                                                            + " if @pType='NA' "
                                                            + " \tSELECT sr.requestId,t.ftype,sr.request1,sr.request2,sr.remarks,closed, "
                                                            + " \tcase when t.ftype=s.servicename then 'Y' else 'N' end 'service',  "
                                                            + "\textraId,emergenci,convert(varchar,proposedDate,103) 'proposedDate',extraId2 "
                                                            + " \tFROM serviceRequest sr  LEFT JOIN patients p ON sR.patientId=p.patientId"
                                                            + "\t LEFT JOIN employees e1 ON sr.doctorId=e1.employeeId"
                                                            + "\t  left join serviceRequestType t on sr.typeId=t.typeId left join services s on t.ftype=s.servicename and s.serviceId>=20 "
                                                            + "\twhERE p.patientNo=@pPatientNo and e1.employeeId=@pDoctorId and fdate=@pDate and op='Y'"
                                                            + " else  "
                                                            + "     SELECT sr.requestId,t.ftype,sr.request1,sr.request2,sr.remarks,closed, "
                                                            + "\tcase when t.ftype=s.servicename then 'Y' else 'N' end 'service',  "
                                                            + "   extraId,emergenci,convert(varchar,proposedDate,103) 'proposedDate',extraId2"
                                                            + "\tFROM serviceRequest sr  LEFT JOIN patients p ON sR.patientId=p.patientId"
                                                            + "\t LEFT JOIN employees e1 ON sr.doctorId=e1.employeeId"
                                                            + "\t  left join serviceRequestType t on sr.typeId=t.typeId left join services s on t.ftype=s.servicename and s.serviceId>=20 "
                                                            + "\twhERE p.patientNo=@pPatientNo and e1.employeeId=@pDoctorId and fdate=@pDate "
                                                            + " and sr.typeId=(select typeId from serviceRequestType where ftype=@pType) "
                                                            + " and op='Y'";
                            checkAndRemoveProc("select_serviceRequest_on_patient_Doctor_date", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //{-------14may pm PLANNER/PLAY QUEUE-----OP--10may16-----------
                            query = " create proc " + dbo + "select_serviceRequest_details_all_for_serviceRequest_page_on_patientId(@pDate smalldatetime, @pDate2 smalldatetime=NULL,@pPatientId int) as "
                            + " if @pDate2 is null set @pDate2=@pDate "
                            + " select 0 'S#',e.employee,ty.ftype 'Req Type',request1,convert(varchar,sr.fdate,103) 'request2', convert(varchar,sr.proposedDate,103) 'Test Date',closed+'/'+op 'closed',case when sr.Remarks='Remarks' then '' else sr.Remarks end 'Remarks',requestId "
                            + "\tfrom serviceRequest sr  "
                            + "\tjoin serviceRequestType ty on sr.typeId=ty.typeId "
                            + "\tleft join employees e on sr.doctorId=e.employeeId "
                            + "\tleft join patients p on sr.patientId=p.patientId "
                            + "\twhere sr.typeId=1 AND request1 in(SELECT testGroup FROM labtestgroupmaster) and (fdate between @pDate and @pDate2)   "
                            + "       and sr.patientId=@pPatientId and sr.typeId not in(2,7) "
                            + " UNION "
                            + " select 0 'S#',e.employee,ftype 'Req Type',request1,convert(varchar,sr.fdate,103) 'request2', "
                            + " convert(varchar,sr.proposedDate,103) 'Test Date',closed+'/'+op 'closed',case when sr.Remarks='Remarks' then '' else sr.Remarks end 'Remarks',0 'requestId'  "
                            + "\tfrom serviceRequest sr  "
                            + "\tjoin serviceRequestType ty on sr.typeId=ty.typeId "
                            + "\tleft join employees e on sr.doctorId=e.employeeId "
                            + "\tleft join patients p on sr.patientId=p.patientId "
                            + "\twhere sr.typeId=1 AND request1 not in(SELECT testGroup FROM labtestgroupmaster) and (fdate between @pDate and @pDate2) "
                            + "       and sr.patientId=@pPatientId  and sr.typeId not in(2,7) "
                            + "\tunion "
                            + "\tselect 0 'S#',e.employee,ftype 'Req Type',request1,request2,convert(varchar,sr.proposedDate,103) 'Test Date', "
                            + " closed+'/'+op 'closed',case when sr.Remarks='Remarks' then '' else sr.Remarks end 'Remarks',requestId "
                            + "  from serviceRequest sr  "
                            + "  join serviceRequestType ty on sr.typeId=ty.typeId "
                            + "  left join employees e on sr.doctorId=e.employeeId "
                            + "  left join patients p on sr.patientId=p.patientId "
                            + "   where sr.typeId>1 and fdate between @pDate and @pDate2 and sr.patientId=@pPatientId  and sr.typeId not in(2,7) ";
                            // Unions three slices of one patient's requests in the date range;
                            // @pDate2 defaults to @pDate. Type 1 rows naming a lab test group keep
                            // their requestId. Other type 1 rows get requestId 0. Both show the
                            // request date in request2. Types above 1 show request2 as stored.
                            // Types 2 and 7 are left out throughout. 'closed' joins both flags,
                            // such as 'N/Y', and a remark reading 'Remarks' shows as blank.
                            checkAndRemoveProc("select_serviceRequest_details_all_for_serviceRequest_page_on_patientId", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // }-------25apr15-----------

                            query = "create proc " + dbo + "select_serviceRequest_entries_for_serviceRequest_page(@pDate smalldatetime)as "
                                                    + " select distinct 0 'S#',sr.patientId,p.patientNo,p.patient"
                                                    + " from serviceRequest sr join serviceRequestType ty on sr.typeId=ty.typeId"
                                                    + " join patients p on sr.patientId=p.patientId where fdate=@pDate and sr.typeId not in(2,7)";
                            // One row per patient with any request on the date, excluding types 2
                            // and 7. DISTINCT collapses a patient's several requests because every
                            // selected column, including the constant S#, repeats.
                            checkAndRemoveProc("select_serviceRequest_entries_for_serviceRequest_page", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            //19may--point 1 end             
                            query = "CREATE PROC get_nursingDetails_during_date_range(@pPatientNo varchar(20),@pFromDate smalldatetime,@pToDate smalldatetime,@pDoctorId smallint=0) AS deCLaRE @pPatientId INT;"
                                    + "SET @pPatientId=(SELECT patientId from patients where patientNo=@pPatientNo) if @pDoctorId=0 "
                                      + "\tSELECT 0 'S#',consultId,convert(varchar,fdate,103)'Date',entryNo 'Ref#',employee 'Ref/Doctor',cr.Remarks, "
                                      + "       issuedNr 'Closed',nrDirect 'Direct' FROM nursingInstructionMaster cr JOIN employees e ON cr.doctorId=e.employeeId "
                                      + "\tWHERE cr.patientId=@pPatientId and cr.fdate between @pFromDate and @pToDate order by cr.fdate desc else "
                                      + "   SELECT 0 'S#',consultId,convert(varchar,fdate,103)'Date',entryNo 'Ref#',employee 'Ref/Doctor',cr.Remarks,"
                                      + "     issuedNr 'Closed',nrDirect 'Direct' FROM nursingInstructionMaster cr JOIN employees e ON cr.doctorId=e.employeeId "
                                      + "     WHERE cr.patientId=@pPatientId and cr.fdate between @pFromDate and @pToDate and cr.doctorId=@pDoctorId order by cr.fdate desc";
                            // Finds the patient by number, then lists that patient's nursing
                            // instruction sets in the inclusive range, newest first. issuedNr is
                            // shown as 'Closed' and nrDirect as 'Direct'. @pDoctorId 0 covers all
                            // doctors.
                            checkAndRemoveProc("get_nursingDetails_during_date_range", dbo);
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            //}------Instruction--14apr16-----------
                        }

                        // The marker is inserted inside the same transaction as the procedures
                        // above. It is recorded only when every one of them was created, and a
                        // failure here rolls the procedures back with it.
                        query = "INSERT INTO registrytable values('2324pharma240516FilePvr','1')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();


                        tran.Commit();

                    }
                    catch (Exception ex)
                    {
                        // The whole procedure group and the marker are undone together. Everything
                        // outside this transaction that ran earlier in the pass stays, and the
                        // next run redoes only what its guards still find missing.
                        tran.Rollback();
                        retType = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retType;
                    }
                }

                // The second pass is gated by its own marker, independent of the first. It runs
                // even when the first pass was skipped because its marker already existed.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='2324pharma240516FilePvr2'") == "0")//19aug201502june2014 
                {
                    try
                    {
                        // Every step up to the registry defaults shares one try whose catch is
                        // empty. The first failure skips the rest of this block without a log row
                        // or a "Q" result, and the procedure transaction below still runs.
                        if (!(DbModule2.fieldExists("salesMaster", "dpNo")))//19sep15
                        {
                            // The ALTER and the backfill are separate commands so that the UPDATE
                            // compiles after the column exists. Existing sales rows get dpNo 0
                            // instead of NULL.
                            query = "ALTER TABLE salesMaster ADD dpNo int";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            query = "update salesMaster set dpNo=0;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        if (!(DbModule2.fieldExists("CONSUMPTIONMASTER", "ftime")))//19sep15
                        {
                            // Adds a five-character time to consumption entries and stamps every
                            // existing entry '00:00'. add_edit_consumptionMaster writes the same
                            // '00:00' when no time is passed.
                            query = "ALTER TABLE CONSUMPTIONMASTER ADD ftime varchar(5)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            query = "update CONSUMPTIONMASTER set ftime='00:00';";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        if (!(DbModule2.fieldExists("finishedProductsMASTER", "ftime")))//19sep15
                        {
                            // Same time column and '00:00' backfill for finished-product entries,
                            // matching the default of add_edit_finishedProductsMaster.
                            query = "ALTER TABLE finishedProductsMASTER ADD ftime varchar(5)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            query = "update finishedProductsMASTER set ftime='00:00';";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }

                        // One row per consumption entry, keyed by conSrcId. finSrcId and finQty2
                        // start at 0; update_mfgTripMaster fills them when the finished side is
                        // recorded.
                        if (!(DbModule2.tableExists("mfgTripMaster")))
                        {
                            query = "CREATE TABLE mfgTripMaster(conSrcId int primary key,tripId smallint,cutoff float,prType varchar(5),rate float,"
                                                                 + "rateType smallint,statusId smallint,statusDate smalldatetime,statusTime varchar(5),finSrcId int  default 0,"
                                                                 + "finQty float,finQty2 float default 0)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        if (!(DbModule2.tableExists("mfgTripStatus")))
                        {
                            // The status rows are seeded with fixed ids because get_mfgTripStatus
                            // orders by statusId, giving the list order Started, Work-in-Progress,
                            // Cancelled, Abandoned, Finished. The procedures below resolve a
                            // status by its text, which the unique fstatus keeps to one row.
                            query = "create table mfgTripStatus(statusId smallint primary key,fstatus varchar(50) unique);"
                                                                + "insert into mfgTripStatus(statusId,fstatus) values(1,'Started');"
                                                                + "insert into mfgTripStatus(statusId,fstatus) values(5,'Work-in-Progress');"
                                                                + "insert into mfgTripStatus(statusId,fstatus) values(6,'Cancelled');"
                                                                + "insert into mfgTripStatus(statusId,fstatus) values(7,'Abandoned');"
                                                                + "insert into mfgTripStatus(statusId,fstatus) values(8,'Finished')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }

                        if (!(DbModule2.tableExists("cylinderGrades")))
                        {
                            // One batch, tested only on cylinderGrades, seeds three grades and
                            // creates the four cylinder link tables plus cylinderRent. The link
                            // tables are keyed by entry and line number. cylinderRent is keyed by
                            // grade and custRent, so each grade has at most one rent row for each
                            // custRent value.
                            query = "create table cylinderGrades(gradeId smallint identity,fgrade varchar(40) not null unique);" +
                                                            "insert into cylinderGrades values('A Grade');" +
                                                            "insert into cylinderGrades values('B Grade');" +
                                                            "insert into cylinderGrades values('C Grade');" +
                                                            "create table saleCylinderSub(srcId int, slno smallint, cylId int,rtnSrcId int default 0, primary key(srcId, slno));" +
                                                            "create table purCylinderSub(srcId int, slno smallint, cylId int, rtnSrcId int default 0,primary key(srcId, slno));" +
                                                            "create table saleRetCylinderSub(srcId int, slno smallint, cylId int, primary key(srcId, slno));" +
                                                            "create table purRetCylinderSub(srcId int, slno smallint, cylId int, primary key(srcId, slno));" +
                                                            "create table cylinderRent(gradeId smallint, noRent smallint," +
                                                            "days1 smallint,rent1 float,days2 smallint,rent2 float,days3 smallint,rent3 float,capRate float," +
                                                            "custrent char(1),primary key(gradeId, custRent))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        if (!(DbModule2.tableExists("cylinderMaster")))
                        {
                            // Each cylinder number may appear once. Defaults set statusId and
                            // oldStatusId to 2 and gradeId, srcId, igId and oldSrcId to 0, so a
                            // new cylinder starts with no grade, source entry or item group.
                            query = "create table cylinderMaster(cylId int identity,cylNo varchar(30) unique,ownerId smallint,gradeId smallint default 0," +
                                    "ownerType char(2),statusId smallint default 2,srcId int default 0,igId smallint default 0,oldSrcId int default 0,oldStatusId smallint default 2)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                        // Repeats the first pass's guarded insert. Databases that already carried
                        // the first marker, and so skipped that step, still get the gasAgency row.
                        if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='gasAgency'") == "0")
                        {
                            query = "INSERT INTO registryTable VALUES ('gasAgency','0')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }

                        if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='prescriptionCaption'") == "0")
                        {
                            // Three registry defaults are written together, but the guard checks
                            // only prescriptionCaption. If that row exists, the other two are not
                            // added even when they are missing.
                            query = "INSERT INTO registrytable values('prescriptionCaption','NA');" +
                                                            "INSERT INTO registrytable values('addressInPrescriptionPrint','1');" +
                                                            "INSERT INTO registrytable values('cashCounterEntriesFrom','365')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    // Holds all procedures of this pass and its marker. They are created together,
                    // or rolled back together and logged.
                    tran = con.BeginTransaction();
                    cmdT.Transaction = tran;
                    try
                    {
                        // Lists trip names alphabetically. get_mfgTripNames_filled below narrows
                        // the same list to trips that have a parent master row.
                        query = "create proc " + dbo + "get_mfgTripNames as select mfgTrip from mfgTripNames order by mfgTrip";
                        checkAndRemoveProc("get_mfgTripNames", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Lists every item in item groups belonging to the named commodity,
                        // ordered by group, then item. The Code joins igCode and itemId, so igCode
                        // 'AB' with item 7 gives 'AB7'. 'Qty' is returned blank for the caller to
                        // fill in.
                        query = "create proc " + dbo + "get_Items_list_on_commodity(@pCommodity varchar(50),@pLocationId smallint=1) as "
                                      + "declare @pCyId smallint;"
                                      + "set @pCyId=(select cyId from commodities where commodity=@pCommodity) "
                                      + "select 0 'S#',im.itemId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code', item 'Product Name','' 'Qty',u.Unit,ig.itemGroup 'Category' "
                                      + "\tfrom itemsMaster im"
                                      + "\tJOIN itemsGroup ig on im.igId=ig.igId join units u on im.unitId=u.unitId "
                                      + "\twhere ig.cyId=@pCyId ORDER BY ig.itemGroup,im.itemId";
                        checkAndRemoveProc("get_Items_list_on_commodity", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Resolves the trip by name and returns its tripId. @pAdd 'Y' inserts the
                        // parent master. Any other value deletes the trip's existing sub lines and
                        // then updates the master. Call this first when saving a trip, then add
                        // each line with ADD_mfgTripParentSub, because the edit path clears the
                        // lines.
                        query = "create proc " + dbo + "ADD_EDIT_mfgTripParentMaster(@pMfgTrip varchar(60),@pLmyUserId smallint,@pLmyDateId int,@pCutoff float, @pItemId int,"
                                    + "@pIgId int,@pQty float,@pAdd char(10)='Y')AS declare @pTripId smallint; SET @pTripId=(SELECT tripId from mfgTripNames where mfgTrip=@pMfgTrip) "
                                    + "if @pAdd='Y'  "
                                    + " INSERT INTO mfgTripParentMaster(tripId,lmyUserId,lmyDateId,cutoff,itemId,igId,qty) "
                                    + " VALUES(@pTripId,@pLmyUserId,@pLmyDateId,@pCutoff,@pItemId,@pIgId,@pQty) else begin  "
                                    + " delete from mfgTripParentSub where tripId=@pTripId "
                                    + " update mfgTripParentMaster set lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,cutoff=@pCutoff,itemId=@pItemId,"
                                    + "  igId=@pIgId,qty=@pQty "
                                    + " where tripId=@pTripId end SELECT @pTripId";
                        checkAndRemoveProc("ADD_EDIT_mfgTripParentMaster", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Stores one line under the item's prodId, which is looked up from itemId
                        // and igId. When no itemsMaster row matches, the INSERT ... SELECT writes
                        // nothing and raises no error.
                        query = "create proc " + dbo + "ADD_mfgTripParentSub(@pTripId smallint,@pItemId int,@pIgId int,@pQty float,@pSlNo smallint)AS "
                                + "INSERT INTO mfgTripParentSub(tripId,prodId,qty,slNo) SELECT @pTripId,prodId,@pQty,@pSlNo FROM itemsMaster WHERE itemId=@pItemId AND igId=@pIgId";
                        checkAndRemoveProc("ADD_mfgTripParentSub", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Returns a trip's lines as item and group ids with their quantities,
                        // translating prodId back through itemsMaster, in slNo order.
                        query = "create proc " + dbo + "get_mfgTripParentSub_qty(@pMfgTrip varchar(60))as "
                                + "declare @pTripId smallint; SET @pTripId=(SELECT tripId from mfgTripNames where mfgTrip=@pMfgTrip) "
                                + "select im.igId,im.itemId,qty,slNo from mfgTripParentSub sb join itemsMaster im on sb.prodId=im.prodId where tripId=@pTripId order by slNo";
                        checkAndRemoveProc("get_mfgTripParentSub_qty", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // @pPurRate picks the rate column: 'PR' uses pr, 'LR' uses prA and 'LC'
                        // uses prLc; any other value returns nothing. amt is qty times that rate.
                        // Stock at the location is shown whole when ruRatio is 1, otherwise as
                        // quotient:remainder. With integer columns, 25 and ratio 10 give '2:5'.
                        // Lines without a stock row at the location drop out, since that join is
                        // inner.
                        query = "CREATE proc " + dbo + "get_mfgTripParentSub_details(@pMfgTrip varchar(60),@pPurRate varchar(20),@pLocationId smallint)as "//14may//21may
                                        + "declare @pTripId smallint; SET @pTripId=(SELECT tripId from mfgTripNames where mfgTrip=@pMfgTrip)"
                                        + " IF @pPurRate='PR' "
                                        + "\tselect im.itemId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code', item, "
                                        + "\tqty,im.pr 'rate',qty*im.pr 'amt', u.Unit,slNo,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +"
                                        + "                  convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stockA',im.ruRatio "
                                        + "  from mfgTripParentSub sb join itemsMaster im"
                                        + "\ton sb.prodId=im.prodId join itemsstock ik"//24mar16 add
                                        + "\ton sb.prodId=ik.prodId and ik.locationId=@pLocationId"//24mar16 add
                                        + "\tJOIN itemsGroup ig on im.igId=ig.igId join units u on im.unitId=u.unitId "
                                        + "\twhere sb.tripId=@pTripId order by slNo"
                                        + " ELSE IF @pPurRate='LR' select im.itemId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code', item, qty,im.prA 'rate',qty*im.prA 'amt', u.Unit,slNo,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +"
                                        + "                 convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stockA',im.ruRatio  "
                                        + "\tfrom mfgTripParentSub sb join itemsMaster im"
                                        + "\ton sb.prodId=im.prodId join itemsstock ik"//24mar16 add
                                        + "\ton sb.prodId=ik.prodId and ik.locationId=@pLocationId"//24mar16 add
                                        + "\tJOIN itemsGroup ig on im.igId=ig.igId join units u on im.unitId=u.unitId "
                                        + "\twhere sb.tripId=@pTripId order by slNo"
                                        + " ELSE IF @pPurRate='LC' select im.itemId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code', item, qty,im.prLc 'rate',qty*im.prLc 'amt', u.Unit,slNo,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +"
                                        + "               convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stockA',im.ruRatio  "
                                        + "\tfrom mfgTripParentSub sb join itemsMaster im"
                                        + "\ton sb.prodId=im.prodId join itemsstock ik"//24mar16 add
                                        + "\ton sb.prodId=ik.prodId and ik.locationId=@pLocationId"//24mar16 add
                                        + "\tJOIN itemsGroup ig on im.igId=ig.igId join units u on im.unitId=u.unitId where sb.tripId=@pTripId order by slNo";
                        checkAndRemoveProc("get_mfgTripParentSub_details", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // An employee number of 'NA' stores employeeId 0. @pSrcId 0 inserts the
                        // entry and takes the highest srcId as the new id. Any other value deletes
                        // that entry's consumptionSub lines at the location and rewrites the
                        // master, leaving entryNo unchanged. Both paths end by selecting the id,
                        // so the caller can add lines under it.
                        query = "CREATE PROC " + dbo + "add_edit_consumptionMaster(@pSrcId INT,@pEntryNo VARCHAR(15),@pDate smalldatetime, @pAmount FLOAT,@pLocationId SMALLINT,@pEmpNo varchar(15)='NA',@pAccount tinyint=1,"
                            + "@plmyuserId smallint, @plmyDateId int,@pRemarks varchar(200),@pRemoteSrcId int=0,@pTime varchar(5)='00:00') AS "
                            + "declare @pEmployeeId smallint;set @pEmployeeId=0; if @pEmpNo<>'NA' begin set @pEmployeeId=(select employeeId from employees where employeeNo=@pEmpNo) "
                            + "end "
                            + "if @pSrcId=0   "
                            + "begin "
                            + "   INSERT INTO consumptionMaster(entryNo,fdate,amount,locationId,employeeId,account,"
                            + "     lmyuserId,lmydateId,remarks,remoteSrcId,ftime) vALUES (@pEntryNo,@pDate,@pAmount,@pLocationId,@pEmployeeId,@pAccount,"//19sep15
                            + "     @plmyuserId,@plmydateId,@pRemarks,@pRemoteSrcId,@pTime)"//19sep15
                            + "      set @pSrcId=(select max(SrcId)from consumptionMaster) "
                            + "end "
                            + " else "
                            + " BEGIN "
                            + "   DELETE FROM consumptionSub WHERE srcId=@pSrcId and locationId=@pLocationId "
                            + "        update consumptionMaster set fdate=@pDate,amount=@pAmount,employeeId=@pEmployeeId,"
                            + "     account=@pAccount,lmyuserId=@plmyuserId,lmydateId=@plmydateId,remarks=@pRemarks,remoteSrcId=@pRemoteSrcId,"
                            + "     ftime=@pTime WHERE srcId=@pSrcId and locationId=@pLocationId "//19sep15
                            + "        END SELECT @pSrcId ";
                        checkAndRemoveProc("add_edit_consumptionMaster", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Same insert-or-replace pattern for finished products. The insert path
                        // selects the highest srcId directly, and the edit path clears the
                        // location's finishedProductsSub lines, rewrites the master including
                        // entryNo, and selects @pSrcId. Each path returns exactly one value.
                        query = "CREATE PROC " + dbo + "add_edit_finishedProductsMaster(@pSrcId INT,@pEntryNo VARCHAR(15),@pDate smalldatetime, @pAmount FLOAT,@pLocationId SMALLINT,@pEmpNo varchar(15)='NA',@pAccount tinyint=1,"
                            + "@pLmyUserId SMALLINT, @pLmyDateId int,@pRemarks varchar(200),@pTime varchar(5)='00:00') AS "
                            + "declare @pEmployeeId smallint;set @pEmployeeId=0; if @pEmpNo<>'NA' begin set @pEmployeeId=(select employeeId from employees where employeeNo=@pEmpNo) "
                            + "end "
                            + "if @pSrcId=0 begin INSERT INTO finishedProductsMaster(entryNo,fdate,amount,employeeId,locationId,lmyUserId,lmyDateId,account,"//19sep15
                            + "remarks,ftime) VALUES (@pEntryNo,@pDate,@pAmount,@pEmployeeId,@pLocationId,@pLmyUserId,@pLmyDateId,@pAccount,@pRemarks,@pTime)" //19sep15
                            + " select max(SrcId)from finishedProductsMaster" //19sep15
                            + " end  "
                            + " else  "
                            + " BEGIN "
                            + "DELETE from  finishedProductsSub WHERE srcId=@pSrcId and locationId=@pLocationId "
                            + " update finishedProductsMaster set entryNo=@pEntryNo,fdate=@pDate,amount=@pAmount,employeeId=@pEmployeeId, "
                            + "       lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,account=@pAccount,remarks=@pRemarks,ftime=@pTime "
                            + "       WHERE srcId=@pSrcId and locationId=@pLocationId "
                            + "     SELECT @pSrcId " //19sep15
                            + " END";
                        checkAndRemoveProc("add_edit_finishedProductsMaster", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Status and trip are resolved from their text. @pAdd 'Y' inserts a row
                        // for the consumption entry, leaving finSrcId and finQty2 at their
                        // defaults of 0. Any other value rewrites the existing row for that
                        // conSrcId.
                        query = "CREATE proc " + dbo + "add_edit_mfgTripMaster(@pConSrcId int,@pMfgTrip varchar(75),@pCutoff float,@pPrType varchar(5), @pRate float,"
                                                   + "@pRateType smallint,@pStatus varchar(50),@pStatusDate smalldatetime,@pStatusTime varchar(5), @pFinQty float,@pAdd char(1))AS"
                                                   + " declare @pStatusId smallint;set @pStatusId=(select statusId from mfgTripStatus where fstatus=@pStatus) "
                                                   + "declare @pTripId smallint; SET @pTripId=(SELECT tripId from mfgTripNames where mfgTrip=@pMfgTrip) IF @pAdd='Y' "
                                                   + "\tINSERT INTO mfgTripMaster(conSrcId,tripId,cutoff,prType,rate,rateType,statusId,statusDate,statusTime,finQty) "
                                                   + "\tVALUES (@pConSrcId,@pTripId,@pCutoff,@pPrType,@pRate,@pRateType,@pStatusId,@pStatusDate,@pStatusTime,@pFinQty) "
                                                   + "ELSE  update mfgTripMaster set tripId=@pTripId,cutoff=@pCutoff,prType=@pPrType,rate=@pRate,rateType=@pRateType, "
                                                   + "statusId=@pStatusId,statusDate=@pStatusDate,statusTime=@pStatusTime,finQty=@pFinQty where conSrcId=@pConSrcId";
                        checkAndRemoveProc("add_edit_mfgTripMaster", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Records the finishing side of a trip: the finished-products entry, its
                        // quantity, and the new status with its date and time, all on the row for
                        // the consumption entry.
                        query = "CREATE proc " + dbo + "update_mfgTripMaster(@pConSrcId int,@pFinSrcId int,@pFinQty2 float,@pStatus varchar(50), @pStatusDate smalldatetime,"
                                        + "@pStatusTime varchar(5))AS declare @pStatusId smallint;set @pStatusId=(select statusId from mfgTripStatus where fstatus=@pStatus)"
                                        + " update mfgTripMaster set finSrcId=@pFinSrcId,finQty2=@pFinQty2,statusDate=@pStatusDate,statusTime=@pStatusTime, statusId=@pStatusId where conSrcId=@pConSrcId";
                        checkAndRemoveProc("update_mfgTripMaster", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Returns numbers of employees whose id is greater than the limit. The
                        // default of 1 leaves out ids 1 and below.
                        query = "CREATE proc " + dbo + "select_employeeNo_all(@pLimitEmployeeId smallint=1) as select employeeNo from employees where employeeId>@pLimitEmployeeId";
                        checkAndRemoveProc("select_employeeNo_all", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Lists the status texts in statusId order, not alphabetically, so the
                        // seeded order is the order shown.
                        query = "create proc " + dbo + "get_mfgTripStatus as select fstatus from mfgTripStatus order by statusId";
                        checkAndRemoveProc("get_mfgTripStatus", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Returns one consumption entry's header by entry number, including ftime.
                        // The left join keeps entries whose employeeId is 0 or has no employees
                        // row, with blank employee fields.
                        query = "CREATE PROC " + dbo + "select_consumptionMasterDetails_on_entryNo(@pEntryNo VARCHAR(15)) "
                                                + "AS SELECT srcId,amount AS total,convert(varchar,fdate,103) 'fdate',account,e.employeeNo,e.employee,tm.remarks,ftime "
                                                + "FROM consumptionMaster tm left join employees e on tm.employeeId=e.employeeId WHERE  entryNo=@pEntryNo";//19sep15
                        checkAndRemoveProc("select_consumptionMasterDetails_on_entryNo", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Offers only trips that already have a row in mfgTripParentMaster, such
                        // as those saved through ADD_EDIT_mfgTripParentMaster.
                        query = "create proc " + dbo + "get_mfgTripNames_filled as select mfgTrip from mfgTripNames where tripId in(select tripId from mfgTripParentMaster) order by mfgTrip";
                        checkAndRemoveProc("get_mfgTripNames_filled", dbo);
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        // Written inside the same transaction as the procedures above. The second
                        // pass is recorded as done only when all of them were created.
                        query = "INSERT INTO registryTable VALUES ('2324pharma240516FilePvr2','1')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                        tran.Commit();

                    }
                    catch (Exception ex)
                    {
                        // Undoes this pass's procedures and marker together. The schema and
                        // registry steps above ran outside the transaction and stay in place.
                        tran.Rollback();
                        retType = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(0,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retType;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Nothing is rolled back here. A transaction open when a log INSERT failed was
                // already rolled back by its handler, and non-transactional steps that finished
                // before the failure remain.
                if (retType == "Y")
                    retType = "Q" + ex.Message.ToString();
            }

            // Reached with "Y" when nothing failed. A step outside the transactions that failed
            // gives "Q" and its message; when logging an error threw after retType was set, that
            // "Q" value is kept.
            return retType;
        }
        #endregion
    }
}
