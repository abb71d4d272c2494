/*
 * Brings an existing SQL Server database up to a newer schema by running a fixed sequence of
 * guarded upgrade steps over the shared connection DbModule.con. Each step asks
 * DbModule.getSingleFieldT whether its marker row exists in registryTable. Only when the count is
 * "0" does it open a transaction, run its DDL and data statements through the shared command cmdT,
 * insert the marker and commit. Steps run in the order written, and several rely on tables or
 * columns that earlier steps create.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Welsaren
{
    public static partial class DbModule2
    {
        /// <summary>
        /// Applies each pending upgrade step in order and returns "Y" if no error occurred, or
        /// "Q" plus the error message from the first step that failed. Every step is
        /// guarded by a marker row in registryTable. That marker is inserted inside the step's own
        /// transaction, so a rolled-back step leaves no marker and is retried on the next call.
        /// </summary>
        public static string configureDatabase35()
        {
            // retStr stays "Y" unless a catch block sets it. Any failure yields "Q" followed
            // directly by the exception message, with no separator. The outer catch also uses the
            // "Y" value to tell whether an error was already recorded.
            string retStr = "Y";
            string cmdText = "";
            // Only some CREATE PROC statements and their matching checkAndRemoveProc calls use
            // this prefix. When DbModule.online is false they get the bare procedure name.
            string dboo = DbModule.online ? "dbo." : "";

            // One command object serves every step and every error-logging insert. Each use sets
            // CommandText afresh, and each step points Transaction at its own new transaction, so
            // the order of these assignments matters.
            cmdT = new SqlCommand();
            try
            {
                cmdT.Connection = DbModule.con;
                SqlTransaction tran;
                // The marker check runs before BeginTransaction, outside any step transaction. The
                // count is compared as text, so only an exact "0" starts the step. The marker's
                // value column is never read; only whether a row with that fentry exists counts.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='journalEntriesTtOK2'") == "0")
                {
                    // BeginTransaction throws if the connection is not open, and that lands in the
                    // outer catch rather than in the step's own catch.
                    tran = DbModule.con.BeginTransaction();
                    // SqlClient refuses to execute a command on a connection with a pending local
                    // transaction unless the command's Transaction is set to it, so this
                    // assignment must precede every ExecuteNonQuery in the step.
                    cmdT.Transaction = tran;

                    try
                    {
                        // The procedure returns every item group of the given commodity, sorted by
                        // name, with a constant 0 in S# and an empty rack column. The left join to
                        // hsnCodes keeps groups with no HSN row, whose hsnCode is then NULL.
                        cmdText = "create PROC "+dboo+"get_itemsgroup_e2bRate_on_commodity(@pCommodity varchar(50)) as select 0 'S#',igId,itemgroup 'Category/Brand Name',igCode 'Code',e2bRate,hs.hsnCode,cy.commodity,ig.schemeMinimum,ig.free,'' 'rack' from itemsgroup ig join commodities cy on ig.cyId=cy.cyId left join hsnCodes hs on ig.hsnId=hs.hsnId where commodity=@pCommodity order by itemgroup;";
                        // Called after the text is built and before it runs, so the CREATE that
                        // follows is the next statement sent on cmdT for this step.
                        checkAndRemoveProc("get_itemsgroup_e2bRate_on_commodity",dboo);
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // The marker goes in its own command because SQL Server requires CREATE
                        // PROC to open its batch and treats everything after AS as the procedure
                        // body. Appended to the text above, this insert would become part of the
                        // procedure instead of running now.
                        cmdText = "INSERT INTO registrytable values('journalEntriesTtOK2','1')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Commit makes the new procedure and the marker permanent together, so the
                        // marker exists exactly when the step's changes do.
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        // Rollback undoes every statement of this step, marker included, so the
                        // step is attempted again in full next time.
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        // Single quotes are stripped because the exception text is pasted straight
                        // into a quoted SQL literal, and an apostrophe would end that literal
                        // early and make this insert fail. The stored text is err.ToString(),
                        // which includes the stack trace, while the returned text holds only
                        // err.Message.
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Returning here skips every later step in this call.
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='batchCompulsory'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // These two ALTER TABLE statements run as their own command, ahead of the
                        // UPDATEs at the end of the step. SQL Server compiles a whole batch before
                        // running it, so a statement naming taxesAsSum or mrpSale in the same
                        // batch would fail while those columns do not yet exist.
                        cmdText = "alter table purReturnmaster add taxesAsSum float;alter table itemsgroup add mrpSale tinyint";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // ALTER PROC fails, rolling back this step, unless
                        // select_batchNos_on_itemId_IgId already exists. With @pCount='N' it
                        // returns batch rows, including ig.mrpSale; any other value returns only
                        // the count under the same filters. Stock shows as whole/remainder when
                        // ruRatio is not 1: stockA 25 with ruRatio 10 gives 2/5. Rate is sp1 when
                        // positive, else mrp less discountR percent, divided by ruRatio first when
                        // that is not 1: mrp 100, discountR 10, ruRatio 1 gives 90. Discounts fall
                        // back from batch to item, group, then commodity.
                        cmdText = "ALTER PROC select_batchNos_on_itemId_IgId(@pItemId INT,@pIgId INT,@pLocationId INT,@pCutOffDate smalldatetime, @pDc smallint,@pCount char(1)='N',@pExcludeDf varchar(2)='NA',@pMinStock int=-10000) AS declare @pEntries smallint IF @pCount='N' BEGIN SELECT 0 'S#', batchId,batchNo,substring(CONVERT(varchar,expiryDate,3),4,5) 'expiry', case WHEN im.ruRatio=1 then convert(varchar,ibk.stockA) ELSE convert(varchar,convert(int,ibk.stockA/im.ruRatio)) + '/' +  convert(varchar,ibk.stockA-(im.ruRatio*(convert(int,ibk.stockA/im.ruRatio)))) END 'stockA', case WHEN ibk.sp1>0 then ibk.sp1   when im.ruRatio=1 then ibk.mrp-(ibk.mrp*(discountR/100))  else  (ibk.mrp/im.ruRatio)-((ibk.mrp/im.ruRatio)*(discountR/100))END 'rate', case WHEN ibk.spw1>0 then ibk.spw1 else ibk.mwp-(ibk.mwp*(discountW/100)) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(ibk.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ibk.mrp AS DECIMAL(12,3))) end 'mrp',     case when ibk.discountR>0 then ibk.discountR when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR', case when ibk.discountW>0 then ibk.discountW when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW', CASE WHEN m.code IS NULL THEN 'NA' ELSE m.code END 'code', case WHEN im.ruRatio=1 then convert(varchar,ibk.opstockA) ELSE convert(varchar,convert(int,ibk.opstockA/im.ruRatio)) + '/' +  convert(varchar,ibk.opstockA-(im.ruRatio*(convert(int,ibk.opstockA/im.ruRatio)))) END 'opStockA', case when @pDc=2 then convert(varchar,CAST(ibk.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(ibk.mwp AS DECIMAL(12,3))) end 'mwp',ig.mrpSale FROM itemsBatchStock ibk join itemsMaster im on ibk.itemId=im.ItemId AND ibk.igId=im.IgId join itemsSub ib on ibk.itemId=ib.ItemId AND ibk.igId=ib.IgId join itemsGroup ig on ibk.igId=ig.igId join commodities cy on ig.cyId=cy.cyId LEFT join makers m on ibk.makerId=m.makerId  WHERE ibk.itemId=@pItemId AND ibk.igId=@pIgId AND locationId=@pLocationId  and expiryDate>=@pCutOffDate and batchNo<>@pExcludeDf and ibk.stockA>@pMinStock order by expiryDate asc END ELSE BEGIN set @pEntries=(SELECT count(*) FROM itemsBatchStock ibk  join itemsmaster im on ibk.itemId=im.ItemId AND ibk.igId=im.IgId WHERE ibk.itemId=@pItemId AND ibk.igId=@pIgId AND locationId=@pLocationId  and expiryDate>=@pCutOffDate and batchNo<>@pExcludeDf and ibk.stockA>@pMinStock) IF @pEntries is null set @pEntries=0 select @pEntries END;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Items pointing at any of the listed unit spellings are moved to the unit
                        // named exactly PIECE, and only then are those unit rows deleted, so no
                        // item points at a removed unit. If no PIECE row exists, the subquery
                        // yields NULL and the moved items get a NULL unitId. The two new columns
                        // start NULL on existing rows and are set to 0 here. The update of
                        // retailSalesDealer changes nothing when that entry is absent. The
                        // batchCompulsory insert doubles as this step's marker, with value '0'.
                        cmdText = "update itemsMaster set unitId=(select unitId from units where unit='PIECE') where unitId in(select unitId from units where unit in('.PIECE','.P','.','0','P',' PIECE'));update itemsSub set unitId=(select unitId from units where unit='PIECE') where unitId in(select unitId from units where unit in('.PIECE','.P','.','0','P',' PIECE'));delete from units where unit in('.PIECE','.P','.','0','P',' PIECE');update purReturnmaster set taxesAsSum=0;update itemsgroup set mrpSale=0;update registrytable set entryvalue='1' where fentry='retailSalesDealer';INSERT INTO registrytable values('totalTaxDirectly','0');INSERT INTO registrytable values('batchCompulsory','0');INSERT INTO registrytable values('purchaseMrpInPunit','0');INSERT INTO registrytable values('printLabSampleTime','1');INSERT INTO registrytable values('printLabReportOnOk','0');INSERT INTO registrytable values('mrpSaleCompulsory','0');";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='updateRateMrpfromDiscOk'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // This step consists only of inserting its marker, so running it just
                        // records the entry.
                        cmdText = "INSERT INTO registrytable values('updateRateMrpfromDiscOk','1')"; // updateRateMrpfromDiscOk
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='payRollOnly'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // Every existing salary head is deleted and replaced by nine fixed rows.
                        // The inserts are positional with eleven values each, which fits the
                        // column list before the next step adds the editable column. This step
                        // must therefore run before that one, as it does here.
                        cmdText = "delete from salaryheads;INSERT INTO salaryheads VALUES('BASIC SALARY','Y',1,2,1,0,0,'Y',2,'S',0);INSERT INTO salaryheads VALUES('WAGES','Y',2,2,1,0,0,'Y',2,'S',0);INSERT INTO salaryheads VALUES('CONSOLIDATED PAY','Y', 3,4,1,0,0,'N',2,'S',0);INSERT INTO salaryheads VALUES('TA','Y',4,2,1,0,0,'N',2,'S',0);INSERT INTO salaryheads VALUES('OVERTIME ALLOWANCE','Y',5,1,1,0,0,'N',2,'S',0);INSERT INTO salaryheads VALUES('WEEKLY RETENTION','N',6,3,1,0,0,'N',2,'D',6);INSERT INTO salaryheads VALUES('MONTHY RETENTION','N',7,3,0,0,0, 'N',2,'D',6);INSERT INTO salaryheads VALUES('SALARY ADVANCE','N',8,4,0,0,0,'N',2,'D',4);INSERT INTO salaryheads VALUES('DAILY ADVANCE','N',9,3,0,0,0,'N',2,'D',5);";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Gives each account with no row in accountVsCategory one row with the
                        // fixed values 1, 'N' and 0, leaving accounts that already have a row
                        // unchanged. The payRollOnly insert is this step's marker.
                        cmdText = "insert into accountVsCategory select accId,1,'N',0 from accounts where accId not in (select accid from accountVsCategory);INSERT INTO registrytable values('payRollOnly','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showPstation'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // Adds payroll columns to salaryHeads and employees, then creates and
                        // fills idProofs in the same batch. The new table can be filled in this
                        // batch because SQL Server resolves names of not-yet-existing tables at
                        // run time. The new columns on existing tables are referenced only from
                        // later commands.
                        cmdText = "alter table salaryHeads add editable char(1);alter table employees add nof varchar(60),popId smallint,proofId smallint,proofNo varchar(50),esiNo varchar(50),pfNo varchar(50),insNo varchar(70),wcompanyId tinyint default 1;CREATE TABLE idProofs(proofId smallint IDENTITY,proof varchar(50));insert into idProofs values('Ration Card');insert into idProofs values('Driving License');insert into idProofs values('Passport');   insert into idProofs  values('Aadhar');insert into idProofs values('PAN Card');   insert into idProofs  values('E.C.I');insert into idProofs values('School');     insert into idProofs  values('Village');insert into idProofs values('Voter ID');";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // When @pAdd is 'Y' the procedure inserts a new head; otherwise it updates
                        // the row with @pShId. Frequency and deduction type arrive as names and
                        // are looked up to ids. An unknown deduction type becomes 0, while an
                        // unknown frequency leaves @pFrequencyId NULL and that NULL is written.
                        cmdText = "create PROC " + dboo + "add_edit_salaryheads(@pShId smallint,@pSalaryHead varchar(60),@pPayment char(1),@pSlNo smallint, @pFrequency varchar(30),@pMinDays smallint,@pInleave  float,@pInSls  float,@pInfull char(1),@pCutRule smallint, @pPytType char(1),@pDdnType varchar(50),@pEditable char(1),@pAdd char(1))as declare @pFrequencyId smallint;set @pFrequencyId=(SELECT FrequencyId FROM paymentFrequency WHERE Frequency=@pFrequency) declare @pDdnTypeId smallint;set @pDdnTypeId=(SELECT typeId FROM deductionTypes WHERE ftype=@pDdnType) if @pDdnTypeId is null set @pDdnTypeId=0; if @pAdd='Y' insert into salaryheads(salaryHead,payment,slNo,frequencyId,minDays,inleave,inSls,infull,cutRule,pytType,ddnTypeId,editable) values(@pSalaryHead,@pPayment,@pSlNo,@pFrequencyId,@pMinDays,@pInleave,@pInSls,@pInfull,@pCutRule,@pPytType,@pDdnTypeId,@pEditable) else update salaryheads set salaryHead=@pSalaryHead,payment=@pPayment,slNo=@pSlNo,frequencyId=@pFrequencyId, minDays=@pMinDays,inleave=@pInleave,inSls=@pInSls,infull=@pInfull,cutRule=@pCutRule,pytType=@pPytType, ddnTypeId=@pDdnTypeId,editable=@pEditable where shId=@pShId";
                        checkAndRemoveProc("add_edit_salaryheads",dboo);
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Sent alone because ALTER PROC, like CREATE PROC, must open its batch,
                        // and it runs after the ALTER TABLE above so the editable column it
                        // selects exists. The left join keeps heads with no matching deduction
                        // type, showing ddnType as NULL. The inner join drops heads whose
                        // frequencyId matches no paymentFrequency row.
                        cmdText = "ALTER proc select_SalaryHeads_All as select shId,slNo,salaryHead,payment,frequency,mindays,inleave,inSls,infull,cutRule,pytType,dd.ftype 'ddnType',sh.ddntypeId,editable  from salaryHeads sh join paymentFrequency fq on sh.frequencyId=fq.frequencyId left join deductiontypes dd on sh.ddntypeId=dd.typeId order by slNo";
                        cmdT.CommandText = cmdText; cmdT.ExecuteNonQuery();
                        // Lists one employee's rows from salarySlipSub2Temp for @pUsarId, which
                        // defaults to 2, ordered by the heads' slNo. @pDc=2 formats the amount
                        // with two decimals, and any other value uses three.
                        cmdText = "create PROC " + dboo + "show_salarySlipSubTemp_on_employeeId(@pEmployeeId smallint,@pUsarId smallint=2,@pDc smallint) as select st.shId,salaryHead,payment,case when @pDc=2 then convert(varchar,CAST(amount AS DECIMAL(12,2))) else convert(varchar,CAST(amount AS DECIMAL(12,3))) end 'amount',sh.editable from salarySlipSub2Temp st join salaryHeads sh on st.shId=sh.shId where st.employeeId=@pEmployeeId and usarId=@pUsarId order by sh.slNo";
                        checkAndRemoveProc("show_salarySlipSubTemp_on_employeeId", dboo);
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Fills the new columns on existing rows: every salary head becomes not
                        // editable, and every employee gets 'NA' text fields, zero ids and
                        // wcompanyId 1. The showPstation insert is this step's marker.
                        cmdText = "update salaryHeads set editable='N';update employees set nof='NA',popId=0,proofId=0,proofNo='NA',esiNo='NA',pfNo='NA',insNo='NA',wcompanyId=1;INSERT INTO registrytable values('empBioDataCaption','PERSONAL  AND  SERVICE  DETAILS');INSERT INTO registrytable values('showPstation','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='purchaseMrpMust'") == "0")
                {
                    // These IDENTITY_INSERT settings run before the transaction begins and belong
                    // to the connection's session, so they stay in force for the commands that
                    // follow. empStatus must accept explicit identity values for the inserts below
                    // that supply statusId, and SQL Server lets only one table per session have
                    // IDENTITY_INSERT on.
                    cmdText = "SET IDENTITY_INSERT empStatus ON;SET IDENTITY_INSERT employeeQuitRegister Off";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // One batch adds fstatus2 to empStatus, adds two statuses with explicit
                        // ids, and creates and seeds the employee-status, quit-reason and leave
                        // tables. employeeStatusSub gets one row per employee, dated by
                        // joiningdate, carrying the employee's current statusId and with keyId set
                        // to employeeId. leaveRules gets a row for each of the three leave names,
                        // and only ANNUAL LEAVE has accrued 'Y' and 30 days. The ER0 entry goes
                        // into both locationsParent and locations.
                        cmdText = "alter table empStatus add fstatus2 varchar(100);insert into empStatus(statusId,statuse) values(4,'Re Joined');insert into empStatus(statusId,statuse) values(21,'Others');create table employeeStatusSub(employeeId smallint,fdate smalldatetime default getdate(),statusId smallint default 1,remarks varchar(200) default 'NA',tt varchar(2) default 'RG',keyId int,primary key(employeeId,fdate,statusId));insert into employeeStatusSub select employeeId,joiningdate,statusId,'NA','RG',employeeId from employees;CREATE TABLE quitReasons(reasonId smallint,reason varchar(50) unique,termination char(1));insert into quitReasons values(5,'OTHER','Y');insert into quitReasons values(2,'POOR PERFORMANCE','Y');insert into quitReasons values(3,'MISBEHAVIOUR','Y');insert into quitReasons values(4,'UNAUTHORISED ABSENCE','Y');insert into quitReasons values(6,'NOT RETURNED AFTER VACATION','Y');insert into quitReasons values(8,'PERSONAL','N');insert into locationsParent values('employeeRequestNo','ER0',1,'Employee Request Ref No',1);insert into locations values('employeeRequestNo','ER0',1,'Employee Request Ref No',1);CREATE TABLE leaveNames(leaveId smallint,leaveName varchar(40) UNIQUE);CREATE TABLE leaveReasons(reasonId smallint,reason varchar(50) unique);CREATE TABLE leaveRules(leaveId smallint primary key,requiredMonth float,leaveDays float,accrued char(1),minMonth float,lmyUserId smallint,lmyDateId int);CREATE TABLE leaveStatus(statusId smallint,fstatus varchar(25));insert into leaveNames values(2,'CASUAL LEAVE');insert into leaveNames values(3,'SICK LEAVE');insert into leaveNames values(4,'ANNUAL LEAVE');insert into leaveReasons values(1,'UN WELL');insert into leaveReasons values(2,'FAMILY PROBLEM[S]');insert into leaveReasons values(5,'UN HEALH');insert into leaveReasons values(6,'PERSONAL PURPOSE');insert into leaveReasons values(7,'FOR LEAVE SURRENDER');insert into leaveRules values(2,12,12,'N',1,1,101038164);insert into leaveRules values(3,12,12,'N',1,1,101038164);insert into leaveRules values(4,12,30,'Y',1,1,101038164);";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // The named unique constraint is removed and fdate is made NOT NULL here
                        // because SQL Server allows a primary key only on NOT NULL columns, and
                        // the key added below covers fdate.
                        cmdText = "alter table employeeQuitRegister drop constraint UQ__employeeQuitRegi__791F9ACC;alter table employeeQuitRegister alter column fdate smalldatetime not null;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Switched off inside the step once the explicit-id inserts are done, so
                        // later commands on this connection run with it off.
                        cmdText = "SET IDENTITY_INSERT empStatus Off;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // The new primary key allows at most one quit-register row per employee
                        // per fdate. If existing rows break that, the statement fails and the
                        // whole step rolls back. fstatus2 is copied from statuse in this separate
                        // command, after the ALTER that added it has run.
                        cmdText = "alter table employeeQuitRegister add constraint employee_same_day_duplicate_entry primary key(employeeId,fdate);update empStatus set fstatus2=statuse;INSERT INTO registrytable values('purchaseMrpMust','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='dfEmpDepartmentId'") == "0")
                {
                    // This check and its insert run before the transaction starts. A stateId entry
                    // written here therefore stays even if the step below rolls back, and a retry
                    // finds it and adds no second one.
                    if (DbModule.getSingleFieldT("companyTable", "COUNT(*) 'entries'", "fentry='stateId'") == "0")
                    {
                        cmdText = "INSERT INTO companyTable values('stateId','5')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;
                    try
                    {
                        // Returns the in-credit and availed figures for an employee and a leave
                        // name, matched through leaveNames. Each procedure in this step goes in
                        // its own command because CREATE PROC must open its batch.
                        cmdText = "create proc get_outStanding_leave_on_employeeid_leaveName(@pEmployeeId smallint,@pLeaveName varchar(40))as select incredit,availed from employeeOsLeaveSub sb join leaveNames Lv on sb.leaveId=Lv.leaveId  where employeeId=@pEmployeeId and leaveName=@pLeaveName";
                        cmdT.CommandText = cmdText;

                        cmdT.ExecuteNonQuery();
                        // Returns every leaveRules column for the leave with the given name.
                        cmdText = "create proc get_leaveRules_on_leaveName(@pLeaveName varchar(40)) as select Lr.* from leaveRules Lr join leaveNames Lv on Lr.leaveId=Lv.leaveId  where leaveName=@pLeaveName";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // Dates come back as text in style 103, day/month/year. Rows whose
                        // statusId has no leaveStatus match are dropped, because the filter on
                        // st.fstatus is never true for the NULLs the left join supplies.
                        cmdText = "create proc get_availed_leave_details_on_employeeId_leaveName(@pEmployeeId smallint, @pLeaveName varchar(40),@pStatus varchar(20))as select entryNo,convert(varchar,availedDate,103) 'availedDate', availedAm,convert(varchar,rejoinDate,103) 'rejoinDate',  rejoinAm,leaveInCredit,convert(varchar,baseDate4NextCalc,103) 'baseDate4NextCalc'              from employeeLeaveRegister er                join leaveNames Lv on er.leaveId=Lv.leaveId            left join leaveStatus st on er.statusId=st.statusId where employeeId=@pEmployeeId and leaveName=@pLeaveName and st.fstatus=@pStatus";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        // The semicolons inside the quoted formName value belong to that one
                        // string and do not split statements. The rename at displayOrder 12260 is
                        // applied to both menubar and menubarParent. dfEmpDepartmentId, one of the
                        // two registry rows added here, is this step's marker.
                        cmdText = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('HR Management','Emp Quit Register',11585,'Manage Employee Termination/Resignsation;EmployeeQuitRegister;71;menu',0,0,0,71);update menubar set submenua='Purchase Report' where displayOrder=12260;update menubarparent set submenua='Purchase Report' where displayOrder=12260;INSERT INTO registrytable values('dfEmpDepartmentId','1');INSERT INTO registrytable values('empQuitRequestOnAproval','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='estimatePermission2Admin'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // ALTER COLUMN fails while a default constraint is bound to the column, so
                        // the default's name for exciseDutyRs, then mrp, is looked up in the
                        // catalog views and dropped with dynamic SQL, with quotename bracketing
                        // the name. @pDfName is reset to NULL between lookups because a SELECT
                        // assignment matching no row leaves the variable unchanged. Without the
                        // reset, the first name would be dropped a second time. A column without a
                        // default is simply skipped.
                        cmdText = "declare @pDfName nvarchar(128),@pDropStmt nvarchar(400); select @pDfName=dc.name from sys.default_constraints dc join sys.columns c on dc.parent_object_id=c.object_id and dc.parent_column_id=c.column_id where dc.parent_object_id=object_id('purchaseSub') and c.name='exciseDutyRs'; if @pDfName is not null begin set @pDropStmt='alter table purchaseSub drop constraint ' + quotename(@pDfName); exec(@pDropStmt) end; set @pDfName=null; select @pDfName=dc.name from sys.default_constraints dc join sys.columns c on dc.parent_object_id=c.object_id and dc.parent_column_id=c.column_id where dc.parent_object_id=object_id('purchaseSub') and c.name='mrp'; if @pDfName is not null begin set @pDropStmt='alter table purchaseSub drop constraint ' + quotename(@pDfName); exec(@pDropStmt) end;alter TABLE purchaseSub alter column exciseDutyRs float;alter TABLE purchaseSub alter column mrp float;INSERT INTO registrytable values('hospitalDrInNextLine','0');INSERT INTO registrytable values('estimatePermission2Admin','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='paymentRequestSlOk'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // @pPrTypeId picks one of three result shapes, and any other value returns
                        // no result set. For type 1, Due is the absolute difference between the
                        // account's journal debit and credit totals before @pDate, with a missing
                        // total counted as 0: debits 200 and credits 500 give Due 300 and yn 'Y'.
                        // yn is 'N' when either total is missing. lastPaidOn is the latest such
                        // debit date, in style 3. Types 2 and 3 return a fixed empty date, Due 0
                        // and yn 'Y', and only type 3 also matches checking rows on slNo.
                        cmdText = "create PROC " + dboo + "get_paymentRequest_approved_list_between_dates(@pStage smallint,@pDate smalldatetime,@pFirmId smallint=1, @pDate1 smalldatetime,@pDate2 smalldatetime,@pAr1 char(1)='Y',@pAr2 char(1)='N',@pPrTypeId smallint=1)as IF @pPrTypeId=1 begin select sb.srcId,sb.accId,c.custNo+','+c.customer + ' [Rq#' + pm.entryNo + ']' 'customer', \tcase when j3.lastPaidOn is null then '' else convert(varchar,j3.lastPaidOn,3) end 'lastPaidOn', ABS(case when j.debitAmount is null then 0 else j.debitAmount end - case when j2.creditAmount is null then 0 else j2.creditAmount end) 'Due', sb.amount 'payment',case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'yn',sb.slNo,st.fstatus  from prcheCkingSub cb join paymentRequestSub sb on cb.srcId=sb.srcId and cb.accId=sb.accId join paymentRequestMaster pm on cb.srcId=pm.srcId   join PRStatus st on sb.statusId=st.statusId join customers c on sb.accId=c.accId \tLEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId  \t\t where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId \tLEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId  \t\t where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId \tLEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId  \t\t where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId where cb.approved in(@pAr1,@pAr2) and (cb.fdate between @pDate1 and @pDate2) and cb.stage=@pStage     and pm.prTypeId=1 and pm.firmId=@pFirmId order by cb.fdate,cb.srcId,cb.slNo end ELSE IF @pPrTypeId=2 begin select sb.srcId,sb.accId,employeeNo+','+employee + ' [Rq#' + pm.entryNo + ']' 'customer','' 'lastPaidOn',0 'Due',sb.amount 'Payment',            'Y' 'yn',sb.slNo,st.fstatus \t\t from prcheCkingSub cb join paymentRequestSub sb on cb.srcId=sb.srcId and cb.accId=sb.accId join paymentRequestMaster pm on cb.srcId=pm.srcId   join PRStatus st on sb.statusId=st.statusId join employees e on sb.accId=e.employeeId      where cb.approved in(@pAr1,@pAr2) and (cb.fdate between @pDate1 and @pDate2) and cb.stage=@pStage     and pm.prTypeId=2 and pm.firmId=@pFirmId order by cb.fdate,cb.srcId,cb.slNo end ELSE IF @pPrTypeId=3 begin select sb.srcId,sb.accId,a.account + ' [Rq#' + pm.entryNo + ']' 'customer','' 'lastPaidOn',0 'Due',sb.amount 'Payment',            'Y' 'yn',sb.slNo,st.fstatus \t\t from prcheCkingSub cb join paymentRequestSub sb on cb.srcId=sb.srcId and cb.accId=sb.accId and cb.slNo=sb.slNo join paymentRequestMaster pm on cb.srcId=pm.srcId   join PRStatus st on sb.statusId=st.statusId join accounts a on sb.accId=a.accId      where cb.approved in(@pAr1,@pAr2) and (cb.fdate between @pDate1 and @pDate2) and cb.stage=@pStage     and pm.prTypeId=3 and pm.firmId=@pFirmId order by cb.fdate,cb.srcId,cb.slNo end";
                        checkAndRemoveProc("get_paymentRequest_approved_list_between_dates",dboo);

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // A separate command for the same reason as the first step's marker: it
                        // cannot follow CREATE PROC in one batch.
                        cmdText = "INSERT INTO registrytable values('paymentRequestSlOk','1')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='itemsMasterDuplicateOK'") == "0")
                {
                    tran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tran;

                    try
                    {
                        // Seeds eight registry defaults in one batch. itemsMasterDuplicateOK, one
                        // of them, is this step's marker, so all eight go in together or not at
                        // all.
                        cmdText = "INSERT INTO registrytable values('printMrpInBarcode','0');INSERT INTO registrytable values('itemsMasterDuplicateOK','0');INSERT INTO registrytable values('printMrpWithCoInBar','0');INSERT INTO registrytable values('maxQtyAllowed','6');INSERT INTO registrytable values('maxMrpAllowed','9');INSERT INTO registrytable values('maxMwpAllowed','9');INSERT INTO registrytable values('twoRestimates','0');INSERT INTO registrytable values('twoRsales','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        tran.Commit();
                    }
                    catch (System.Exception err)
                    {
                        tran.Rollback();
                        retStr = "Q" + err.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
            }
            catch (System.Exception err)
            {
                // retStr already holds "Q..." when the exception came from an error-logging insert
                // inside a step's catch block, so that step's message is kept. Otherwise, for
                // example when a marker check or BeginTransaction throws, this message is used. No
                // rollback happens here, and no row is written to configureDatabaseErrMsg.
                if (retStr == "Y")
                    retStr = "Q" + err.Message.ToString();
            }
            // This is still "Y" when no error occurred, including when every marker was
            // already present.
            return retStr;
        }
    }
}
