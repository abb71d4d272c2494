/*
 * Brings an existing database up to a newer set of tables, procedures and registry settings by
 * running a fixed series of one-off upgrade steps over the shared connection DbModule.con. Each
 * string argument guards one step: an empty string runs it and any other value skips it. Most
 * steps end by inserting a registrytable row named after their argument. Steps run in argument
 * order, most inside their own transaction on the single static command cmdT. The first failing
 * step is rolled back, its exception text is written to configureDatabaseErrMsg and "Q" plus the
 * message is returned, while steps committed before it stay; with no failure the result is "Y".
 */
using System;
using System.Net.Mail;

using System.Linq;

using System.Windows.Forms;

using System.Management;

using System.Data.SqlClient;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Recreated at the start of each call and then reused for every statement of every step,
        /// so its Transaction and Parameters carry over from one step to the next unless a step
        /// resets them.
        /// </summary>
        static SqlCommand cmdT;

        /// <summary>
        /// The arguments are tested in the order they are declared, so that is also the order in
        /// which the steps run. A null argument makes its Equals call throw, and that lands in the
        /// outer catch, which shows a message box. The result is "Y" when every selected step
        /// succeeds. Otherwise it is "Q" followed by the exception message, or a bare "Q" when the
        /// showDutyInSalarySlip step fails.
        /// </summary>
        public static string configureDatabase37(string todaysClCashBalance, string rpByCashAccId, string labNetTotalCap, string detailedPayroll, string showDutyInSalarySlip
            , string onlineCutOK, string employeeOnEmpNoOK, string salePurSubPrLc, string showBatchOnly, string xtraProdNoCap, string xtraProdNoShort
            , string updateRate1FromRate2, string opFinPositionOK, string supCreditDaysOK, string tempSrcIdsOK
            , string patientsFromLab2, string mqisPrintColums)
        {
            // Stays "Y" unless a step fails; every failure path overwrites it before returning.
            string res = "Y";
            string qry = "";
            // In online mode the procedures below are created under the dbo schema, for example
            // dbo.get_chemical_names. Otherwise their names carry no schema prefix.
            string dbo = DbModule.online ? "dbo." : "";

            try
            {
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;
                // CommandTimeout is in seconds, so 18000 allows each statement up to five hours,
                // which leaves room for the table-wide updates below.
                cmdT.CommandTimeout = 18000;

                // One variable is reused for every step. Each step that needs a transaction begins
                // a new one and attaches it to cmdT before running its statements.
                SqlTransaction objTran;
                if (todaysClCashBalance.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // Both inserts go in one batch under one transaction, so either both
                        // registry rows are added or neither is.
                        qry = "INSERT INTO registrytable values('todaysClCashBalance','0.00');INSERT INTO registrytable values('cLCashBalanceDate','01-05-2018')";

                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        // Rollback comes first, so the error row written next is not undone
                        // together with the failed step.
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        // Parameters is cleared first because cmdT is shared. The full exception
                        // text, stack trace included, is stored with single quotes removed, while
                        // the caller only gets Message.
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // Returning here skips every later step in this call.
                        return res;
                    }
                }

                if (rpByCashAccId.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = objTran;
                    try
                    {
                        // SQL Server fills a default only into rows inserted later unless WITH
                        // VALUES is given, so rows already in SOURCES get NULL for cb here. The
                        // update in the next batch then sets them to 'N'.
                        qry = "alter table SOURCES add cb char(1) default 'N'";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // This runs as a second batch because SQL Server compiles a whole batch
                        // before running it, and a batch that references cb in the same text as
                        // the ALTER that adds it fails with an invalid column name.
                        qry = "update SOURCES set cb='N';INSERT INTO registrytable values('rpByCashAccId','1');INSERT INTO registrytable values('rpByBankAccId','1');INSERT INTO registrytable values('todaysClBankBalance','0.00');INSERT INTO registrytable values('todaysOpBankBalance','0.00');INSERT INTO registrytable values('showCdInRpBulkEntry','1');INSERT INTO registrytable values('showBcInRpBulkEntry','1');INSERT INTO registrytable values('seperateRateInGroupTest','1');INSERT INTO registrytable values('detailedBillPrint','1');INSERT INTO registrytable values('labNormalValueEditable','1');INSERT INTO registrytable values('labPrintPaidBalance','0');";

                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        // Same failure handling as the first step: roll back, return "Q" plus the
                        // message, and store the full exception text.
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (labNetTotalCap.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // Adds two registry defaults together in one transaction.
                        qry = "INSERT INTO registrytable values('labNetTotalCap','Net Total');INSERT INTO registrytable values('seperateRateInBillPrint','0')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (detailedPayroll.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // The new column goes in a batch of its own, for the same compile-time
                        // reason as the cb column above.
                        qry = "alter table salarySlipMaster add wcompanyId smallint;";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // CREATE PROC must start its batch, so the procedure text is sent alone.
                        // @pDc chooses the decimals of the money columns: 2 gives DECIMAL(12,2)
                        // and any other value DECIMAL(12,3), so a grossBill of 1234.5678 prints as
                        // 1234.57 or 1234.568. Total Deductions is grossBill minus netbill. An
                        // ftype of L or S maps to a fixed label, D maps to the designation found
                        // through fId, and any other ftype gives NULL. Style 103 dates come out as
                        // dd/mm/yyyy.
                        qry = "create proc " + dbo + "select_salarySlipMaster_on_entryNo(@pEntryNo varchar(25),@pDc tinyint=2)" +
                            "as select 0 'S#',srcId,entryNo 'Ref No',convert(varchar,fdate,103) 'Date', convert(varchar,sm.paidUpto,103) 'Paid Upto'," +
                            "case when dwm='W' then 'Weekly' when dwm='M' then 'Monthly' end 'Paid In', sm.employeeId,employeeNo,employee,sm.remarks,st.fstatus 'Status'," +
                            "convert(varchar,sm.statusdate,103) 'Dated', case when @pDc=2 then convert(varchar,CAST(sm.grossBill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.grossBill AS DECIMAL(12,3))) end 'Gross Bill'," +
                             "case when @pDc=2 then convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,3))) end 'Total Deductions'," +
                            "case when @pDc=2 then convert(varchar,CAST(sm.netbill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.netbill AS DECIMAL(12,3))) end 'Net Bill',u.usar 'Created',u2.usar 'Modified'," +
                            "sm.lmydateId,monthYear 'Salary For',sm.ftype,sm.dwm,sm.staff," +
                            "case when sm.ftype='L' then '[Labourer]'" +
                            "when sm.ftype='S' then '[Staff]'" +
                            "when sm.ftype='D' then d.designation end 'Cadre/Designation',wc.company" +
                            " from  salarySlipMaster sm" +
                            " join employees e on sm.employeeId=e.employeeId" +
                            " join prstatus st on sm.statusId=st.statusId " +
                            " join users u on sm.cyUserId=u.userId" +
                            " join users u2 on sm.lmyUserId=u2.userId" +
                            " join wocompanies wc on sm.wcompanyId=wc.wcompanyId" +
                            " left join designations d on sm.fId=d.designationId " +
                            " where sm.entryNo=@pEntryNo";
                        checkAndRemoveProc("select_salarySlipMaster_on_entryNo", dbo);
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // Slips that existed before the ALTER hold NULL in wcompanyId. The
                        // procedure inner-joins wocompanies on that column, so without this update
                        // those slips would never be returned. Setting them to 1 lets them join to
                        // wocompanies row 1.
                        qry = "update salarySlipMaster set wcompanyId=1;INSERT INTO registrytable values('detailedPayroll','1')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                // This step has no transaction of its own. A failure returns a bare "Q", with no
                // message and no error row.
                if (showDutyInSalarySlip.Equals(""))
                {
                    try
                    {
                        qry = "INSERT INTO registrytable values('showDutyInSalarySlip','1');";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
                    }
                    catch(Exception)
                    {
                        res = "Q";
                        return res;
                    }
                }
                if (onlineCutOK.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // Journal rows with creditAccId 9 and debitAccId 0 get debitAccId 1. All
                        // three statements commit or roll back together.
                        qry = "update journal set debitAccId=1 where debitAccId=0 and creditAccId=9;" +
                            "update registrytable set fentry='interestReceivedAccId' where fentry='interestReceivedAccId';" +
                            "INSERT INTO registrytable values('onlineCutOK','1')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (employeeOnEmpNoOK.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = objTran;
                    try
                    {
                        // Unlike the CREATEs elsewhere, ALTER PROC needs the procedure to exist
                        // already; if it does not, the step fails and is rolled back. Designation,
                        // department, status, location and the registration row (employeeStatusSub
                        // with tt 'RG') are inner joins, so an employee missing any of them is not
                        // returned. The other lookups are left joins and give NULL when nothing
                        // matches. Only employees with an employeeId above 100 are returned.
                        // photofile is 'Y' when an employeePhotoSub row exists.
                        qry = "alter PROC " + dbo + "select_employeeDetails_on_employeeNo_Lastname_Seperate(@pEmployeeNo VARCHAR(30))  " +
                            "AS SELECT e.slNo,e.employeeId,e.employeeNo,e.employee 'Employee',convert(varchar,e.joiningDate,103) 'joiningDate',  " +
                            "designation,statuse,convert(varchar,e.statusDate,103) 'statusDate',qualification,e.gender,  " +
                            "convert(varchar,e.dob,103) 'dob',e.remarks,e.cvfile,c1.country,religion,e.lastName,mgStatus,pob,c2.country 'citizen',  " +
                            "cvStatus,ss.specialisation,department,e.dependents,location,e.joiningTime,e.middleName,e2.employeeNo 'supervisorNo',  " +
                            "e.statusId,experience,e.Salarywef,e.SwefAm,e.payroll,passportNo,convert(varchar,ppExpiry,103) 'ppExpiry',  " +
                            "VisaNo,convert(varchar,VisaExpiry,103) 'VisaExpiry',iqamaNo,convert(varchar,iqExpiry,103) 'iqExpiry',insuranceNo,  " +
                            "convert(varchar,insExpiry,103) 'insExpiry',ab.faddress,phone,mobile," +
                            "email,s.fstate,case when pb.employeeId is null then 'N' else 'Y' end 'photofile'," +
                            "e.nof,p2.place 'pop',ip.proof,e.proofNo,e.esiNo,e.pfNo,e.insNo,convert(varchar,sb2.fdate,103) 'regdate' FROM employees e JOIN designations d ON e.designationId=d.designationId  " +
                            "JOIN departments dp ON e.deptId=dp.deptId JOIN empStatus es ON e.statusId=es.statusId  " +
                            "JOIN locationMaster lm ON e.locationId=lm.locationId " +
                            "join employeeStatusSub sb2 on e.employeeId=sb2.employeeId and sb2.tt='RG' "+
                            "LEFT JOIN qualifications q ON e.qualificationId=q.qualificationId  " +
                            "LEFT JOIN experiences ex ON e.experienceId=ex.experienceId " +
                            "left JOIN countries c1 ON e.countryId=c1.countryId " +
                            "left JOIN religions r ON e.religionId=r.religionId " +
                            "left JOIN maritalStatus mg ON e.mgStatusId=mg.mgStatusId " +
                            "left JOIN pobs p ON e.pobId=p.pobId " +
                            "left JOIN countries c2 ON e.citizenId=c2.countryId " +
                            "left JOIN civilStatus cs ON e.civilStatusId=cs.civilStatusId " +
                            "left JOIN specialisations ss ON e.specialisationId=ss.specialisationId " +
                            "LEFT JOIN employees e2 ON e.supervisorId=e2.employeeId  " +

                            "left join employeeExpirySub sb on e.employeeId=sb.employeeId " +
                            "left join employeeAddressSub ab on e.employeeId=ab.employeeId " +
                            "left join states s on ab.stateId=s.stateId " +
                            "left join places p2 on e.popId=p2.placeId " +
                            "left join idProofs ip on e.proofId=ip.proofId " +
                            "left join employeePhotoSub pb on e.employeeId=pb.employeeId" +

                            " WHERE e.employeeId>100 and e.employeeNo=@pEmployeeNo";

                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // The marker row is added in the same transaction as the ALTER, so it
                        // exists only when the procedure change took effect.
                        qry = "INSERT INTO registrytable values('employeeOnEmpNoOK','1')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }

                if (salePurSubPrLc.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // The two columns are added in their own batch so that the updates which
                        // fill them can compile.
                        qry = "alter table purchaseSub add prLc float;alter table salesSub add prLc float";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // Each sub row takes prLc from the itemsmaster row with the same igId and
                        // itemId, and rows with no match keep NULL. The two account renames find
                        // their accId through registrytable keys. A missing key makes the subquery
                        // NULL, and then nothing is renamed.
                        qry = "update sb set prLc=im.prLc from purchaseSub sb join itemsmaster im on sb.igId=im.igId and sb.itemId=im.itemId;" +
                            "update sb set prLc=im.prLc from salesSub sb join itemsmaster im on sb.igId=im.igId and sb.itemId=im.itemId;" +
                            "update accounts set account='COOLIE/TRANSPORTING EXP [LOCAL]',formalname='Coolie/Transport Local Exp' " +
                            "where accId= (select entryvalue from registryTable WHERE fentry ='loadUnloadPaidId');" +
                            "update accounts set account='COOLIE/TRANSPORTING EXP [SUP]',formalname='Coolie/Transport Sup Exp' " +
                            "where accId= (select entryvalue from registryTable WHERE fentry ='freightPaidAcId');" +
                            "INSERT INTO registrytable values('salePurSubPrLc','1');";

                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }

                if(showBatchOnly.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = objTran;
                    try
                    {
                        // Returns the non-empty submenuA entries of one main menu, sorted by
                        // displayOrder. Like the other ALTER, it needs the procedure to exist
                        // already.
                        qry = "ALTER PROC " + dbo + "show_submenu_on_mainMenu(@pMainMenu varchar(40)) " +
                            "as select submenuA from menubar where mainMenu=@pMainMenu and submenuA<>'' order by displayOrder";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // @pType picks which table @pEntry is looked up in: E means employees by
                        // number, T departments, V divisions and D designations. Any other type
                        // leaves fId as 0. With @pSrcId 0 a new slip is inserted, with creator and
                        // modifier both set to @pLmyUserId, and its id is the identity value made
                        // by that insert. Otherwise the slip is updated and its sub rows are
                        // deleted. In both cases the sub rows are then copied from the temp-table
                        // rows of @pLmyUserId, and those temp rows are left in place.
                        qry = "CREATE proc " + dbo + "add_edit_salarySlipMaster(@pSrcId int, @pEntryNo varchar(25),@pdate smalldatetime," +
                            "@pGrossBill float , @pNetBill float,@pPaidupto smalldatetime,@pLocationid smallint,@pEmployeeNo varchar(25)," +
                            "@pRemarks varchar(400), @pStatusId smallint=0,@pLmyUserId smallint,@pLmyDateId int,@pMonthYear varchar(25),@pEntry varchar(50)," +
                            "@pType char(2),@pBillType char(1), @pDwm char(1),@pStaff char(1),@pFirmId smallint,@pWoCyId tinyint)" +
                            "as declare @pEmployeeId smallint,@pId smallint;" +
                            "set @pEmployeeId =0;set @pId =0; set @pEmployeeId=(select employeeId from Employees where employeeNo=@pEmployeeNo)" +

                            "if @pType='E' " +
                            "begin " +
                            "set @pId=(select employeeId from Employees where EmployeeNo=@pEntry) " +
                            "end " +
                            "else if @pType='T' " +
                            "begin" +
                            " set @pId=(select deptId from departments where department=@pEntry) " +
                            "end " +
                            "else if @pType='V' " +
                            "begin " +
                            "set @pId=(select divisionId from divisions where division=@pEntry) " +
                            "end " +
                            "else if @pType='D' " +
                            "begin " +
                            "set @pId=(select designationId from designations where designation=@pEntry) " +
                            "end " +

                            "IF @pSrcId=0 " +
                            "BEGIN " +

                            " INSERT INTO salarySlipMaster(entryNo,fdate,grossBill,netBill,paidupto,locationid,employeeId,remarks,statusId,cyUserId," +

                            " lmyUserId,LmyDateId,monthYear,fId,ftype,billType,dwm,staff,firmId,wcompanyId)" +

                            " values (@pEntryNo,@pdate,@pGrossBill,@pNetBill,@pPaidupto,@pLocationid," +

                            " @pEmployeeId,@pRemarks,@pStatusId,@pLmyUserId,@pLmyUserId,@pLmyDateId,@pMonthYear,@pId,@pType,@pBillType,@pDwm,@pStaff,@pFirmId,@pWoCyId)" +

                            " set @pSrcId=SCOPE_IDENTITY()" +
                            "END " +
                            "ELSE " +
                            "BEGIN" +
                            "  update salarySlipMaster set fdate=@pdate,grossBill=@pGrossBill,netBill=@pNetBill,paidupto=@pPaidupto,employeeId=@pEmployeeId," +
                            " remarks=@pRemarks,LmyUserId=@pLmyUserId,LmyDateId=@pLmyDateId,monthYear=@pMonthYear where srcId=@pSrcId" +
                            "  delete from salarySlipSub where srcId=@pSrcId;delete from salarySlipSub2 where srcId=@pSrcId" +
                            " END"+
                            " insert into salarySlipSub(srcId,employeeId,wef,smId,duty,overtime)" +
                            " select @pSrcId,employeeId,wef,smId,duty,overtime from salarySlipSubTemp where usarId=@pLmyUserid;"+

                            " insert into salarySlipSub2(srcId,employeeId,shId,amount)"+
                            " select @pSrcId,employeeId,shId,amount from salarySlipSub2Temp where usarId=@pLmyUserid;"+

                            " UPDATE employees set paidupto=@pPaidupto where employeeId"+
                            " in(select employeeId from salarySlipSubTemp where usarId=@pLmyUserid);";

                        // The update branch changes only the date, amounts, paid-up-to date,
                        // employee, remarks, modifier and month. The entry number, location, fId,
                        // type, bill type, dwm, staff, firm and company keep the values from the
                        // insert. A name that matches no row makes the looked-up id NULL rather
                        // than 0. After the sub rows are copied, the paidupto of every employee in
                        // the user's temp rows is set to @pPaidupto.
                        checkAndRemoveProc("add_edit_salarySlipMaster", dbo);
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // When the hospital registry value is 0, the stock rows of location 2 are
                        // removed. A missing hospital row makes the comparison NULL, so the stock
                        // is kept. The CASHNAMES delete must come before the salesmaster update.
                        // For example, a sale with srcId 50 and accId 0 whose only CASHNAMES row
                        // was named CASH is no longer listed after the delete, so its accId
                        // becomes 1.
                        qry = "if(select entryvalue from registrytable where fentry='hospital')=0 " +
                            "begin " +
                            "delete from itemsBatchStock where locationId=2;" +
                            "delete from itemsStock where locationId=2; " +
                            "end " +

                            "delete FROM CASHNAMES where fname='CASH';" +
                            "update salesmaster set accId=1 " +
                            "where srcId not in(SELECT srcId FROM CASHNAMES) and accId=0;" +

                            "delete from menubar where displayOrder in(11176,11180);" +

                            "INSERT INTO registrytable values('showBatchOnly','0');" +
                            "INSERT INTO registrytable values('batchCaption','Batch No');" +
                            "INSERT INTO registrytable values('setLessFromMRP','0');" +
                            "INSERT INTO registrytable values('setLessFromMWP','0');" +
                            "update similarAccounts set balancetype=2 where accId=27;" +
                            "INSERT INTO registrytable values('empReportXLColums','0:2:3:4:11:12:14:17:34:35');" +
                            "update registrytable set entryvalue='Co Exp' where fentry='coExperienceLabel';" +
                            "update registrytable set entryvalue='Gm' where fentry='sizeCaption';"+
                            "";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }

                if(xtraProdNoCap.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = objTran;
                    try
                    {
                        // The first three statements repeat those of the showBatchOnly step, so a
                        // database where that step was already marked done still gets them when
                        // this step runs. The menu form name is set to the same value in both
                        // menubarparent and menubar for displayOrder 12610.
                        qry = "update similarAccounts set balancetype=2 where accId=27; " +
                            "delete FROM CASHNAMES where fname='CASH'; " +
                            "update salesmaster set accId=1 " +
                            "where srcId not in (SELECT srcId FROM CASHNAMES) and accId=0; " +
                            "update menubarparent set formname='Add/Edit Accounts;AccountsManagement;166;inventory' where displayOrder=12610;" +
                            "update menubar set formname='Add/Edit Accounts;AccountsManagement;166;inventory' where displayOrder=12610;" +
                            "INSERT INTO registrytable values('xtraProdNoCap','Tyre#');" +
                            "INSERT INTO registrytable values('xtraProdNoShort','Tyre#')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (updateRate1FromRate2.Equals(""))
                {
                    try
                    {
                        // Like the showDutyInSalarySlip step, this runs without a transaction of
                        // its own, but here a failure is logged and its message is returned.
                        qry = "INSERT INTO registrytable values('updateRate1FromRate2','0');INSERT INTO registrytable values('updateRate3FromRate4','0')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
                    }
                    catch (Exception Ex)
                    {
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (opFinPositionOK.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = objTran;
                    try
                    {
                        // Opening-balance rows are journal rows whose other side is account 0.
                        // Both directions are deleted: credit side 0 matched on the debit account,
                        // and debit side 0 matched on the credit account. The account must sit
                        // under the given main head and sub head and belong to the category, and
                        // the row's srcId must exist in sources. @pSubHead 'NA' leaves @pSubHeadId
                        // at 0, so only accounts whose subHeadId is 0 match. A name that finds no
                        // row makes its id NULL, and then nothing is deleted.
                        qry = "CREATE PROC " + dbo + "delete_openingBalance_of_accounts_under_mainHead_subhead" +
                            "(@pCategory varchar(50),@pDate smalldatetime, @pMainHead varchar(50),@pSubHead varchar(50))" +
                            "as Declare @pCatId smallint,@pMainHeadId smallint,@pSubHeadId smallint;" +
                            "set @pSubHeadId=0;" +
                            "set @pCatId=(select catId from accountcategories where fcategory=@pCategory)" +
                            "set @pMainHeadId=(select headId from heads where head=@pMainHead and headType='M')" +

                            "if @pSubHead<>'NA' " +
                            "begin" +
                            " set @pSubHeadId=(select headId from heads where head=@pSubHead and headType='U') " +
                            "end " +

                            "delete j from journAl j join accounts a on j.debitAccId=a.accId " +
                            "       where  j.creditAccId=0 and a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId  and " +
                            "      " +
                            "      a.accId in(select accId from accountVsCategory where catId=@pCatId) " +
                            "     " +
                            "      and j.srcId in(select srcId from sources) " +

                            "delete j from journAl j join accounts a on j.creditAccId=a.accId  " +
                            "    where  j.debitAccId=0 and a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId  and " +
                            "      " +
                            "      a.accId in(select accId from accountVsCategory where catId=@pCatId) " +
                            "      " +
                            "      and j.srcId in(select srcId from sources)"+
                            "";
                        checkAndRemoveProc("delete_openingBalance_of_accounts_under_mainHead_subhead", dbo);
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // dpNo is the numeric tail of entryNo, starting at its first digit. For
                        // INV0042, patindex finds the first digit at 4 and right takes 7 - 3 = 4
                        // characters, giving 0042, which converts to 42. An entryNo with no digit,
                        // or with letters after the digits such as A12B, fails the conversion, and
                        // the whole step rolls back.
                        qry = "update salesMaster set dpNo=convert(int,right(entryNo,len(entryNo)-(patindex('%[0-9]%',entryNo)-1)));" +
                        "INSERT INTO registrytable values('opFinPositionOK','1');"+
                            "";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        // SqlTransaction.Connection is null once the transaction has been
                        // completed, so Rollback is called only while it is still open.
                        if (objTran.Connection != null) objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (supCreditDaysOK.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        qry = "alter table purchasemaster add creditDays smallint";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // Each statement marks sources of type R, C or S as P or R according to
                        // the accounts in their journal rows. Because the statements run in
                        // sequence, the last one that matches wins. For example, a source that
                        // debits an expense head and also credits a bank sub head is first set to
                        // P and then set to R.
                        qry = "update s set s.cb='P' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from accounts where mainHeadid in" +
                            "(select headId from heads where head in('DIRECT EXPENSES','EXPENSES','FACTORY EXPENSES','INDIRECT EXPENSES','MFG EXPENSES') and headtype='M')) and s.tt in('R','C','S');" +

                            " update s set s.cb='P' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from accounts where subHeadid in" +
                            "(select headId from heads where head in('BANK WITH OVERDRAFT','CASH AT BANK') and headtype='U')) and s.tt in('R','C','S');" +

                            " update s set s.cb='R' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.creditAccId in(select accId from accounts where subHeadid in" +
                            "(select headId from heads where head in('BANK WITH OVERDRAFT','CASH AT BANK') and headtype='U')) and s.tt in('R','C','S');" +

                            "update s set s.cb='P' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from customers where csb in('T','S')) and s.tt in('R','C','S');" +

                            " update s set s.cb='R' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from customers where csb='C') and s.tt in('R','C','S');" +

                            " update s set s.cb='R' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.creditAccId in(select accId from accounts where subHeadid in" +
                            "(select headId from heads where head in('INDIRECT INCOMES','INCOMES','MFG INCOMES') and headtype='U')) and s.tt in('R','C','S');" +

                            " update s set s.cb='P' from sources s " +
                            "join journal j on s.srcId=j.srcId where j.debitAccId in(select accId from accounts where subHeadid in" +
                            "(select headId from heads where head in('FIXED ASSETS') and headtype='U')) and s.tt in('R','C','S');";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // creditDays is filled with 0 in this later batch, after the batch that
                        // added the column has run.
                        qry = "INSERT INTO registrytable values('vatReportSvcAlso','0');" +
                            "INSERT INTO registrytable values('runningCashBalanceMethod','1');" +
                            "update purchasemaster set creditDays=0;" +
                            "INSERT INTO registrytable values('supCreditDaysOK','1');";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (tempSrcIdsOK.Equals(""))
                {
                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // Unlike CREATE PROC, CREATE TABLE may share a batch with other
                        // statements, so all six statements run in one batch and one transaction.
                        // If tempSrcIds already exists, the CREATE fails and the whole step rolls
                        // back.
                        qry = "CREATE TABLE tempSrcIds(srcId int);" +
                            "insert into headsVsMainSub values(12,2);" +
                            "update heads set slno=4000 where headid=99 and headtype='M';" +
                            "update j set j.creditAccId=1 from journal j join sources s on j.srcid=s.srcid where j.debitAccId=71 and j.creditAccId=0 and s.entryNo like 'Bill#:%';" +
                            "update salaryslipmaster set wcompanyid=1 where wcompanyid=0;" +
                            "INSERT INTO registrytable values('tempSrcIdsOK','1');";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if(patientsFromLab2.Equals(""))
                {
                    // This check and the column changes below run outside the step's try block and
                    // transaction. They stay even if the later registry insert fails, and an error
                    // here goes to the outer catch, which shows a message box and logs no error
                    // row.
                    if (!DbModule2.fieldExists("patients", "drId"))
                    {
                        // Adding the columns and filling them with 0 need two batches, for the
                        // same compile-time reason as the earlier ALTERs.
                        qry = "ALTER TABLE patients ADD drId int,coverage float";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        qry = "update patients set drId=0,coverage=0";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
                    }

                        // The transaction covers only the marker row.
                        objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        qry = "INSERT INTO registryTable VALUES ('patientsfromLab2','1')";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
                if (mqisPrintColums.Equals(""))
                {
                    // The count comes back as text and is compared with "2". Only then are the
                    // permission 601 rows of that name removed, outside any transaction begun in
                    // this step.
                    if (DbModule.getSingleFieldT("permissionssParent", "COUNT(*) 'entries'", "permission='SALES EDIT AFTER PRINT'") == "2")
                    {
                        qry = "DELETE FROM permissionssParent where permission='SALES EDIT AFTER PRINT' and permissionid=601;" +
                            "DELETE FROM permissionss where permission='SALES EDIT AFTER PRINT' and permissionid=601;";
                        cmdT.CommandText =qry;cmdT.ExecuteNonQuery();
                    }

                    objTran = DbModule.con.BeginTransaction(); cmdT.Transaction = objTran;
                    try
                    {
                        // The category is used as a prefix, so AB matches item groups such as ABC.
                        // Because the join is a left join, groups with no chemicalnames row are
                        // still listed, with NULL chemical details.
                        qry = "CREATE PROC " + dbo + "get_chemical_names(@pCategory varchar(20))" +
                            "as select  0 'S#',ig.igId,ig.itemGroup,chemical,fcontent,remarks from itemsGroup ig left join chemicalnames c on ig.igId=c.igId " +
                            "where ig.itemGroup like @pCategory+'%' order by ig.itemGroup";
                        checkAndRemoveProc("get_chemical_names", dbo);
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // The table is rebuilt with a primary key on permissionId and a unique
                        // permission name, leaving out permission 165. The copy relies on select *
                        // returning the same three columns in order. Duplicate names or ids make
                        // the copy into permissionss2 fail, and then the whole step rolls back
                        // with the old table intact.
                        qry = "CREATE TABLE permissionss2(permissionId smallint primary key,permission varchar(50) unique,remarks varchar(200));" +
                            "insert into permissionss2 select * from permissionss where permissionId<>165;" +
                            "drop TABLE permissionss;" +
                            "CREATE TABLE permissionss(permissionId smallint primary key,permission varchar(50) unique,remarks varchar(200));" +
                            "insert into permissionss select * from permissionss2;";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        // permissionss2 is dropped only here, after the rebuilt permissionss has
                        // been filled. If permission 855 already exists in either table, the
                        // primary key rejects the insert and the table rebuild is rolled back
                        // along with everything else in this step.
                        qry = "update MENUBARPARENT set formname='Employee Duty Register;DutyRegisterBulk;24;menu' where " +
                            " displayOrder=11530;"+
                            "drop TABLE permissionss2;"+
                            "update commodities set discount=0 where discount is null;"+
                            "update commodities set discountm=0 where discountm is null;"+

                            "update menubarparent set submenua='Bill Design 3' where displayOrder=30575;"+
                            "update menubar set submenua='Bill Design 3' where displayOrder=30580;"+

                            "insert into permissionssParent values(855,'SALES/PURCHASE BULK REMOVAL','Remove Sales/Purchases Etc in Bulk [Create Seperate user with this Permission]');"+
                            "insert into permissionss values(855,'SALES/PURCHASE BULK REMOVAL','Remove Sales/Purchases Etc in Bulk [Create Seperate user with this Permission]');"+

                            "INSERT INTO registrytable values('defaultCategoryLetter','');"+
                            "INSERT INTO registrytable values('hsnRackTabShowProducts','0')"+
                            "INSERT INTO registrytable values('mqisPrintColums','1;0;0;1;1;0;1;1;0')"+
                            "";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        objTran.Commit();
                    }
                    catch (Exception Ex)
                    {
                        objTran.Rollback();
                        res = "Q" + Ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pErrMsg", Ex.ToString().Replace("'", ""));
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

                        return res;
                    }
                }
            }
            catch(Exception Ex)
            {
                // This catches errors raised outside the per-step try blocks, such as the column
                // changes for patients, the permission cleanup, or a failing error-row insert. It
                // shows the message instead of logging it.
                res = "Q" + Ex.Message.ToString();
                MessageBox.Show(Ex.Message.ToString());
            }

            // Reaches here with "Y" when every selected step succeeded or none was selected.
            return res;
        }
    }
}
