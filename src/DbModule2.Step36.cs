/*
 * Upgrades the application's SQL Server schema and settings in seven steps, each guarded by a flag
 * row in registryTable, so a step runs only while its flag is missing. Every step's last batch
 * inserts that flag, so a finished step is skipped on later calls and a failed one runs again. All
 * steps but the careOfCodeOK2 one run inside their own transaction, all on the shared static
 * command cmdT and the connection DbModule.con. A failed step writes the exception text to
 * configureDatabaseErrMsg and returns at once, skipping the remaining steps. The method returns
 * "Y" on success, or "Q" followed by the error message.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public static partial class DbModule2
    {
        /// <summary>
        /// Shared by configureDatabase36 and checkAndRemoveProc. configureDatabase36 must create it
        /// and set its connection before checkAndRemoveProc is called, and the helper changes its
        /// CommandText.
        /// </summary>
        static System.Data.SqlClient.SqlCommand cmdT = null;
        /// <summary>
        /// Returns "Y" when every pending step and the final registry insert succeed, or "Q" plus
        /// the first error message. The method can be called again after a failure: flags are
        /// written only inside a step's own last batch, so only the steps still pending run again.
        /// </summary>
        public static string configureDatabase36()
        {
            // rtValue stays "Y" unless a handler sets it. sqlL holds the batch that is about to
            // run.
            string rtValue = "Y", sqlL = "";
            // Schema prefix for created and dropped procedure names: "dbo." when DbModule.online
            // is true, otherwise an empty string, so the name is used as it stands.
            string db=DbModule.online?"dbo.":"";
            // A new command on every call replaces the one left by an earlier call, so no
            // parameters or transaction carry over between calls.
            cmdT = new System.Data.SqlClient.SqlCommand();
            try
            {
                cmdT.Connection = DbModule.con;
                // The guard passes only when the count comes back as the text "0", meaning no
                // woCompaniesOK flag row exists yet.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='woCompaniesOK'") == "0")
                {
                    // The table creation, seed insert, master registration and flag insert commit
                    // or roll back together. A failure therefore leaves no half-made woCompanies
                    // table and no flag.
                    SqlTransaction tranCompany = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tranCompany;
                    try
                    {
                        // Creates woCompanies with an identity id and a unique company name, and
                        // fills it from the companyname rows of companytable. Because of the
                        // unique constraint, duplicate names there make the batch fail. It also
                        // registers the table in mastersParent with its key field, main field,
                        // field size 100 and the employees table as its foreign table.
                        sqlL = "create table woCompanies(wcompanyId smallint identity,company varchar(100) unique);insert into woCompanies " +
                        "SELECT entryvalue from companytable where fentry='companyname';" +
                        "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                        "values('WORKING COMPANY NAMES','woCompanies','wcompanyId','company',100,'employees',1,1,'Company Name [Ex., Own Compny Name]');" +
                        "INSERT INTO registrytable values('woCompaniesOK','1')";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // The commit happens only after the flag insert in the same batch has run,
                        // so the flag becomes visible only together with the schema change.
                        tranCompany.Commit();
                    }
                    catch (Exception Exc)
                    {
                        // Undoes every batch run in this step, including any earlier ones. The
                        // flag was part of the step, so it is undone too.
                        tranCompany.Rollback();
                        // For example, a message of "Invalid object name 'x'." gives "QInvalid
                        // object name 'x'.".
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        // The full exception text, with stack trace, is stored with every
                        // apostrophe removed, so "can't" is stored as "cant". The value is passed
                        // as a parameter, not pasted into the SQL.
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        // Returning here skips every later step. They run on the next call,
                        // because their flags are still missing.
                        return rtValue;
                    }
                }
                // Second step. It adds salary account and bank columns, quit-register status
                // tracking, and two procedures, all gated by the empSalaryBankAcIdOK flag.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='empSalaryBankAcIdOK'") == "0")
                {
                    SqlTransaction tranSalBank = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tranSalBank;
                    try
                    {
                        // New employee columns default to 1 and 'NA'. The batch seeds leaveStatus
                        // ids 1, 11 and 21 and marks every existing quit-register row as status 21
                        // before adding the pre- and post-status columns. Those columns are
                        // created before the procedure below selects them.
                        sqlL = "ALTER TABLE employees ADD salaryAcId smallint default 1,bankAcNo varchar(30) default 'NA';" +
                        "insert into leaveStatus values(1,'Regd Only');insert into leaveStatus values(11,'Approved');" +
                        "insert into leaveStatus values(21,'Availed');update employeeQuitRegister set statusId=21;" +
                        "alter table employeeQuitRegister add preStatusId smallint default 0,preStatusDate smalldatetime default getdate()," +
                        "postStatusId smallint default 0,postStatusDate smalldatetime default getdate();";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Returns one quit-register row by entry number, with dates formatted in
                        // style 103 (dd/mm/yyyy). The name joins employee and lastName with an
                        // empty separator, so JOHN with SMITH gives JOHNSMITH, and with NA gives
                        // JOHN. All joins are inner, so a row appears only when its leave status,
                        // current, pre and post status ids all match existing rows.
                        sqlL = "create PROC " + db + "get_employeeQuitRegister_on_entryNo(@pEntryNo varchar(25))as " +
                            "select qr.srcId,convert(varchar,fdate,103) 'fdate',employeeNo, " +
                            "employee+ case when lastName='NA' then '' Else ''+ lastName End 'Employee', " +
                            "reason,convert(varchar,wefdate,103) 'wefdate',wefAm,rte,st.fstatus,convert(varchar,availeddate,103) 'availeddate',availedAm,qr.remarks,qr.locationId, " +
                            "convert(varchar,qr.statusdate,103) 'statusdate',es.statuse 'currEmpStatus',convert(varchar,e.statusdate,103) 'currDate', " +
                            "es2.statuse 'preEmpStatus',convert(varchar,qr.preStatusDate,103) 'preDate',es3.statuse 'postEmpStatus', " +
                            "convert(varchar,qr.postStatusDate,103) 'postDate' " +
                            "from employeeQuitRegister qr join employees e on qr.employeeId=e.employeeId " +
                            "join quitReasons r on qr.reasonId=r.reasonId join leaveStatus st on qr.statusId=st.statusid " +
                            "join empStatus es on e.statusId=es.statusid join empStatus es2 on qr.preStatusId=es2.statusid " +
                            "join empStatus es3 on qr.postStatusId=es3.statusId " +
                            "where entryNo=@pEntryNo";
                        // Drops any existing procedure of this name before the CREATE, so the step
                        // can rerun after a rollback. It is called before CommandText is set
                        // because it reuses cmdT and overwrites CommandText.
                        checkAndRemoveProc("get_employeeQuitRegister_on_entryNo", db);
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // With @pSrcId 0 it inserts a row whose availed date and half-day flag
                        // start as copies of the wef values, then takes the new id as the largest
                        // srcId. A nonzero @pSrcId updates only a row matching both srcId and
                        // locationId. When the approval flag is '0', either path then sets the
                        // employee's status and payroll 'N' and fills the register's status and
                        // post status. It also replaces the employee's single 'TR' history row for
                        // that srcId by deleting it and inserting it again.
                        sqlL = "create PROC " + db + "add_edit_employeeQuitRegister(@pSrcId int,@pEntryNo varchar(20),@pDate smalldatetime, " +
                            "@pEmployeeNo varchar(20),@pReason varchar(50),@pRte char(1),@pWefDate smalldatetime,@pWefAm char(1), @pLmyUserId smallint," +
                            "@pLmyDateId int,@pRemarks varchar(200),@pLocationId smallint,@pEmpQuitRequestOnAproval char(1), @pStatus varchar(30)," +
                            "@pReqStatus varchar(30),@pEntry char(40)='N') AS " +
                            "declare @pEmployeeId smallint,@pReasonId smallint,@pStatusId smallint,@pStatusId2 smallint; " +
                            "set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmployeeNo) " +
                            "set @pReasonId=(SELECT reasonId FROM quitReasons WHERE reason=@pReason) " +
                            "IF @pSrcId=0 "+
                            "BEGIN "+
                            "INSERT INTO employeeQuitRegister(entryNo,fdate,employeeId,reasonId,rte,wefDate,wefAm, " +
                            "          availedDate,availedAm,lmyuserId,lmydateId,remarks,locationId) vALUES "+
                            "(@pEntryNo,@pDate,@pEmployeeId,@pReasonId,@pRte,@pWefDate,@pWefAm, "+
                            "       @pWefDate,@pWefAm,@pLmyUserId,@pLmyDateId,@pRemarks,@pLocationId) "+
                            "set @pSrcId=(select max(srcId) from employeeQuitRegister) "+
                            "IF @pEmpQuitRequestOnAproval='0' "+
                            "begin "+
                            "update q set q.preStatusId=e.statusId,preStatusDate=e.statusDate from employeeQuitRegister q "+
                            "join employees e on q.employeeId=e.employeeId where srcId=@pSrcId "+
                            "end "+
                            "if @pEntry<>'N' "+
                            " begin "+
                            "update locations set entryvalue=@pEntryNo where fentry=@pEntry and locationId=@pLocationId "+
                            "end "+
                            "END "+
                            " "+
                            "ELSE "+
                            "BEGIN "+
                            "update employeeQuitRegister set entryNo=@pEntryNo,fdate=@pDate,reasonId=@pReasonId, "+
                            "rte=@pRte,wefDate=@pWefDate,wefAm=@pWefAm,lmyUserId=@pLmyUserId, "+
                            "lmyDateId=@pLmyDateId,remarks=@pRemarks where srcId=@pSrcId and locationId=@pLocationId " +
                            "		"+
                            "END "+
                            "IF @pEmpQuitRequestOnAproval='0' "+
                            "BEGIN "+
                            "set @pStatusId=(SELECT statusId FROM empStatus WHERE Statuse=@pStatus) "+
                            "set @pStatusId2=(select statusId from leaveStatus where fstatus=@pReqStatus) "+
                            "update employees set lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,statusId=@pStatusId,payroll='N', " +
                            "       statusDate=@pWefDate WHERE employeeId=@pEmployeeId "+
                            "update employeeQuitRegister set statusId=@pStatusId2,statusdate=@pWefDate, "+
                            "postStatusId=@pStatusId,postStatusdate=@pWefDate where srcId=@pSrcId "+
                            "delete from employeeStatusSub where tt='TR' and keyId=@pSrcId "+
                            "insert into employeeStatusSub(employeeId,fdate,statusId,remarks,tt,keyId) "+
                            "values(@pEmployeeId,@pWefDate,@pStatusId,@pRemarks,'TR',@pSrcId) "+
                            "END";
                        checkAndRemoveProc("add_edit_employeeQuitRegister", db);
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Backfills existing rows. Every employee gets account 1 and bank 'NA'.
                        // Every quit-register row gets pre-status 3 dated at the employee's
                        // joining date, and a post-status copied from the employee's current
                        // status. These updates run in a later batch than the ALTER TABLE that
                        // added the columns.
                        sqlL = "update employees set salaryAcId=1,bankAcNo='NA';" +
                        "update q set q.preStatusId=3,preStatusDate=e.joiningdate,postStatusId=e.statusId," +
                        "postStatusDate=e.statusDate from employeeQuitRegister q join employees e " +
                        "on q.employeeId=e.employeeId;" +
                        "INSERT INTO registrytable values('empSalaryBankAcIdOK','1')";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Commits both procedures together with the column changes and backfills,
                        // so a rerun after a failure finds neither procedure from this step.
                        tranSalBank.Commit();
                    }
                    catch (Exception Exc)
                    {
                        tranSalBank.Rollback();
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        return rtValue;
                    }
                }
                // Third step, gated by saleEmpCaption. That key is also the last setting the
                // step's batch inserts.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='saleEmpCaption'") == "0")
                {
                    // The SALESMAN designation is inserted before the transaction begins, so it
                    // stays even if the rest of the step rolls back. On a rerun, this count check
                    // stops a second insert.
                    if (DbModule.getSingleFieldT("designations", "COUNT(*) 'entries'", "designation='SALESMAN'") == "0")
                    {
                        sqlL = "insert into designations values('SALESMAN','SM','S','13')";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                    }
                    // The customer and status-history column additions, the procedure and the
                    // backfill below commit as one unit.
                    SqlTransaction tranSaleman = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tranSaleman;
                    try
                    {
                        // Runs alone, so the column exists before the backfill batch further down
                        // sets saleManId to 0.
                        sqlL = "alter table customers add saleManId smallint default 0";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // The preStatus columns added here are filled by the procedure below and
                        // by the backfill batch that follows it.
                        sqlL = "alter table employeeStatusSub add preStatusId smallint default 1,preStatusDate smalldatetime default getdate()";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Looks up location, supervisor, section and status ids by name. The
                        // previous status is the statusId of the latest 'JD' history row by fdate,
                        // or 0 when there is none. A history row is inserted only when the status
                        // changes: previous 2 and new 5 adds a row, while 5 and 5 adds none. That
                        // row copies the employee's status and date before the update that
                        // follows, which is why the insert comes first. Payroll becomes 'Y' only
                        // for status 'Re Joined' and is otherwise left as it was.
                        sqlL = "create PROC " + db + "update_employees_joining_status_details(@pEmployeeId smallint,@pLmyUserId SMALLINT,@pLmyDateId int, " +
                            "@pLocation varchar(50),@pJoiningDate smalldatetime,@pJoiningTime varchar(5),@pSupNo varchar(25),@pRemarks varchar(100), " +
                            "@pSection varchar(50),@pSalarywef smalldatetime,@pSwefAm char(1),@pStatus varchar(25),@pStatusDate smalldatetime) as " +
                            "declare @pLocationId smallint;set @pLocationId=(SELECT locationId FROM locationMaster WHERE location=@pLocation) " +
                            "declare @pSupervisorId smallint;set @pSupervisorId=(SELECT employeeId FROM employees WHERE employeeNo=@pSupNo) " +
                            "declare @pSectionId smallint;set @pSectionId=(SELECT sectionId FROM sections WHERE section=@pSection) " +
                            "declare @pPrevStatusId smallint;set @pPrevStatusId=(SELECT top 1 statusId FROM employeeStatusSub WHERE keyId=@pEmployeeId and tt='JD' order by fdate desc) " +
                            "if @pPrevStatusId is null set @pPrevStatusId=0 "+
                            "declare @pStatusId smallint;set @pStatusId=(SELECT statusId FROM empStatus WHERE statuse=@pStatus) "+
                            "if @pPrevStatusId<>@pStatusId "+
                            "begin " +
                            "   insert into employeeStatusSub(employeeId,fdate,statusId,remarks,tt,keyId,preStatusId,preStatusDate) " +
                            "  select @pEmployeeId,@pStatusDate,@pStatusId,@pRemarks,'JD',@pEmployeeId,statusId,statusDate " +
                            "  from employees where employeeId=@pEmployeeId " +
                            "end "+
                            " "+
                            "update employees set lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,locationId=@pLocationId,joiningDate=@pJoiningDate, " +
                            "joiningTime=@pJoiningTime,supervisorId=@pSupervisorId,sectionId=@pSectionId,Salarywef=@pSalarywef,SwefAm=@pSwefAm, " +
                            "statusId=@pStatusId,statusDate=@pStatusDate,payroll=case when @pStatus='Re Joined' then 'Y' else payroll end " +
                            "WHERE employeeId=@pEmployeeId";
                        // Same drop-then-create order as in the earlier steps, inside this step's
                        // transaction.
                        checkAndRemoveProc("update_employees_joining_status_details", db);
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Copies each employee's current status into the preStatus columns of all
                        // their history rows and clears saleManId on every customer. It then adds
                        // the display settings, with saleEmpCaption last as this step's flag.
                        sqlL = "update q set q.preStatusId=e.statusId,preStatusDate=e.statusDate from employeeStatusSub q join employees e " +
                        "on q.employeeId=e.employeeId;update customers set saleManId=0;" +
                        "INSERT INTO registrytable values('topupCustDiscount','1');"+
                        "INSERT INTO registrytable values('sizeCaption','Pack');" +
                        "INSERT INTO registrytable values('showFreeAs00','1');"+
                        "INSERT INTO registrytable values('printPackInWsale','1');"+
                        "INSERT INTO registrytable values('printDiscRateInWsale','1');" +
                        "INSERT INTO registrytable values('freeCaption','Free');" +
                        "INSERT INTO registrytable values('saleEmpCaption','Route/Salesman');";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        tranSaleman.Commit();
                    }
                    catch (Exception Exc)
                    {
                        tranSaleman.Rollback();
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        return rtValue;
                    }
                }
                // Fourth step, gated by drcRateToday. That flag is seeded with the value '100' in
                // the step's last batch.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='drcRateToday'") == "0")
                {
                    // This reads the hospital setting's value instead of counting rows. The menu
                    // row at display order 12552 moves under Settings at 12485 only when that
                    // value is "0". The move runs outside the transaction, so a later rollback
                    // does not undo it.
                    if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='hospital'") == "0")
                    {
                        sqlL = "update menubar set mainmenu='Settings',displayOrder=12485 where displayOrder=12552";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                    }

                    SqlTransaction tranHos = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tranHos;
                    try
                    {
                        // Redefines the existing add_Edit_Employees procedure in place, with no
                        // schema prefix and no drop first, so the procedure must already exist.
                        // Any lookup text equal to 'NA' keeps its id at 0. Relation and
                        // designation are always looked up, and a name with no match leaves the id
                        // NULL. Id 0 inserts an employee, taking the new id as the largest
                        // employeeId, and adds duty session 1 and a status history row. Any other
                        // id updates that employee, removes addresses whose ksa is 'N', removes
                        // the photo when @pRmvPhoto is 'Y', and moves the 'RG' history date.
                        sqlL = "ALTER PROC add_Edit_Employees(@pEmployeeId int,@pEmployeeNo VARCHAR(10),@pEmployee VARCHAR(50),@pQualification VARCHAR(50), " +
                            "@pExperience VARCHAR(200),@pDesignation VARCHAR(50),@pGender VARCHAR(1),@pDob SMALLDATETIME,@pLmyUserId SMALLINT,@pLmyDateId int, " +
                            "@pRegDate SMALLDATETIME,@pRemarks VARCHAR(200),@pParentId char(5),@pCvfile VARCHAR(100),@pCountry VARCHAR(50),@pReligion VARCHAR(50), " +
                            "@pLastName VARCHAR(50),@pMgStatus VARCHAR(50),@pPob VARCHAR(100),@pCitizen VARCHAR(50),@pCivilStatus VARCHAR(50), " +
                            "@pSpecialisation varchar(50),@pDepartment VARCHAR(50),@pDependents smallint,@pSlNo smallint,@pMiddleName varchar(50), " +
                            "@pRelation varchar(100),@pPayroll char(1)='Y',@pFirmId smallint=1,@pRmvPhoto char(1)='N',@pNof varchar(60),@pPop varchar(50), " +
                            "@pProof varchar(50),@pProofNo varchar(50),@pEsiNo varchar(40),@pPfNo varchar(40),@pInsNo varchar(70)) AS " +
                            " " +
                            "declare @pQualificationId smallint,@pExperienceId smallint,@pDesignationId smallint,@pCountryId smallint, " +
                            "@pReligionId smallint,@pmgStatusId smallint,@pPobId smallint,@pCitizenId smallint,@pCivilStatusId smallint, " +
                            "@pSpecialisationId smallint,@pDeptId smallint,@pRelationId smallint,@pPopId smallint,@pProofId smallint; " +
                            "SET @pQualificationId=0;SET @pExperienceId=0; SET @pDesignationId=0; SET @pCountryId=0; SET @pReligionId=0; " +
                            "SET @pmgStatusId=0;SET @pPobId=0; SET @pCitizenId=0; SET @pCivilStatusId=0; SET @pSpecialisationId=0; " +
                            "SET @pDeptId=0; SET @pPopId=0;SET @pProofId=0;  " +
                            "set @pRelationId=(select relationId from relations where relation=@pRelation)    " +
                            "set @pDesignationId=(SELECT designationId FROM designations WHERE designation=@pDesignation) " +
                            " " +
                            "if @pQualification<>'NA' "+
                            "begin "+
                            "set @pQualificationId=(SELECT qualificationId FROM qualifications WHERE qualification=@pQualification) "+
                            "end "+
                            "if @pExperience<>'NA' "+
                            "begin "+
                            "set @pExperienceId=(SELECT ExperienceId FROM Experiences WHERE Experience=@pExperience)"+
                            "end "+
                            "if @pPob<>'NA' set @pPobId=(SELECT pobId FROM pobs WHERE pob=@pPob) "+
                            "if @pCountry<>'NA' " +
                            " begin "+
                            "set @pCountryId=(SELECT countryId FROM countries WHERE country=@pCountry) "+
                            "end "+
                            "if @pReligion<>'NA' " +
                            "begin "+
                            "set @pReligionId=(SELECT religionId FROM religions WHERE religion=@pReligion) "+
                            "end "+
                            "if @pCitizen<>'NA' " +
                            " begin " +
                            "set @pCitizenId=(SELECT countryId FROM countries WHERE country=@pCitizen) "+
                            "end "+
                            "if @pCivilStatus<>'NA' " +
                            " begin " +
                            "set @pCivilStatusId=(SELECT civilStatusId FROM CivilStatus WHERE cvStatus=@pCivilStatus) "+
                            "end "+
                            "if @pSpecialisation<>'NA' " +
                            "begin " +
                            "set @pSpecialisationId=(SELECT SpecialisationId FROM Specialisations WHERE Specialisation=@pSpecialisation) "+
                            "end "+
                            "if @pDepartment<>'NA' "+
                            "begin "+
                            "set @pDeptId=(SELECT deptId FROM departments WHERE department=@pDepartment) "+
                            "end "+
                            "if @pMgStatus<>'NA' " +
                            " begin " +
                            "set @pMgStatusId=(SELECT mgStatusId FROM  maritalStatus WHERE mgStatus=@pMgStatus) " +
                            "end "+
                            "if @pPop<>'NA' set @pPopId=(SELECT placeId FROM places WHERE place=@pPop) " +
                            "if @pProof<>'NA' set @pProofId=(SELECT proofId FROM idProofs WHERE proof=@pProof) " +
                            "IF @pEmployeeId=0 " +
                            "BEGIN " +
                            "    INSERT INTO employees(employeeNo,joiningDate,employee,qualificationId,experienceId,designationId,gender,dob,lmyUserId, " +
                            "  remarks,parentId,cvfile,countryId,religionId,lastname,mgStatusId,pobId,citizenid,civilStatusId,specialisationId,deptId, " +
                            "  dependents,slNo,middleName,relationId,firmId,payroll,cyUserId,lmyDateId,nof,popId,proofId,proofNo, " +
                            "  esiNo,pfNo,insNo) VALUES(@pEmployeeNo,@pRegDate,@pEmployee, " +
                            "  @pQualificationId,@pExperienceId,@pDesignationId,@pGender,@pDob,@pLmyUserId,@pRemarks,@pParentId,@pCvfile,@pCountryId, " +
                            "  @pReligionId,@pLastName,@pMgStatusId,@pPobId,@pCitizenId,@pCivilStatusId,@pSpecialisationId,@pDeptId,@pDependents, " +
                            "  @pSlNo,@pMiddleName,@pRelationId,@pFirmId,@pPayroll,@pLmyUserId,@pLmyDateId,@pNof,@pPopId,@pProofId, " +
                            "  @pProofNo,@pEsiNo,@pPfNo,@pInsNo) " +
                            "  " +
                            "  set @pEmployeeId=(select max(employeeId) from employees) " +
                            "  insert into employeesVsDutySessions(employeeId,sessionId) values (@pEmployeeId,1) " +
                            "  insert into employeeStatusSub(employeeId,fdate,keyId) values (@pEmployeeId,@pRegDate,@pEmployeeId) " +
                            "END " +
                            "ELSE " +
                            "BEGIN " +
                            "  if @pRmvPhoto='Y' begin delete from employeePhotoSub WHERE employeeId=@pEmployeeId end " +
                            " " +
                            " delete from employeeAddressSub WHERE employeeId=@pEmployeeId and ksa='N'  "+
                            " " +
                            "	UPDATE EMPLOYEES SET employeeNo=@pEmployeeNo,employee=@pEmployee,qualificationId=@pQualificationId,experienceId=@pExperienceId, "+
	                        "	designationId=@pDesignationId,gender=@pGender,dob=@pDob,lmyUserId=@pLmyUserId,remarks=@pRemarks,cvfile=@pCvfile,countryId=@pCountryId, "+
	                        "	religionId=@pReligionId,lastName=@pLastName,mgStatusId=@pMgStatusId,pobId=@pPobId,citizenId=@pCitizenId,civilStatusId=@pCivilStatusId, "+
	                        "	specialisationId=@pSpecialisationId,deptId=@pDeptId,dependents=@pDependents,slNo=@pSlNo,middleName=@pMiddleName,relationId=@pRelationId, "+
	                        "	payroll=@pPayroll,lmyDateId=@pLmyDateId,nof=@pNof,popId=@pPopId,proofId=@pProofId,   proofNo=@pProofNo,esiNo=@pEsiNo,pfNo=@pPfNo,insNo=@pInsNo "+
                            "WHERE employeeId=@pEmployeeId " +
                            "UPDATE employeeStatusSub set fdate=@pRegDate where employeeId=@pEmployeeId and tt='RG' " +
                            "END  "+
                            "if (select count(*) from employees where employee=@pEmployee)>1 " +
                            "set @pEmployeeId=0    "+
                            "SELECT @pEmployeeId ";
                        // The procedure's final SELECT returns 0 instead of the id whenever more
                        // than one employee shares @pEmployee. The insert or update has already
                        // run by then.
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // The default 'NA' selects designation ids 1 through 99. A named
                        // designation sets both bounds to its own id, for example 4 to 4. Only
                        // employees with id above 100, status below 9 and an 'RG' history row are
                        // listed, ordered by department number and then slNo. The optional tables
                        // are left-joined, so an employee with two address rows appears twice.
                        sqlL = "create PROC " + db + "select_employeeDetails_on_designation_Lastname_Seperate(@pDesignation varchar(50)='NA') AS " +
                        "declare @pDsgnId1 smallint,@pDsgnId2 smallint; " +
                        "set @pDsgnId1=1;set @pDsgnId2=99; " +
                        "if @pDesignation <>'NA' " +
                        "begin " +
                        "set @pDsgnId1=(select designationId from designations where designation=@pDesignation);set @pDsgnId2=@pDsgnId1;end " +
                        "SELECT e.slNo,e.employeeId,e.employeeNo,e.employee 'Employee',convert(varchar,e.joiningDate,103) 'joiningDate', " +
                        "designation,statuse,convert(varchar,e.statusDate,103) 'statusDate',qualification,e.gender, " +
                        "convert(varchar,e.dob,103) 'dob',e.remarks,e.cvfile,c1.country,religion,e.lastName,mgStatus,pob,c2.country 'citizen', " +
                        "cvStatus,ss.specialisation,department,e.dependents,location,e.joiningTime,e.middleName,e2.employeeNo 'supervisorNo', " +
                        "e.statusId,experience,e.Salarywef,e.SwefAm,e.payroll,passportNo,convert(varchar,ppExpiry,103) 'ppExpiry',  " +
                        "VisaNo,convert(varchar,VisaExpiry,103) 'VisaExpiry',iqamaNo,convert(varchar,iqExpiry,103) 'iqExpiry',insuranceNo, " +
                        "convert(varchar,insExpiry,103) 'insExpiry',ab.faddress,phone,mobile,email,s.fstate,case when pb.employeeId is null then 'N' " +
                        "else 'Y' end 'photofile', e.nof,p2.place 'pop',ip.proof,e.proofNo,e.esiNo,e.pfNo,e.insNo,convert(varchar,sb2.fdate,103) 'regdate' " +
                        "FROM employees e JOIN designations d ON e.designationId=d.designationId JOIN departments dp ON e.deptId=dp.deptId " +
                        "JOIN empStatus es ON e.statusId=es.statusId  JOIN locationMaster lm ON e.locationId=lm.locationId " +
                        "join employeeStatusSub sb2 on e.employeeId=sb2.employeeId and sb2.tt='RG' " +
                        "LEFT JOIN qualifications q ON e.qualificationId=q.qualificationId " +
                        "LEFT JOIN experiences ex ON e.experienceId=ex.experienceId " +
                        "left JOIN countries c1 ON e.countryId=c1.countryId " +
                        "left JOIN religions r ON e.religionId=r.religionId " +
                        "left JOIN maritalStatus mg ON e.mgStatusId=mg.mgStatusId " +
                        "left JOIN pobs p ON e.pobId=p.pobId " +
                        "left JOIN countries c2 ON e.citizenId=c2.countryId " +
                        "left JOIN civilStatus cs ON e.civilStatusId=cs.civilStatusId " +
                        "left JOIN specialisations ss ON e.specialisationId=ss.specialisationId " +
                        "LEFT JOIN employees e2 ON e.supervisorId=e2.employeeId " +
                        "left join employeeExpirySub sb on e.employeeId=sb.employeeId " +
                        "left join employeeAddressSub ab on e.employeeId=ab.employeeId " +
                        "left join states s on ab.stateId=s.stateId " +
                        "left join places p2 on e.popId=p2.placeId " +
                        "left join idProofs ip on e.proofId=ip.proofId " +
                        "left join employeePhotoSub pb on e.employeeId=pb.employeeId " +
                        "WHERE e.employeeId>100 and e.statusId<9 and e.designationId between @pDsgnId1 and @pDsgnId2 ORDER BY d.dpNo,e.slNo";
                        checkAndRemoveProc("select_employeeDetails_on_designation_Lastname_Seperate", db);
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Creates the DRC purchase table, with closed defaulting to 'N' and jSrcId
                        // defaulting to 0. The menu entry at order 11185 is updated in both
                        // menubarParent and menubar so the two stay alike. drcRateToday is seeded
                        // with '100'.
                        sqlL = "create table drcPurchaseMaster(srcId int identity,accId smallint,fdate smalldatetime,latex float,drc float,rate float,slNo smallint,closed char(1) default 'N',jSrcId int default 0);" +
                            "update menubarParent set formname='Reset Stock Position to Sales/Purchases;ItemsTransactionReport;164;menu' where displayOrder=11185;"+
                            "update menubar set formname='Reset Stock Position to Sales/Purchases;ItemsTransactionReport;164;menu' where displayOrder=11185;"+
                            "INSERT INTO registrytable values('drcRateToday','100');"+
                            "INSERT INTO registrytable values('supplierFull','1');";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Commits the redefinition of add_Edit_Employees together with the new
                        // procedure and table. Before this commit, the ALTER is undone on any
                        // failure.
                        tranHos.Commit();
                    }
                    catch (Exception Exc)
                    {
                        tranHos.Rollback();
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        return rtValue;
                    }
                }
                // Fifth step, gated by careOfCodeOK2. Its menu update and value change run with no
                // transaction begun here.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='careOfCodeOK2'") == "0")
                {
                    // A medicalstore value of "1" points the Sales Returns menu at the
                    // hosExtReturnsSales mode, and any other value points it at
                    // normalReturnsSales. Both tables are updated in each case.
                    if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='medicalstore'") == "1")
                    {
                        sqlL = "update menubarParent set formname='Sales Returns;RetailSales;606;hosExtReturnsSales' where displayOrder=10477;" +
                            "update menubar set formname='Sales Returns;RetailSales;606;hosExtReturnsSales' where displayOrder=10477";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                    }
                    else
                    {
                        sqlL = "update menubarParent set formname='Sales Returns;RetailSales;606;normalReturnsSales' where displayOrder=10477;" +
                            "update menubar set formname='Sales Returns;RetailSales;606;normalReturnsSales' where displayOrder=10477";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                    }

                    // No transaction is begun here, so the catch below has nothing to roll back. A
                    // failure can leave the menu change in place while the flag is still missing.
                    try
                    {
                        // Only careOfCode entries still set to '100' become '102', so running this
                        // again changes nothing more. The flag is inserted in the same batch.
                        sqlL = "update locationsParent set entryvalue='102' where fentry='careOfCode' and entryvalue='100';" +
                            "update locations set entryvalue='102' where fentry='careOfCode' and entryvalue='100';" +
                            "INSERT INTO registrytable values('careOfCodeOK2','1');";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                    }
                    catch (Exception Exc)
                    {
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        return rtValue;
                    }
                }
                // Sixth step, gated by careOfCodeOK3. It replaces NULL discount and MRP values
                // with 0.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='careOfCodeOK3'") == "0")
                {
                    SqlTransaction trancareOfCode3 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trancareOfCode3;
                    try
                    {
                        // Only NULL values change, so rows that already hold a number keep it. The
                        // flag commits together with these updates.
                        sqlL = "update itemsGroup set discountM=0 where discountM is null;" +
                            "update itemsGroup set mrpsale=0 where mrpsale is null;" +
                            "update itemsmaster set discountM=0 where discountM is null;" +
                            "INSERT INTO registrytable values('careOfCodeOK3','1');";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        trancareOfCode3.Commit();
                    }
                    catch (Exception Exc)
                    {
                        trancareOfCode3.Rollback();
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        return rtValue;
                    }
                }
                // Seventh step, gated by labSalaryDwm. It covers attendance, salary-slip and
                // permission setup, and the flag is given the value 'M'.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='labSalaryDwm'") == "0")
                {
                    SqlTransaction trancareOfCode3 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trancareOfCode3;
                    try
                    {
                        // Runs as its own batch, so present2 exists before the later batch sets
                        // it.
                        sqlL = "alter table attendanceSub add present2 float";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Returns one smId of the employee's temporary salary-slip rows before
                        // deleting all of those rows. If the employee has none, the lookup gives
                        // NULL and that is what the procedure returns.
                        sqlL = "create PROC " + db + "delete_salarySlipSubTemp_on_EmployeeId(@pEmployeeId smallint)as "+
                            " declare @pSmId int;set @pSmId =(select top 1 smId from salarySlipSubTemp WHERE employeeId=@pEmployeeId) "+
                            " DELETE FROM salarySlipSubTemp WHERE employeeId=@pEmployeeId "+
                            " select @pSmId";
                        checkAndRemoveProc("delete_salarySlipSubTemp_on_EmployeeId", db);
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Adds permissions 833–841 and 851–853 to permissionssParent, then copies
                        // the same two id ranges into permissionss with select *. The copy depends
                        // on both tables having the same column layout. An id that already exists
                        // in either table can make the batch fail and roll the step back.
                        sqlL = "insert into permissionssParent values(833,'Payment/Receipt Edit','Edit all Payments, Receipts Etc');" +
                            "insert into permissionssParent values(834,'Payment/Receipt Date Change','Select Payment/Receipt Date other than shown in the System');" +
                            "insert into permissionssParent values(835,'Sales Edit after Save','Allow Sales to be Edited after it is Saved [See Sales Edit after Print]');" +
                            "insert into permissionssParent values(836,'Sales Date Change','Select Sales Date other than shown in the System');" +
                            "insert into permissionssParent values(837,'Payment Request Edit after Save','Allow Payment Request to be Edited after it is Saved');" +
                            "insert into permissionssParent values(838,'Payment Request Date Change','Select Payment Request Date other than shown in the System');"+
                            "insert into permissionssParent values(839,'Payment Approval Edit after Save','Allow Payment Approval after it is Saved');" +
                            "insert into permissionssParent values(840,'Payment Approval Date Change','Select Payment Approval Date other than shown in the System');" +
                            "insert into permissionssParent values(841,'Payments without Approval','Allow Payments directly without Prior Approval from Higher Authority');" +
                            "insert into permissionssParent values(851,'Edit Salary Bill after Finalise','Allow Salary Bill to be Editedd after it is Finalised');" +
                            "insert into permissionssParent values(852,'Change Salary Issue Date','Select Payment Salary Issue other than shown in the System');" +
                            "insert into permissionssParent values(853,'Issue Salary without Approval','Allow Issue Salary directly without Prior Approval from Higher Authority');" +
                            "insert into permissionss select * from permissionssParent where permissionId between 833 and 841;" +
                            "insert into permissionss select * from permissionssParent where permissionId between 851 and 853;";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        // Adds a Project Works menu item tied to permission 703 and a location
                        // counter subWorkDueNo starting at 'U100'. It then empties
                        // attendanceMaster and attendanceSub and stores the salary-slip line
                        // settings and the flag.
                        sqlL = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Project Works','Sub Work - Payment Due',10057,'Sub Work - Payment to Sub Contrator[Set Payment Eligibility];WorkAssignmentDirectPay;703;eligibility',0,0,0,703); " +
                        "insert into locationsparent values('subWorkDueNo','U100',1,'Sub Work - Payment Due Ref No',1);"+
                        "update attendanceSub set present2=0;delete from attendanceMaster;delete from attendanceSub;" +
                        "INSERT INTO registrytable values('fixedLinesSalarySlip','5');"+
                        "INSERT INTO registrytable values('lineGapSalarySlip','4');"+
                        "INSERT INTO registrytable values('labSalaryDwm','M');";
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();

                        trancareOfCode3.Commit();
                    }
                    catch (Exception Exc)
                    {
                        trancareOfCode3.Rollback();
                        rtValue = "Q" + Exc.Message.ToString();
                        sqlL = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.AddWithValue("@pErrMsg", Exc.ToString().Replace("'", ""));
                        cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
                        return rtValue;
                    }
                }
                
                // Runs on every call that gets past all the steps, whether or not any step ran. It
                // has no registry check of its own.
                sqlL = "INSERT INTO registrytable values('runconfigdb3','N');";
                cmdT.CommandText = sqlL; cmdT.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only a "Y" is replaced, so a "Q" message from a step's handler is kept.
                if (rtValue == "Y")
                    rtValue = "Q" + ex.Message.ToString();
            }
            // Errors outside the per-step handlers, such as the statements run outside a step's
            // transaction and the insert above, return "Q" and their message; a "Q" value a step
            // has already set is kept.
            return rtValue;
        }

        /// <summary>
        /// Drops the named procedure if INFORMATION_SCHEMA lists a procedure of that name under
        /// schema dbo. It runs on cmdT, so it joins whatever transaction the caller has set, and a
        /// rollback there restores the dropped procedure. It changes cmdT's CommandText, so callers
        /// set their own CommandText afterwards.
        /// </summary>
        private static void checkAndRemoveProc(string procname, string dbo)
        {
            // The existence check always looks under schema dbo. The DROP uses the dbo argument as
            // the name prefix, which is "dbo." or an empty string. The DROP runs through EXEC so
            // that it is only compiled when the procedure exists.
            string sql = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='" + procname + "' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') " +
                      "BEGIN " +
                      "EXEC ('DROP PROCEDURE " + dbo + procname + "') " +
                      "END";
            // Runs with whatever parameters and transaction cmdT currently holds. Any error
            // propagates to the caller's catch for the current step.
            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
        }
    }
}
