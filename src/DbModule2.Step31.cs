/*
 * Upgrades the SQL Server database behind DbModule.con in stages, each guarded by a marker row in
 * registryTable: the stage runs only when a zero count comes back for its fentry, and it inserts
 * that marker as its last statement. All SQL goes through the shared cmdT command, which gets a
 * new SqlCommand at the start; after that only its CommandText and Transaction are swapped. Each
 * marker-guarded stage runs its main work in one SqlTransaction, so the marker commits together
 * with the procedures, tables and data changes it guards. A failure rolls that work back, logs the
 * exception text to configureDatabaseErrMsg and returns "Q" plus the message without reaching
 * later stages. With the marker absent, the same stage is tried again on the next call; when every
 * stage has passed or was already marked, the result is "Y".
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Management;
using System.Net.Mail;

namespace Welsaren
{
    //..********************* Database config **
    public static partial class DbModule2
    {
        /// <summary>
        /// Returns "Y" when no stage failed, or "Q" followed by the exception message from the
        /// first stage that failed. Stages run strictly in the order written, and an early return
        /// on failure means a later stage never runs before an earlier one has committed.
        /// </summary>
        public static string configureDatabase31()
        {
            // Only the catch blocks change retStr, and each of them returns at once, so the value
            // that reaches the final return is always "Y".
            string retStr = "Y";
            // The "dbo." prefix is added only when DbModule.online is true, and only to the
            // procedures built with schemaName; the plain CREATE and ALTER statements below use
            // the bare name either way.
            string str = "", schemaName = (DbModule.online)? "dbo.":"";

            // cmdT is a field of the partial class, replaced here by a fresh command; every
            // statement below reuses this one object, setting CommandText before each
            // ExecuteNonQuery.
            cmdT = new SqlCommand();
            try
            {
                // The connection is set before anything else in the try, so the command can run
                // the later statements that sit outside this try.
                cmdT.Connection = DbModule.con;
                // getSingleFieldT returns the value as a string, so a marker test is a string
                // compare of the COUNT(*) result with "0"; any other count means the row is
                // already there.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showExtraLicNo'") == "0")
                {
                    // The insert gives no column list, so it relies on registrytable having
                    // exactly the two columns fentry and entryvalue in that order, as the lookups
                    // here use them.
                    str = "INSERT INTO registrytable values('showExtraLicNo','0')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
            // One transaction variable is declared here and reused by every guarded stage; each
            // stage begins a new transaction on the shared connection and assigns it again.
            SqlTransaction transactionT;
            // First stage: its marker PrCheckingSubPKremoved is inserted as the last statement of
            // the same transaction, so it is stored only when everything before it has succeeded.
            if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='PrCheckingSubPKremoved'") == "0")
            {
                // In ADO.NET, once a local transaction is pending on a connection, a command on
                // that connection must carry that transaction in its Transaction property or
                // ExecuteNonQuery throws; that is why the transaction is assigned to cmdT straight
                // away.
                transactionT = DbModule.con.BeginTransaction();
                cmdT.Transaction = transactionT;
                try
                {
                    // The procedure branches on @pPrTypeId. For 1 (customers), Due is the absolute
                    // difference of journal debits and credits before @pDate, with a null sum
                    // counting as 0: debits 500 and credits 800 give Due 300, and yn is 'Y'
                    // because debits are lower. For 2 (employees), the column named lastPaidOn
                    // holds days worked: 'P' rows count 1 and 'M' or 'N' rows count half, so 20
                    // and 3 give 21.5. Due is that figure times a day rate, where frequency 4
                    // amounts are divided by 30, frequency 3 amounts by 7, and payment heads are
                    // reduced by deduction heads.
                    str = "create PROC "+schemaName+"get_paymentRequest_approval_list(@pStatusId smallint,@pDate smalldatetime,@pPrTypeId smallint=1,"+
                         "@pFirmId smallint=1, @pCsb1 char(1)='L',@pCsb2 char(1)='S',@pCsb3 char(1)='T',@pCsb4 char(1)='D',"+
                         "@pFrom smalldatetime,@pTo smalldatetime,@pType char(1)='') as "+
                        "if @pPrTypeId=1 "+
                        "	select pm.srcId,sb.accId,c.custNo+','+c.customer 'customer', "+
                        "	case when j3.lastPaidOn is null then '' else convert(varchar,j3.lastPaidOn,3) end 'lastPaidOn', "+
                        "	ABS(case when j.debitAmount is null then 0 else j.debitAmount end - "+
                          "case when j2.creditAmount is null then 0 else j2.creditAmount end) 'Due', "+
                        "   sb.amount 'payment',case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'yn',sb.slNo,st.fstatus " +
                        "	from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId " +
                        "	join PRStatus st on sb.statusId=st.statusId join customers c on sb.accId=c.accId "+
                        "	LEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId " +
                        "		 where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "+
                        "	LEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId " +
                        "		 where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId "+
                        "	LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId " +
                        " "+
                        "		 where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId "+
                        "	WHERE pm.prTypeId=1 and c.csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4) and sb.statusId<@pStatusId and pm.firmId=@pFirmId" +
                        " "+
                        "else if @pPrTypeId=2  "+
                        " select pm.srcId,sb.accId,employeeNo+';'+employee+';'+designation 'customer',"+
                        "convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', "+
                        "(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due', "+
                        "sb.amount 'Payment','Y' 'yn',sb.slNo,st.fstatus " +
                        "		from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId " +
                        "Join PRStatus st on sb.statusId=st.statusId join employees e on sb.accId=e.employeeId "+
                        "join designations d on e.designationId=d.designationId" +
                        "	 left join "+
                        "		 (select sb.employeeId,count(*) 'ful'"+
                        "		 from attendanceSub sb join attendanceMaster am on sb.amId=am.amId "+
                        "		 where present='P' and " +
                        "		 am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "+
                        "	left join "+
                        "		 (select sb.employeeId,count(*) 'haf'"+
                        "		 from attendanceSub sb join attendanceMaster am on sb.amId=am.amId "+
                        "		 where present in('M','N') and " +
                        "		 am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId " +
                        "     LEFT JOIN"+
                        "(select sm.smId,case when py.paymt is null then 0 else py.paymt end-"+
                        "case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm"+
                        "  left join"+
                        "(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 "+
                        "else amount end) 'paymt'"+
                        " "+
                        "   from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)"+
                        "py on sm.smId=py.smId left join(select smId,"+
                        "sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'"+
                        "  from salarySub sb join salaryHeads sh on sb.shId=sh.shId"+
                        " where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId"+
                        "	WHERE e.designationId IN(select designationId from designations where ftype=@pType) and "+
                        " "+
                        "	pm.prTypeId=2 and sb.statusId<@pStatusId and pm.firmId=@pFirmId order by d.dpNo,e.slNo" +
                        " "+
                        "else if @pPrTypeId=3"+
                        "	select pm.srcId,sb.accId,a.account 'customer', "+
                        "	case when sb.particulars='NA' then '' else sb.particulars end 'lastPaidOn',0 'Due',sb.amount 'payment',"+
                        " "+
                        "'' 'yn',sb.slNo,st.fstatus" +
                        "	   from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId " +
                        "	join PRStatus st on sb.statusId=st.statusId join accounts a on sb.accId=a.accId" +
                        "	WHERE pm.prTypeId=3 and sb.statusId<@pStatusId and pm.firmId=@pFirmId";
                    // Called with the bare procedure name and the same schema prefix as the CREATE
                    // text above, just before that text runs, because CREATE PROC raises an error
                    // when the name is already taken.
                    checkAndRemoveProc("get_paymentRequest_approval_list", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The delete comes before the identity insert so that id 6 is free.
                    // IDENTITY_INSERT must be ON to give the identity column an explicit value,
                    // and it can be ON for only one table per session, so it is switched OFF again
                    // at the end of the batch. Non-cash sources that used any removed mode above 5
                    // are pointed at the new mode 6.
                    str = "DROP TABLE PrCheckingSub;delete from paymentmodes where paymentmodeId>5;" +
                        "SET IDENTITY_INSERT paymentmodes ON;"+
                        "inserT into paymentmodes(paymentmodeId,paymentmode) "+
                        "values(6,'NET BANKING');"+
                        "update noncashsources set modeId=6 where modeId>5;"+
                        "SET IDENTITY_INSERT paymentmodes OFF;";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The table dropped in the previous batch is rebuilt here, so rows it held do
                    // not survive this stage. The new layout has no slNo column; a later stage
                    // adds it with ALTER TABLE.
                    str = "CREATE TABLE PrCheckingSub(srcId int,accId smallint,locationId smallint,employeeId smallint,"+
                        "Fdate smalldatetime, Ftime varchar(5),cyuserId smallint,lmyuserId smallint,lmydateId int,"+
                        "remarks varchar(200) default 'NA', approved char(1),stage smallint)";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Lists type-3 payment requests whose status is 5 and whose amount is above
                    // @pMinPassed. The default of -1 lets zero amounts through. @pDc=2 formats
                    // with two decimals, and any other value gives three, so 12.5 shows as 12.50
                    // or 12.500. The Payment and Passed for Payment columns are filled from the
                    // same amount.
                    str = "create PROC "+schemaName+"get_expenses_list_for_payment(@pFirmId smallint=1,@pMinPassed float=-1,@pDc tinyint=2)as "+
                      " select 0 'S#',pm.srcId,sb.accId,a.account 'Name of Expense Head',"+
                      " case when sb.particulars='NA' then ''" +
                      " else sb.particulars end 'Particulars', "+
                      " case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'Payment', "+
                      " case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'Passed for Payment',sb.slNo  "+
                      " from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId  "+
                      " join PRStatus st on sb.statusId=st.statusId join accounts a on sb.accId=a.accId" +
                      "	  WHERE pm.prTypeId=3 and sb.statusId=5 and sb.amount>@pMinPassed and pm.firmId=@pFirmId";
                    checkAndRemoveProc("get_expenses_list_for_payment", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // This is an ALTER rather than a CREATE, so the procedure must already exist;
                    // if it does not, the statement fails and the whole stage rolls back. The user
                    // range 0 to 9999 matches every user unless @pUsar names one, and sub-firm 0
                    // widens to the range 0 to 9. For example, @pSubFirmId 3 filters on 3 through
                    // 3. Empty sums come back as 0, not null.
                    str = "ALTER PROC get_debit_credit_amounts_on_accId_dates(@pAccId smallint,@pFrom smalldatetime, @pTo smalldatetime,"+
                       "@pCatId smallint,@pSubFirmId smallint=0,@pUsar varchar(40)='NA') as " +
                       " declare @pDebitAmount float,@pCreditAmount float,@pUsarId1 smallint,@pUsarId2 smallint,@pSubFirmId2 smallint; "+
                       " set @pUsarId1=0;set @pUsarId2=9999; set @pSubFirmId2=@pSubFirmId; "+
                       " if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end "+
                       " if @pSubFirmId=0 begin  set @pSubFirmId=0; set @pSubFirmId2=9; end "+
                       " sET @pDebitAmount=(select sum(amount) from journal j join sources s on j.srcId=s.srcId" +
                       "        where j.debitAccId=1 AND j.creditAccId=@pAccId and j.firmId=@pCatId AND s.fdate between @pFrom and @pTo  "+
                       "         and j.subFirmId between @pSubFirmId and @pSubFirmId2 and j.usarId between @pUsarId1 and @pUsarId2) "+
                       "SET @pCreditAmount=(select sum(amount) from journal j join sources s on j.srcId=s.srcId" +
                       "     where j.debitAccId=@pAccId AND j.creditAccId=1 and j.firmId=@pCatId AND s.fdate between @pFrom and @pTo  "+
                       "      and j.subFirmId between @pSubFirmId and @pSubFirmId2 and j.usarId between @pUsarId1 and @pUsarId2) "+
                       "if @pDebitAmount is null set @pDebitAmount=0  if @pCreditAmount is null set @pCreditAmount=0  "+
                       "select @pDebitAmount 'debitAmount',@pCreditAmount 'creditAmount'";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Each pair reads an account id from registryTable into @pId, which holds up
                    // to three characters, then updates journal rows credited to account 1 so they
                    // credit the other account, and then deletes the mirror rows that debit
                    // account 1. Deletes are limited to customers of the named csb groups. Order
                    // matters: some deletes match rows the update just before them rewrote; the
                    // creditAccId 9 pair is one case. The two return-expense ids are read twice,
                    // once for group 'C' and once for groups 'S' and 'T'.
                    str = "declare @pId char(3);" +
                        "update journal set creditAccId=otherAccId where debitAccId=7 and creditAccId=1;"+
                        "delete journal where debitAccId=1 and otherAccId=7;"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='discountRcvdId');"+
                        "update journal set creditAccId=@pId where creditAccId=1 and otherAccId=@pId;"+
                        "delete journal where debitAccId=1 and creditAccId=@pId and otherAccId in(select accId from customers where csb in('S','T'));"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='freightPaidAcId');"+
                        "update journal set creditAccId=otherAccId where debitAccId=@pId and creditAccId=1 and otherAccId in(select accId from customers where csb in('S','T'));"+
                        "delete journal where debitAccId=1 and creditAccId in(select accId from customers where csb in('S','T')) and otherAccId=@pId ;"+
                        "update journal set creditAccId=9 where creditAccId=1 and otherAccId=9;"+
                        "delete journal where creditAccId=9 and otherAccId in(select accId from customers where csb in('C'));"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='loadUnloadChargedId');"+
                        "update journal set creditAccId=@pId where creditAccId=1 and otherAccId=@pId;"+
                        "delete journal where debitAccId=1 and creditAccId=@pId and otherAccId in(select accId from customers where csb in('C'));"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='freightCollectedAcId');"+
                        "update journal set creditAccId=@pId where creditAccId=1 and otherAccId=@pId;"+
                        "delete journal where debitAccId=1 and creditAccId=@pId and otherAccId in(select accId from customers where csb in('C'));"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='discountAllowedId');"+
                        "update journal set creditAccId=otherAccId where debitAccId=@pId and creditAccId=1 and otherAccId in(select accId from customers where csb in('C'));"+
                        "delete journal where debitAccId=1 and creditAccId in(select accId from customers where csb in('C')) and otherAccId=@pId ;"+
                        "update journal set creditAccId=otherAccId where debitAccId=10 and creditAccId=1;delete journal where debitAccId=1 and otherAccId=10;"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='returnExpCollectedId');"+
                        "update journal set creditAccId=@pId where creditAccId=1 and otherAccId=@pId;"+
                        "delete journal where debitAccId=1 and creditAccId=@pId and otherAccId in(select accId from customers where csb in('C'));"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='returnExpPaidId');"+
                        "update journal set creditAccId=otherAccId where debitAccId=@pId and creditAccId=1 and otherAccId in(select accId from customers where csb in('C'));"+
                        "delete journal where debitAccId=1 and creditAccId in(select accId from customers where csb in('C')) and otherAccId=@pId ;"+
                        "update journal set creditAccId=8 where creditAccId=1 and otherAccId=8;"+
                        "delete journal where creditAccId=8 and otherAccId in(select accId from customers where csb in('S','T'));"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='returnExpPaidId');"+
                        "update journal set creditAccId=otherAccId where debitAccId=@pId and creditAccId=1 and otherAccId in(select accId from customers where csb in('S','T'));"+
                        "delete journal where debitAccId=1 and creditAccId in(select accId from customers where csb in('S','T')) and otherAccId=@pId ;"+
                        "set @pId=(SELECT entryValue FROM registryTable WHERE fentry='returnExpCollectedId');"+
                        "update journal set creditAccId=@pId where creditAccId=1 and otherAccId=@pId;"+
                        "delete journal where debitAccId=1 and creditAccId=@pId and otherAccId in(select accId from customers where csb in('S','T'));"+
                        "update journal set creditAccId=3 where creditAccId=1 and otherAccId=3;"+
                        "delete journal where creditAccId=3 and otherAccId in(select accId from customers where csb in('C'));";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Sums demandregister amounts per typeId between the two dates, and maps types
                    // 1, 2, 3, 8 and 11 to fixed captions. Grouping stays on typeId, so each other
                    // type comes back as its own row, and every such row carries the same
                    // 'Others/Miscellaneous' caption.
                    str = "create proc get_demandregister_master_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pDc smallint=2) as " +
                        "select 0 'S#',typeId,CASE WHEN typeId=1 then 'Regn Fee'  " +
                        "WHEN typeId=2 then 'Consultation Fee'  " +
                        "WHEN typeId=3 then 'Laboratary Charges'  " +
                        "WHEN typeId=8 then 'Pharmacy Sales'  " +
                        "WHEN typeId=11 then 'Nursing Charges'  else 'Others/Miscellaneous' end 'Particulrs', " +
                        "case when "+
                        "@pDc=2 then convert(varchar,CAST(sum(amount) AS DECIMAL(12,2))) else convert(varchar,CAST(sum(amount) AS DECIMAL(12,3))) end 'Amount'" +
                        " from demandregister where demanddate between @pFrom and @pTo group by typeId order by typeId";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // @pTypeId has no default but follows a defaulted parameter, so callers must
                    // pass it by name or pass every argument. The inner join to patients leaves
                    // out any demand row whose patientId has no patient. patientType 'O', 'I' and
                    // 'E' map to OP, IP and External, and anything else maps to Others.
                    str = "CREATE proc get_demandregister_sub_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pDc smallint=2,@pTypeId smallint)as "+
                        "select 0 'S#', particulars + '-' + convert(varchar,demanddate,3) 'Ref# & Date', "+
                        "case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'Amount',"+
                        " p.patientNo + ',' + patient + ' [' + case when patientType='O' then 'OP' when patientType='I' then 'IP' when patientType='E' "+
                        "then 'External' else 'Others' end + ']' 'Patient Deails' "+
                        " from demandregister dr join patients p on dr.patientId=p.patientId " +
                        "where demanddate between @pFrom and @pTo and dr.typeId=@pTypeId order by demanddate,drId";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // A call with @pTypeId 0 hides every row by setting show to 'N'. Any other
                    // value sets show to 'Y' only for rows of that type and leaves all other rows
                    // as they are.
                    str = "CREATE proc clear_tranSummaryEntry_and_reset(@pTypeId smallint=0) as if @pTypeId=0 " +
                        " update tranSummaryEntry set show='N' else  " +
                        "update tranSummaryEntry set show='Y' where typeId=@pTypeId";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Backfills the user and date id on demand rows from the table each typeId
                    // points to. Where the source has only a date, the id is the day count from a
                    // fixed date, turned into text with a constant four-digit suffix appended and
                    // then stored as int; a day count of 100 becomes '100' + '0540', which is
                    // 1000540. Type 12 rows that still have no user get user 123. The final delete
                    // runs last because it removes every row, of any type, still left without a
                    // user.
                    str = "update dr set dr.lmyUserId=p.lmyUserId,dr.lmydateId=convert(varchar,DATEDIFF(DAY,'31-Dec-2010', p.lmydate))+'0540' " 
                        +" from demandregister dr join patients p on dr.patientId=p.patientId where dr.typeId=1; "
                        +" update dr set dr.lmyUserId=p.lmyUserId,dr.lmydateId=p.lmydateId "
                        +" from demandregister dr join consultRegister p on dr.refId=p.consultId where dr.typeId=2; "
                        +" update dr set dr.lmyUserId=p.lmyUserId,dr.lmydateId=convert(varchar,DATEDIFF(DAY,'31-Dec-2010', p.lmydate))+'0540' " 
                        +" from demandregister dr join LabMaster p on dr.refId=p.labId where dr.typeId=3; "
                        +" update dr set dr.lmyUserId=p.lmyUserId,dr.lmydateId=p.lmydateId "
                        +" from demandregister dr join salesMaster p on dr.refId=p.srcId where dr.typeId=8; "
                        +" update dr set dr.lmyUserId=u.UserId,dr.lmydateId=convert(varchar,DATEDIFF(DAY,'31-Dec-2010', p.fdate))+'0540' "
                        +" from demandregister dr join nursingInstructionMaster p on dr.refId=p.consultId join " +
                        "users u on p.doctorId=u.accid " +
                        "                where dr.typeId=11; "
                        + "update demandregister set lmyUserId=123,lmydateId=convert(varchar,DATEDIFF(DAY,'31-Dec-2010', demanddate))+'0540' where typeId=12 and lmyUserid is null; "
                        + "delete from demandregister where lmyUserid is null;";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The stage's marker row is inserted in this last batch, inside the
                    // transaction, so that it commits only together with everything above it.
                    str = "update schedules set schedulewithEntryNo='S5.00' where schedulewithEntryNo='I 1.A';" +
                        "delete from accounts where account='HOSPITAL FEE COLLECTED';" +
                        "INSERT INTO registrytable values('PrCheckingSubPKremoved','1')";
                    cmdT.CommandText = str; 
                    cmdT.ExecuteNonQuery();

                    // SQL Server DDL takes part in transactions, so this commit makes the dropped
                    // and recreated tables and procedures permanent together with the journal and
                    // registry data changes; a rollback undoes all of them.
                    transactionT.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback runs first, so that the error row written next is not undone with
                    // the rest of the stage.
                    transactionT.Rollback();
                    retStr = "Q" + ex.Message.ToString();
                    // Apostrophes are stripped from the exception text because it is placed inside
                    // a single-quoted SQL literal, and a quote in it would end the literal early.
                    str = "INSERT INTO configureDatabaseErrMsg values(3,'" + (ex.ToString()).Replace("'", "") + "')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    // Returning here skips every later stage; because the marker row was rolled
                    // back, this stage is retried on the next call.
                    return retStr;
                }
            }

            // Second stage, guarded by the pharma30queries marker. The registry and column changes
            // that come before its transaction are outside it, so each has its own check to stay
            // harmless when the stage is retried.
            if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma30queries'") == "0")
            {
                // The bank account id is rewritten only when it currently reads exactly "101", so
                // a value already changed, or any other value, is left alone.
                if (DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='bankAccId'") == "101")
                {
                    str = "update registryTable set entryvalue=61 where fentry='bankAccId'";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                }
                if (DbModule.getSingleFieldT("registryTable", "entryvalue", "fentry='bankAccId'") == "101")
                {
                    str = "update registryTable set entryvalue=61 where fentry='bankAccId'";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                }
                // fieldExists keeps the two ADD COLUMN statements from running a second time. The
                // empty catch lets the stage carry on if they fail. The ALTER and the UPDATE go in
                // separate batches because SQL Server compiles a whole batch before running it,
                // and a batch that names a column added earlier in the same batch fails to
                // compile.
                if (!fieldExists("workorders", "cswabe"))
                {
                    try
                    {
                        str = "alter table workorders add cswabe char(1) default 'Y';" +
                            "alter table wojobmaster add tajSrcId int;";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        // A column default added by ALTER TABLE without WITH VALUES leaves
                        // existing rows null, so existing work orders and job rows are filled here
                        // explicitly.
                        str = "update workorders set cswabe ='y';" +
                            "update wojobmaster set tajSrcId=0";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                }
                // The procedures and data changes of this stage, and its marker row, share this
                // one transaction.
                transactionT = DbModule.con.BeginTransaction();
                cmdT.Transaction = transactionT;
                try
                {
                    // The status is looked up by its text. cswabe is written on every call, but
                    // the status only moves forward. For example, a stored status 3 with a
                    // requested status 2 stays 3. An unknown status text gives a null id, the
                    // comparison is then not true, and the status is not changed.
                    str = "create PROC "+schemaName+"update_workorders_status_on_srcId_locaionId(@pSrcId INT,@pLocationId SMALLINT,@pStatus varchar(50),@pStatusDate smalldatetime,"+
                    "@pCswabe char(1))as "+
                    "declare @pStatusId smallint,@pOriginalStatusId smallint;" +
                    "set @pStatusId=(select statusId from wostatus where fstatus=@pStatus) "+
                   " set @pOriginalStatusId=(select statusId from workorders where srcId=@pSrcId) "+
                    "update workorders set cswabe=@pCswabe where srcId=@pSrcId "+
                    "if @pOriginalStatusId<@pStatusId "+
                    "  update workorders set statusId=@pStatusId,statusDate=@pStatusDate where srcId=@pSrcId";
                    checkAndRemoveProc("update_workorders_status_on_srcId_locaionId", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Looks up a work order by entry number, on the workOrders that the step at 110
                    // (DbModule3.Step45.cs) recreates. Customers and status are inner joins, so an order
                    // lacking either returns no row; the work type and the two employees are left
                    // joins and come back null. That layout has no firm, so @pFirmId filters nothing.
                    str = "create PROC "+schemaName+"workOrders_on_entryNo(@pEntryNo varchar(30),@pFirmId smallint=1)as select 0 'S#',wo.srcId,entryNo 'W Order#',custNo 'Cust#',customer 'Order From',convert(varchar,fdate,103) 'Date', "+
                    "ftime 'Time',wt.workType,wo.remarks,fdescription," +
                    "wo.contactname,mobileNo,st.fstatus2, convert(varchar,wo.statusDate,103) 'StatusDate',newWork,worksite, "+
                    "contractAmount,estimate,BuiltAmount,convert(varchar,startdate,103) 'StartDate', "+
                    "allowedDays,e1.employeeNo 'EmpNo',e1.employee,e2.employeeNo 'EmpNo3',e2.employee 'employee3'" +
                    " from workorders wo JOIN customers c on wo.partyId=c.accId " +
                    "join woStatus st on wo.statusId=st.statusId LEFT JOIN workTypes wt on wo.worktypeId=wt.typeId "+
                    "left join employees e1 on wo.chargeEmpId=e1.employeeId "+
                    "left join employees e2 on wo.closeEmpId=e2.employeeId where wo.entryNo=@pEntryNo";
                    checkAndRemoveProc("workOrders_on_entryNo", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // @pSrcId 0 inserts a new job and anything else updates the job with that
                    // srcId. @pTeam 'Y' resolves @pTeamName in teamMaster; any other value looks
                    // it up among customers with csb 'T'. '-Select One-' leaves the work type or
                    // employee id at 0, but a name that matches nothing sets it to null, because a
                    // subquery that returns no rows yields null. The insert branch selects
                    // @@IDENTITY when @@ROWCOUNT is 1, or -1 otherwise; the update branch selects
                    // @pSrcId.
                    str = "create PROC "+schemaName+"add_edit_wo_jobmaster(@pSrcId int,@pEntryno varchar(50),@pLocationId smallint,@pTeamName varchar (50), " +
                    "@pTeam char(1),@pDate smalldatetime,@pTime char(5),@pStartdate smalldatetime,@pAlloweddays float,@pTeamAmount float, " +
                    "@pEmpNo varchar(25),@pPenalty char(1),@plmyuserId smallint,@plmydateId int,@pRemarks varchar (200),@pTajSrcId int, " +
                    "@pWorktype varchar(50),@pWosrcId int,@pDescription varchar (300),@pshare float,@pUpDateJobNo char(10),@pAdd char(1)) AS" +
                    " declare @pTeamId smallint,@pWorktypeId smallint,@pEmployeeId smallint; set @pTeamId=0;set @pWorktypeId=0;set @pEmployeeId=0;" +
                    " begin "+
                    "	if @pTeam='Y' " + 
                    "	   set @pTeamId=(select teamId from teamMaster where teamName=@pteamName) "+
                    "	else "+
                    "	   set @pTeamId=(select accId from customers where customer=@pteamName and csb='T') end "+
                    " if @pWorktype<>'-Select One-' begin set @pWorktypeId=(SELECT worktypeId FROM worktypes WHERE Worktype=@pWorktype) end "+
                    "if @pEmpNo<>'-Select One-' begin set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) end "+
                    "if @pSrcId=0 " + 
                    " begin " + 
                    " INSERT INTO WoJobMaster(entryno,locationId,teamId,team,Fdate,Ftime,startdate,alloweddays,teamAmount, " +
                    "     employeeId,penalty,cyuserId,lmyuserId,lmydateId,remarks,worktypeId,wosrcId,fdescription,share,tajSrcId)" +
                    " VALUES (@pEntryno ,@pLocationId,@pTeamId,@pTeam,@pdate,@ptime ,@pStartdate ,@pAlloweddays,@pTeamAmount,@pEmployeeId," +
                    "   @pPenalty,@plmyuserId,@plmyuserId,@plmydateId,@pRemarks,@pWorktypeId,@pWosrcId,@pdescription,@pshare,@pTajSrcId) " +
                    "if @pUpDateJobNo='Y' begin update workorders set jobEntryNo=jobEntryNo+1 where srcId=@pWosrcId end " +
                    " IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end  "+
                    "else begin " +
                    " update WoJobMaster set teamId=@pTeamId,team=@pTeam,Fdate=@pdate ,Ftime=@ptime,startdate=@pStartdate ,"+
                        " alloweddays=@pAlloweddays,teamAmount=@pTeamAmount,employeeId=@pEmployeeId,penalty=@pPenalty,lmyuserId=@plmyuserId, " +
                    " lmydateId=@plmydateId,remarks=@pRemarks,worktypeId=@pWorktypeId,wosrcId=@pWosrcId,fdescription=@pdescription, "+
                    " share=@pshare,tajSrcId=@pTajSrcId where srcId=@pSrcId select @pSrcId end";
                    checkAndRemoveProc("add_edit_wo_jobmaster", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The inner joins to employees, job status and workTypes drop any job whose id
                    // has no matching row in those tables, such as a job saved with id 0.
                    // teamMaster and customers are both left joined on teamId, and sb.team decides
                    // which name goes in the Assigned To column.
                    str = "create PROC "+schemaName+"woJobMaster_on_wosrcId_locationId(@pSrcId  int,@pLocationId  smallint, @pDc tinyInt)"+
                    "as select 0 'S#',srcId,sb.entryNo+'-'+convert(varchar,sb.fdate,3) 'Job Ref#',workType 'Sub Work',"+
                    " case when sb.team='Y' then tm.teamName else c.customer end 'Assigned To',fstatus 'Proj/Status',employee 'In Charge', " +
                    "case when @pDc=2 then convert(varchar,CAST(teamAmount AS DECIMAL(12,2))) else convert(varchar,CAST(teamAmount AS DECIMAL(12,3))) end 'SW/Amount',"+
                    "convert(varchar,sb.startdate,103)'Start Date',allowedDays 'Allowed Days',employeeNo,penalty,sb.Remarks," +
                    "convert(varchar,sb.statusDate,103)'Status Date', fdescription 'Job Description',share,sb.team,convert(varchar,sb.Fdate,103) 'Date',sb.entryNo,sb.Ftime 'Time',tajSrcId " +
                    "from woJobMaster sb join employees e on sb.employeeId=e.employeeId join wojobstatus st on sb.statusId=st.statusId join workTypes w "+
                    "on sb.workTypeId=w.worktypeId left join teamMaster tm on sb.teamId=tm.teamId "+
                    "left join customers c on sb.teamId=c.accId  where wosrcId=@pSrcId and sb.locationId=@pLocationId;";
                    checkAndRemoveProc("woJobMaster_on_wosrcId_locationId", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The accountVsCategory insert adds only customers not already there, with
                    // category 1, so running it again adds nothing. The marker goes in this batch,
                    // but the permission batch after it shares the transaction, so the marker
                    // lasts only if that batch succeeds too.
                    str = "update registryTable set entryvalue=84 where fentry='servicePaidId';" +
                        "update registryTable set entryvalue=85 where fentry='processChargedId';" +
                        "update registryTable set entryvalue=86 where fentry='processPaidId';" +
                        "update menubarParent set submenuA='Sub Work' where displayOrder=10054;" +
                        "update menubar set submenuA='Sub Work' where displayOrder=10054;" +
                        " insert into accountVsCategory select accId,1,'N',accId from customers where accId not in (select accId from accountVsCategory); " +
                        "INSERT INTO registrytable values('pharma30queries','1');";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Permissions 813 and 814 are inserted with fixed ids, then copied with SELECT
                    // *, which needs permissionss and permissionssParent to have the same column
                    // layout. The two menu rows get the same semicolon-separated formname and
                    // permission in both menubarparent and menubar, so the two tables stay in
                    // step.
                    str = "INSERT INTO permissionssParent(permissionId,permission,remarks) values(813,'Payment to Supplier','Payment to Supplier..');" +
                        "INSERT INTO permissionssParent(permissionId,permission,remarks) values(814,'Payment from Customer','Payment from Customer..');" +
                        "INSERT INTO permissionss select * from permissionssParent where permissionId in(813,814);" +
                        "update menubarparent set formname='Payment to Suppliers/Creditors;SuppliersPayment;813;sup',permissionId=813 where displayOrder=12150;" +
                        "update menubarparent set formname='Payment from Customers/Debtors;SuppliersPayment;814;cust',permissionId=814 where displayOrder=12090;" +
                        "update menubar set formname='Payment to Suppliers/Creditors;SuppliersPayment;813;sup',permissionId=813 where displayOrder=12150;" +
                        "update menubar set formname='Payment from Customers/Debtors;SuppliersPayment;814;cust',permissionId=814 where displayOrder=12090;";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    // The commit makes the stage's procedures, its registry and menu changes, and
                    // its marker permanent together.
                    transactionT.Commit();
                }
                catch (Exception ex)
                {
                    transactionT.Rollback();
                    retStr = "Q" + ex.Message.ToString();
                    str = "INSERT INTO configureDatabaseErrMsg values(3,'" + (ex.ToString()).Replace("'", "") + "')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    return retStr;
                }
            }

            // Third stage, guarded by pharma30queries2: one procedure, the paper-width settings
            // and its marker, all in a single transaction.
            if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma30queries2'") == "0")
            {
                transactionT = DbModule.con.BeginTransaction();
                cmdT.Transaction = transactionT;
                try
                {
                    // Created without a schema prefix and without a prior drop. It clears both
                    // temp slip tables only for the given user and employee pair, so rows for
                    // other users stay in place.
                    str = "create proc delete_salaryslipSubtemp_on_usarId_employeeId(@pEmployeeId smallint,@pUsarId smallint) as "+
                    "delete from salaryslipSubtemp where usarId=@pUsarId and employeeId=@pEmployeeId "+
                    "delete from salaryslipSub2temp where usarId=@pUsarId and employeeId=@pEmployeeId";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // With an entry number, the procedure matches entries that start with it
                    // followed by a slash: '25' matches '25/1' and '25/17' but not '251/1'.
                    // Without one it matches the exact date @pDate, so a null date returns no
                    // rows. Passed for Payment always comes back as a formatted zero, and the
                    // column named slNo carries the source date as dd/mm/yyyy.
                    str = "create PROC "+schemaName+"get_expenses_list_on_entryNo(@pEntryNo varchar(25)='NA',@pFirmId smallint=1,@pDc tinyint=2,@pTt char(1)='P',@pDate smalldatetime=null)as "+
                        "IF @pEntryNo<>'NA' select 0 'S#',j.srcId,j.debitAccId 'accId',a.account 'Name of Expense Head',"+
                        " case when s.entryNo2='NA' then '' " +
                        "else s.entryNo2 end 'Particulars', "+
                        " case when @pDc=2 then convert(varchar,CAST(j.amount AS DECIMAL(12,2))) else convert(varchar,CAST(j.amount AS DECIMAL(12,3))) end 'Payment', "+
                        " case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'Passed for Payment', "+
                        "convert(varchar,s.fdate,103) 'slNo' from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId " +
                      "where s.entryNo like @pEntryNo + '/%' and s.tt=@pTt and j.firmId=@pFirmId order by s.srcId ELSE " +
                      " select 0 'S#',j.srcId,j.debitAccId 'accId',a.account 'Name of Expense Head',"+
                     " case when s.entryNo2='NA' then '' else s.entryNo2 end 'Particulars', "+
                       " case when @pDc=2 then convert(varchar,CAST(j.amount AS DECIMAL(12,2))) else convert(varchar,CAST(j.amount AS DECIMAL(12,3))) end 'Payment', "+
                     " case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'Passed for Payment', convert(varchar,s.fdate,103) 'slNo' from journal j " +
                     "join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId " +
                     "where s.fdate=@pDate and s.tt=@pTt and j.firmId=@pFirmId order by s.srcId";
                    checkAndRemoveProc("get_expenses_list_on_entryNo", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The four paper-width settings are inserted without an existence check. They
                    // sit in the same batch as the marker, so they go in once, when this stage
                    // commits.
                    str = "INSERT INTO registrytable values('paperWidth3Inch','36');" +
                        "INSERT INTO registrytable values('paperWidth4Inch','56');" +
                        "INSERT INTO registrytable values('paperWidth7Inch','84');" +
                        "INSERT INTO registrytable values('paperWidthA4Inch','132');" +
                        "INSERT INTO registrytable values('pharma30queries2','1');";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    transactionT.Commit();
                }
                catch (Exception ex)
                {
                    transactionT.Rollback();
                    retStr = "Q" + ex.Message.ToString();
                    str = "INSERT INTO configureDatabaseErrMsg values(1,'" + (ex.ToString()).Replace("'", "") + "')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    return retStr;
                }
            }

            // Fourth stage, guarded by pharma30queries3. The masters row, state rows and city
            // rename run before the transaction and are not undone if it fails, so each is guarded
            // by a count check that makes a retry add nothing twice.
            if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma30queries3'") == "0")
            {
                if (DbModule.getSingleFieldT("masters", "COUNT(*) 'entries'", "tableName='cashCounterCaptions'") == "0")
                {
                    // Registers cashCounterCaptions in masters only when no row already names that
                    // table, because this insert sits outside any transaction and may run again on
                    // a retry.
                    str = "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1)" +
                        " values('Cash Counter Particulars','cashCounterCaptions','captionId','caption',60,'NA',0,1,'Particulars')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                }

                // str collects a single batch: the default state id update always goes in, and
                // each state insert is added only when no row with that name exists yet.
                str = "update registryTable set entryvalue='5' WHERE fentry = 'dfStateId';";
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='TAMIL NADU'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('TAMIL NADU',1);";
                }
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='KARNATAKA'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('KARNATAKA',1);";
                }
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='MAHARASHTRA'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('MAHARASHTRA',1);";
                }
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='ANDRA/TELENGANA'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('ANDRA/TELENGANA',1);";
                }
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='GUJARATH'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('GUJARATH',1);";
                }
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='PUNJAB'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('PUNJAB',1);";
                }
                if (DbModule.getSingleFieldT("states", "COUNT(*) 'entries'", "fstate='RAJASTHAN'") == "0")
                {
                    str += "insert into states(fstate,countryId)  VALUES('RAJASTHAN',1);";
                }
                // The rename runs only when no KOLLAM row exists yet; if there is no KOTTAYAM row
                // either, the update changes nothing.
                if (DbModule.getSingleFieldT("cities", "COUNT(*) 'entries'", "city='KOLLAM'") == "0")
                {
                    str += "update cities set city='KOLLAM' WHERE city='KOTTAYAM';";
                }
                // The collected statements run together as one ExecuteNonQuery call, outside the
                // transaction that follows.
                cmdT.CommandText = str;
                cmdT.ExecuteNonQuery();

                transactionT = DbModule.con.BeginTransaction();
                cmdT.Transaction = transactionT;
                try
                {
                    // slNo is added in a batch of its own, because the procedures and the UPDATE
                    // that follow refer to it and SQL Server checks column names when it compiles
                    // a batch.
                    str = "ALTER TABLE prcheCkingSub ADD slNo smallint";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Counts checking rows joined to request rows on both srcId and accId, for one
                    // stage, firm and date range, with approval in @pAr1 or @pAr2 (by default 'Y'
                    // and 'N'). The branch is chosen by request type. Any other type, or a null
                    // count, gives 0.
                    str = "create PROC "+schemaName+"get_paymentRequest_approved_list_count_between_dates(@pStage smallint,@pDate smalldatetime,@pFirmId smallint, "+
                        "@pDate1 smalldatetime,@pDate2 smalldatetime,@pAr1 char(1)='Y',@pAr2 char(1)='N',@pPrTypeId smallint=1)as  "+
                        "declare @pRetValue smallint; "+
                        "IF @pPrTypeId=1 begin set @pRetValue=(select count(*)" +
                        "from prcheCkingSub cb join paymentRequestSub sb on cb.srcId=sb.srcId and cb.accId=sb.accId " +
                        " join paymentRequestMaster pm on cb.srcId=pm.srcId " +
                        " join PRStatus st on sb.statusId=st.statusId join customers c on sb.accId=c.accId "+
                        "	LEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId " +
                        "		 where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId"+
                        "	LEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId " +
                        "		 where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId "+
                        "	LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId " +
                        " "+
                        "		 where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId" +
                        " where cb.approved in(@pAr1,@pAr2) and (cb.fdate between @pDate1 and @pDate2) and cb.stage=@pStage "+
                        "    and pm.prTypeId=1 and pm.firmId=@pFirmId)  end "+
                        "ELSE IF @pPrTypeId=2 begin set @pRetValue=(select count(*) " +
                        "from prcheCkingSub cb  join paymentRequestSub sb on cb.srcId=sb.srcId and cb.accId=sb.accId " +
                        "join paymentRequestMaster pm on cb.srcId=pm.srcId " +
                        " join PRStatus st on sb.statusId=st.statusId join employees e on sb.accId=e.employeeId "+
                        "     where cb.approved in(@pAr1,@pAr2) and (cb.fdate between @pDate1 and @pDate2) and cb.stage=@pStage "+
                        "      and pm.prTypeId=2 and pm.firmId=@pFirmId) end " +
                        "ELSE IF @pPrTypeId=3 begin set @pRetValue=(select count(*) from prcheCkingSub cb " +
                        " join paymentRequestSub sb on cb.srcId=sb.srcId and cb.accId=sb.accId " +
                        "join paymentRequestMaster pm on cb.srcId=pm.srcId " +
                        "join PRStatus st on sb.statusId=st.statusId join accounts a on sb.accId=a.accId"+
                        " where cb.approved in(@pAr1,@pAr2) and (cb.fdate between @pDate1 and @pDate2) and cb.stage=@pStage "+
                        "      and pm.prTypeId=3 and pm.firmId=@pFirmId) end" +
                        " if @pRetValue is null set @pRetValue=0 select @pRetValue";
                    checkAndRemoveProc("get_paymentRequest_approved_list_count_between_dates", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Rows are keyed by srcId, accId, stage and slNo. With @pAdd 'Y' a checking
                    // row is inserted, the request's amount and status are set, and the stage 2, 3
                    // or 4 flag is raised. With approval 'Y' or 'N' the existing row and the
                    // request are updated. With 'P' the row is deleted and the status falls back
                    // to the highest earlier flagged stage: undoing stage 5 with stage4 0 and
                    // stage3 1 gives status 3, and undoing stage 2 always gives 1.
                    str = "create PROC "+schemaName+"add_edit_PrCheckingSub(@pSrcId int,@pAccId smallint,@pLocationId smallint,@pEmpNo varchar(25), "+
                    "@pDate smalldatetime,@pTime varchar(5),@pLmyUserId smallint,@pLmyDateId int,@pApproved char(1),@pStage smallint, "+
                    "@pStatus varchar(50),@pAmount float,@pSlNo smallint,"+
                    "@pAdd char(1))AS "+
                    "declare @pEmployeeId smallint;set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) "+
                    "declare @pStatusId smallint;set @pStatusId=(SELECT statusId FROM prStatus WHERE fstatus=@pStatus) " +
                    "IF @pAdd='Y' begin "+
                    " insert into PrCheckingSub(srcId,accId,locationId,employeeId,Fdate,Ftime,cyuserId,lmyuserId,lmydateId,approved,stage,slNo) "+
                    "values (@pSrcId,@pAccId,@pLocationId,@pEmployeeId,@pDate,@pTime,@pLmyUserId,@pLmyUserId,@pLmyDateId,@pApproved,@pStage,@pSlNo)" +
                    " UPDATE paymentRequestSub SET amount=@pAmount,statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo "+
                    "begin  "+
                    "  if @pStage=2 "+
                    "		 UPDATE paymentRequestSub set stage2=1 where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo "+
                    "	  else if @pStage=3 "+
                    "		 UPDATE paymentRequestSub set stage3=1 where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo "+
                    "	  else if @pStage=4 "+
                    "		 UPDATE paymentRequestSub set stage4=1 where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo " +
                    " end " +
                    " end " +
                    "ELSE IF @pApproved='Y' or @pApproved='N' " +
                    "begin  " +
                    "  update PrCheckingSub set employeeId=@pEmployeeId,fdate=@pDate,ftime=@pTime,lmyuserId=@pLmyUserId,  " +
                    "  lmydateId=@pLmyDateId,approved=@pApproved where srcId=@pSrcId and accId=@pAccId and stage=@pStage and slNo=@pSlNo  "+
                    "  UPDATE paymentRequestSub SET amount=@pAmount,statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo " +
                    "end " +
                    "ELSE IF @pApproved='P' BEGIN  " +
                    "  delete prCheckingSub where srcId=@pSrcId and accId=@pAccId and stage=@pStage and slNo=@pSlNo  "+
                    "  begin "+
                    "if @pStage=5"+
                    " UPDATE paymentRequestSub set statusId=case when stage4=1 then 4 when stage3=1 then 3 when stage2=1 then 2"+
                    "           else 1 end where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo "+
                    "else if @pStage=4 "+
                    "		 UPDATE paymentRequestSub set statusId="+
                    "case when stage3=1 then 3 when stage2=1 then 2 else 1 end " +
                    "                where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo "+
                    "	  else if @pStage=3 "+
                    "		 UPDATE paymentRequestSub set statusId=" +
                    "case when stage2=1 then 2 else 1 end" +
                    "                where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo"+
                    "    else if @pStage=2 UPDATE paymentRequestSub set statusId=1 where srcId=@pSrcId and accId=@pAccId and slNo=@pSlNo  "+
                    "end  END";
                    checkAndRemoveProc("add_edit_PrCheckingSub", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // A party name other than 'NA' counts just that customer, with no balance or
                    // open-request check. Otherwise only customers with no request of this type
                    // below status 6 are counted, and a positive @pMinBalance also requires the
                    // absolute balance before @pDate to exceed it. For example, debits 1000 and
                    // credits 400 give 600, which passes a minimum of 500. A null count comes back
                    // as 0.
                    str = "create PROC "+schemaName+"get_creditors_list_count_for_payment_request(@pDate smalldatetime,@pCsb1 char(1)='L',@pCsb2 char(1)='S', "+
                    "@pCsb3 char(1)='T',@pCsb4 char(1)='D',@pMinBalance float=0,@pParty varchar(100)='NA',@pPrTypeId smallint=1, "+
                    "@pFirmId smallint=1)as Declare @pEntries smallint "+
                    " if @pParty <>'NA'"+
                    "begin "+
                    " set @pEntries =(select count(*)"+
                    "	from customers c "+
                    "	LEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId  "+
                    "		where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "+
                    "	LEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId  "+
                    "		where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId " +
                    "	LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId  "+
                    "		where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId"+
                    "       where csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4,@pCsb4) " +
                    "AND c.customer=@pParty and c.firmId=@pFirmId) "+
                    "end "+

                    "else if @pMinBalance>0 "+
                    "begin "+
	                "	set @pEntries =(select count(*)"+
                    "	from customers c "+
                    "	LEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId  "+
                    "		where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "+
                    "	LEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId  "+
                    "	where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId "+
                    "	LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId  "+
                    "	where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId"+
                    "	 where c.accId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId " +
                    "       where pm.prTypeId=@pPrTypeId and sb.statusId<6) and " +
                    " csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4) and c.firmId=@pFirmId and abs(case when j.debitAmount is null then 0 else j.debitAmount end - "+
                    "  case when j2.creditAmount is null then 0 else j2.creditAmount end)>@pMinBalance) "+
                    "end "+

                    "else "+
                    "begin "+
	                "	set @pEntries =(select count(*)"+
                    "	from customers c "+
                    "	LEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId  "+
                    "		where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "+
                    "	LEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId  "+
                    "	where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId "+
                    "	LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId  where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId "+
                    "    where c.accId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId " +
                    "       where pm.prTypeId=@pPrTypeId and sb.statusId<6) and csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4) and c.firmId=@pFirmId) "+

                    "end "+
                    "if @pEntries is null set @pEntries=0" + 
                    " select @pEntries";
                    checkAndRemoveProc("get_creditors_list_count_for_payment_request", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Sums amounts at status 5 for one account and request type, rounds to two or
                    // three decimals as text, and then stores the result in a float. For example,
                    // 1234.567 with @pDc 2 becomes '1234.57' and is returned as 1234.57. No
                    // matching rows give 0.
                    str = "create PROC "+schemaName+"get_passed_payment_on_accId(@pAccId smallint,@pDc tinyInt,@pPrTypeId smallint=1)"+
                    "as declare @pRetValue float;"+
                    "set @pRetValue=(select case when @pDc=2 then convert(varchar,CAST(sum(sb.amount) AS DECIMAL(12,2))) "+
                    "	else convert(varchar,CAST(sum(sb.amount) AS DECIMAL(12,3))) end "+
                    "	from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId "+
                    "        where pm.prTypeId=@pPrTypeId and sb.accId=@pAccId and sb.statusId=5) "+
                    "if @pRetValue is null set @pRetValue=0" +
                     " select @pRetValue";
                    checkAndRemoveProc("get_passed_payment_on_accId", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // Existing checking rows all get slNo 1 here, in a later batch than the ALTER
                    // that created the column. The marker is written in the same batch, so it
                    // commits with that update.
                    str = "UPDATE prcheCkingSub SET slNo=1;" +
                        "INSERT INTO registrytable values('pharma30queries3','1');";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    transactionT.Commit();
                }
                catch (Exception ex)
                {
                    transactionT.Rollback();
                    retStr = "Q" + ex.Message.ToString();
                    str = "INSERT INTO configureDatabaseErrMsg values(1,'" + (ex.ToString()).Replace("'", "") + "')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    return retStr;
                }
            }

            // Fifth stage, guarded by pharma30queries4: it rebuilds the attendance listing
            // procedure and writes its marker, both in one transaction.
            if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma30queries4'") == "0")
            {
                transactionT = DbModule.con.BeginTransaction();
                cmdT.Transaction = transactionT;
                try
                {
                    str = "create PROC " + schemaName + "get_attendance_Master_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pEntry Varchar(70)='NA', @pType char(1)='A',@pFirmId smallint=1)" +
                        "as if @pType='A' " +
                        "select 0 'S#',am.amId,convert(varchar,fdate,103) 'Date',Case "+
                        "when am.ftype='D' then d.designation when am.ftype='E' " +
                        " then e.employee when am.ftype='L' then '[LABOURER]' when am.ftype='S' then '[STAFF]' " +
                        " when am.ftype='D' then d.designation when am.ftype='E' then '['+e.employee+']' end 'Cadre/Supervisor', "+
                        "     sb.Present,sb2.Absent,sb3.Ist 'I st',sb4.IInd 'II nd',sb5.overTime 'Over Time',am.Remarks,am.ftype "+
                        " from attendanceMaster am left join designations d on am.dsgnOrEmpId=d.designationId "+
                        "left join employees e on am.dsgnOrEmpId=e.employeeId "+
                        "left join ("+
                        "select amId,count(present) 'Present' from attendanceSub where present='P' group by amId)sb on am.amId=sb.amId "+
                        "left join ("+
                        "select amId,count(present) 'Absent' from attendanceSub where present='A' group by amId)sb2 on am.amId=sb2.amId " +
                        "left join ("+
                        "select amId,count(present) 'Ist' from attendanceSub where present='M' group by amId)sb3 on am.amId=sb3.amId " +
                        "left join ("+
                        "select amId,count(present) 'IInd' from attendanceSub where present='N' group by amId)sb4 on am.amId=sb4.amId " +
                        "left join ("+
                        "select amId,sum(overtime) 'overTime' from attendanceSub where present<>'A' group by amId)sb5 on am.amId=sb5.amId " +
                        "where am.fdate between @pFrom and @pTo and am.firmId=@pFirmId order by fdate " +
                        "else if @pType='D' " +
                        "select 0 'S#',am.amId,convert(varchar,fdate,103) 'Date',d.designation 'Cadre/Supervisor', "+
                        "     sb.Present,sb2.Absent,sb3.Ist 'I st',sb4.IInd 'II nd',sb5.overTime 'Over Time',am.Remarks,am.ftype " +
                        " from attendanceMaster am left join designations d on am.dsgnOrEmpId=d.designationId "+
                        "left join ("+
                        "select amId,count(present) 'Present' from attendanceSub where present='P' group by amId)sb on am.amId=sb.amId "+
                        "left join ("+
                        "select amId,count(present) 'Absent' from attendanceSub where present='A' group by amId)sb2 on am.amId=sb2.amId " +
                        "left join ("+
                        "select amId,count(present) 'Ist' from attendanceSub where present='M' group by amId)sb3 on am.amId=sb3.amId " +
                        "left join ("+
                        "select amId,count(present) 'IInd' from attendanceSub where present='N' group by amId)sb4 on am.amId=sb4.amId " +
                        "left join ("+
                        "select amId,sum(overtime) 'overTime' from attendanceSub where present<>'A' group by amId)sb5 on am.amId=sb5.amId " +
                        "where am.ftype='D' and am.fdate between @pFrom and @pTo and am.firmId=@pFirmId order by fdate " +
                        "else if @pType='E' " +
                        "select 0 'S#',am.amId,convert(varchar,fdate,103) 'Date',e.employee'Cadre/Supervisor', " +
                        " sb.Present,sb2.Absent,sb3.Ist 'I st',sb4.IInd 'II nd',sb5.overTime 'Over Time',am.Remarks,am.ftype "+
                        " from attendanceMaster am left join employees e on am.dsgnOrEmpId=e.employeeId "+
                        "left join ("+
                        "select amId,count(present) 'Present' from attendanceSub where present='P' group by amId)sb on am.amId=sb.amId "+
                        "left join ("+
                        "select amId,count(present) 'Absent' from attendanceSub where present='A' group by amId)sb2 on am.amId=sb2.amId " +
                        "left join ("+
                        "select amId,count(present) 'Ist' from attendanceSub where present='M' group by amId)sb3 on am.amId=sb3.amId " +
                        "left join ("+
                        "select amId,count(present) 'IInd' from attendanceSub where present='N' group by amId)sb4 on am.amId=sb4.amId " +
                        "left join ("+
                        "select amId,sum(overtime) 'overTime' from attendanceSub where present<>'A' group by amId)sb5 on am.amId=sb5.amId " +
                        "where am.ftype='E' AND am.fdate between @pFrom and @pTo and am.firmId=@pFirmId order by fdate " +
                        "else if @pType='L' OR @pType='S'" +
                        "select 0 'S#',am.amId,convert(varchar,fdate,103) 'Date', "+
                        "CASE when @pType='L' then '[LABOURER]' when @pType='S' then '[STAFF]' end 'Cadre/Supervisor', " +
                        " sb.Present,sb2.Absent,sb3.Ist 'I st',sb4.IInd 'II nd',sb5.overTime 'Over Time',am.Remarks,am.ftype "+
                        " from attendanceMaster am left join designations d on am.dsgnOrEmpId=d.designationId "+
                        "left join ("+
                        "select amId,count(present) 'Present' from attendanceSub where present='P' group by amId)sb on am.amId=sb.amId "+
                        "left join ("+
                        "select amId,count(present) 'Absent' from attendanceSub where present='A' group by amId)sb2 on am.amId=sb2.amId " +
                        "left join ("+
                        "select amId,count(present) 'Ist' from attendanceSub where present='M' group by amId)sb3 on am.amId=sb3.amId " +
                        "left join ("+
                        "select amId,count(present) 'IInd' from attendanceSub where present='N' group by amId)sb4 on am.amId=sb4.amId " +
                        "left join ("+
                        "select amId,sum(overtime) 'overTime' from attendanceSub where present<>'A' group by amId)sb5 on am.amId=sb5.amId " +
                        "where am.ftype=@pType and am.fdate between @pFrom and @pTo and am.firmId=@pFirmId order by fdate";
                    checkAndRemoveProc("get_attendance_Master_between_dates", schemaName);
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();

                    // The marker goes into the same transaction as the procedure rebuild, so a
                    // failed rebuild leaves the marker out and the stage runs again on the next
                    // call.
                    str = "INSERT INTO registrytable values('pharma30queries4','1');";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    transactionT.Commit();
                }
                catch (Exception ex)
                {
                    transactionT.Rollback();
                    retStr = "Q" + ex.Message.ToString();
                    str = "INSERT INTO configureDatabaseErrMsg values(1,'" + (ex.ToString()).Replace("'", "") + "')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                    return retStr;
                }
            }

            // This return is reached only when every stage either committed or was already marked,
            // so the value here is "Y".
            return retStr;
        }
    }
}
