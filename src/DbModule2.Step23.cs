/*
 * Brings a SQL Server database schema forward through four upgrade steps. Each step is guarded by
 * a marker row in registryTable (pharma282OK, pharma283OK, pharma284OK, pharma291OK), so a step
 * that is already applied is skipped on later calls. configureDatabase23 runs the steps in that
 * order on the shared connection DbModule.con, through the static command cmdT. Most of each
 * step's statements share one SqlTransaction, and the transaction's last insert writes the step's
 * marker just before the commit. A step that throws is rolled back, its error is logged to
 * configureDatabaseErrMsg and returned with a "Q" prefix, and the later steps are not attempted.
 * The result is "Y" when every step either ran or was already marked done.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using System.Net.Mail;
using Microsoft.Win32;
using System.Security.Cryptography;
using ADODB;


namespace Welsaren
{
   public static partial class DbModule2
    {
       /// <summary>
       /// Returns "Y" on success or "Q" plus an error message. The method never opens DbModule.con,
       /// so the connection must already be open. Later steps depend on earlier ones:
       /// select_SalaryHeads_all in step 283 joins deductionTypes, which step 282 creates, so the
       /// steps must keep this order.
       /// </summary>
       public static String configureDatabase23()
       {
           // msg starts as "Y" and changes only on failure. This lets the outer catch tell whether
           // a step has already stored its own error text.
           string msg = "Y";
           string cmdstr = "";
            // Only the two CREATE PROC statements built with dbo, and their matching
            // checkAndRemoveProc calls, use this prefix. When DbModule.online is false those
            // procedures get no schema prefix, like every other object created here.
            string dbo = DbModule.online == true ? "dbo." : "";
            // A new command is made on each call, so its Transaction starts unset. The statements
            // before the first BeginTransaction therefore run outside any transaction.
            cmdT = new SqlCommand();

            
            try
            {
                cmdT.Connection = DbModule.con;

                // getSingleFieldT returns the count as text, so "0" means no registryTable row has
                // fentry 'pharma282OK' and step 282 still has to run.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma282OK'") == "0")
                {
                    // These column changes run before the transaction and commit one by one. Each
                    // is guarded by fieldExists, so if the transactional part below fails and the
                    // step is retried, they are skipped instead of failing on a column that is
                    // already gone or already there.
                    if (fieldExists("employees", "lmyDate"))
                    {
                        cmdstr = "alter table employees drop column lmyDate;";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                    }
                    if (!fieldExists("employees", "cyUserId"))
                    {
                        cmdstr = "alter table employees add cyUserId smallint;";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                    }
                    if (!fieldExists("employees", "lmyDateId"))
                    {
                        cmdstr = "alter table employees add lmyDateId int;";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                    }

                    // In SQL Server, adding a nullable column with a default leaves existing rows
                    // NULL. The update batch further down therefore sets stateId to 0 on every
                    // row.
                    if (!fieldExists("employeeAddressSub", "stateId"))
                    {
                        cmdstr = "alter table employeeAddressSub add stateId smallint default 0;";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                    }

                    SqlTransaction Tn;
                    Tn = DbModule.con.BeginTransaction();
                    // SqlCommand will not run on a connection that has a pending transaction
                    // unless that transaction is assigned to it. Every statement from here to the
                    // marker insert then commits or rolls back together; the column changes above
                    // are not part of it.
                    cmdT.Transaction = Tn;



                    try
                    {
                        // @pType picks the filter. 'D' matches the designation whose name equals
                        // @pEntry, 'S' or 'L' match every designation with that ftype, and 'N'
                        // (the default) takes all; any other letter selects nothing. Every branch
                        // keeps only payroll='Y' employees of @pFirmId. Style 3 prints dates as
                        // dd/mm/yy, and Status reads as the status name, ' on/wef ', then the
                        // status date. If no designation is named @pEntry, the 'D' comparison is
                        // against NULL and returns no rows.
                        cmdstr = "create PROC " + dbo + "get_employees_list_on_Designation_or_type(@pType char(1)='N',@pEntry Varchar(70)='NA',@pFirmId smallint=1)as"
+ " IF @pType='D'  "
+ "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,convert(varchar,joiningdate,3) 'DoJ',"
+ "   st.statuse + ' on/wef ' + convert(varchar,statusdate,3) 'Status'"
+ "		 from employees e join empStatus st on e.statusId=st.statusId join designations d on e.designationId=d.designationId"
+ "	where e.designationId=(select designationId from designations where designation=@pEntry)  and e.firmId=@pFirmId and e.payroll='Y' order by e.slNo "

+ " ELSE IF @pType='S' OR @pType='L' "
+ "	select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,convert(varchar,joiningdate,3) 'DoJ',"
+ "   st.statuse + ' on/wef ' + convert(varchar,statusdate,3) 'Status'"
+ "		 from employees e join empStatus st on e.statusId=st.statusId join designations d on e.designationId=d.designationId"
+ "	 where e.designationId IN(select designationId from designations where ftype=@pType) "
+ "	and e.firmId=@pFirmId and e.payroll='Y' order by d.dpNo,e.slNo "

 + " ELSE IF @pType='N' "
+ "	select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,convert(varchar,joiningdate,3) 'DoJ', "

+ "   st.statuse + ' on/wef ' + convert(varchar,statusdate,3) 'Status'"
+ "		 from employees e join empStatus st on e.statusId=st.statusId join designations d on e.designationId=d.designationId"
+ "	where e.firmId=@pFirmId and e.payroll='Y' order by d.dpNo,e.slNo ";

                        // Runs with the same name and prefix before the CREATE PROC below; in SQL
                        // Server that CREATE fails if a procedure of that name already exists.
                        checkAndRemoveProc("get_employees_list_on_Designation_or_type",dbo);

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                       // Both tables are dropped here and recreated further down with new
                       // definitions. If either table is absent this DROP throws, and the whole
                       // step rolls back.
                       cmdstr = "DROP TABLE salarySlipSubTemp;drop TABLE divisions";
                         cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();



                        // This batch uses cyUserId, lmyDateId and stateId, which were added by
                        // earlier separate commands. SQL Server compiles a whole batch before
                        // running it, so a column added inside the same batch could not be
                        // referenced. cyUserId copies lmyUserId and every employee gets lmyDateId
                        // 1111. The menubar rows at display orders 11660 and 11665 are deleted,
                        // and two rows with those orders go into menubarParent only. Their
                        // formName values differ only in the last semicolon-separated part. Two
                        // registry settings are added, and the SalaryBillNo row goes into both
                        // locationsParent and locations.
                        cmdstr = "update employeeAddressSub set stateId=0; "
 + "update employees set cyUserId=lmyUserId,lmyDateId=1111; "
+ "update qualifications set qualification='OTHERS' WHERE qualificationiD=4; "
                    + "update pobs set pob='KOLLAM' WHERE pobId=2; "
                    + "update experiences set experience='OTHERS' WHERE experienceId=2; "

                        + "delete from menubar where displayOrder in(11660,11665); " 
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                        + "values('Payroll','Salary to Labourer [Preparation]',11660,'Prepare Salary to Labourer;SalarySlip;705;lab',0,0,0,705); "
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                        + "values('Payroll','Salary to Staff [Preparation]',11665,'Prepare Salary to Staff;SalarySlip;705;staf',0,0,0,705); "

                        +"INSERT INTO registrytable values('absentCutRateRate','1'); "
                        +"INSERT INTO registrytable values('cutOffDate','2017-03-31'); "

                        + "insert into locationsParent values('SalaryBillNo','S100',1,'Salary Bill No',1); "
                        + "insert into locations values('SalaryBillNo','S100',1,'Salary Bill No',1);";
                       
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        // salarySlipSubTemp is rebuilt after the drop above, and attendanceSub
                        // gains overtime in the same batch. The update that sets overtime to 0
                        // sits in the next batch so that the column exists when that batch
                        // compiles.
                        cmdstr = "CREATE TABLE salarySlipSubTemp(employeeId smallint,paidupto smalldatetime,locationid smallint, "
+ " shId smallint,amount float,usarId smallint,smId smallint) "
+" alter table attendanceSub add overtime float"; 
                       cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // Division 1 is the 'GENERAL' row inserted here, so the UPDATE points
                        // every department at it. division is unique, so a second row with the
                        // same name would fail the whole step.
                        cmdstr = "CREATE TABLE divisions(divisionId smallint,division varchar(50) unique,slNo smallint,divisionx nvarchar(200));"
                            + "INSERT INTO divisions VALUES(1,'GENERAL',1,'NA');"
                            + "INSERT INTO divisions VALUES(2,'OPERAIONS',2,'NA');"
                            + "INSERT INTO divisions VALUES(3,'ADMINISTRATION',3,'NA');"
                            + "UPDATE departments set divisionId=1;"
                            +"update attendanceSub set overtime=0;"
                            ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // Returns one date string in style 103 (dd/mm/yyyy): the day after the
                        // latest paidUpto among the employee's slips whose master has billType R,
                        // U or A. A last paid day at a month's end therefore gives the first day
                        // of the next month. If the employee has no such slip, MAX yields NULL and
                        // employees.Salarywef is used instead.
                        cmdstr = "CREATE proc get_salary_wef_on_employeeId(@pEmployeeId smallint)as"
 + " declare @pWef as varchar(15) "
 + " set @pWef=(select convert(varchar,max(sb.paidUpto)+1,103)  "
+" 	 from salarySlipSub sb join salarySlipMaster sm on sb.srcId=sm.srcId"
+"   where sb.employeeId=@pEmployeeId and sm.billType in('R','U','A')) "
 + " if @pWef is null "
 +" begin set @pWef=(select convert(varchar,Salarywef,103) from employees where employeeId=@pEmployeeId)end "
 + " select @pWef";


                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // loanStatus gets ids 1 to 13, with fstatus unique. The values are
                        // inserted by position, so they must follow the column order statusId,
                        // fstatus, statusx.
                        cmdstr = "create table loanStatus(statusId smallint, fstatus varchar(50) unique,statusx nvarchar(200)); "

                            + "insert into loanStatus values(1,'Created','NA');"
                            + "insert into loanStatus values(2,'Checked','NA');"
                            + "insert into loanStatus values(3,'Over Checked','NA');"
                            + "insert into loanStatus values(4,'Finance Approved','NA');"
                            + "insert into loanStatus values(5,'Rejected','NA');"
                            + "insert into loanStatus values(6,'GM Approved','NA');"
                            + "insert into loanStatus values(7,'Bill Created','NA');"
                            + "insert into loanStatus values(8,'Availed','NA');"
                            + "insert into loanStatus values(9,'Being Repaid','NA');"
                            + "insert into loanStatus values(10,'Under Arreas','NA');"
                            + "insert into loanStatus values(11,'Consolidated','NA');"
                            + "insert into loanStatus values(12,'Written Off','NA');"
                            + "insert into loanStatus values(13,'Loan Closed','NA');"
                            ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // deductionTypes gets ids 1 to 6.
                        // get_salarySub_on_smId_employeeId_monthYear below fills id 5 from
                        // journalSub, and id 6 is given to every salary head with payment='N' a
                        // few statements later.
                        cmdstr = "create table deductionTypes(typeId smallint, ftype varchar(50) unique,typex nvarchar(200));"

                            + "insert into deductionTypes values(1,'Govt Fee','NA');"
                            + "insert into deductionTypes values(2,'Loans','NA');"
                            + "insert into deductionTypes values(3,'Penalty','NA');"
                            + "insert into deductionTypes values(4,'Salary Advance','NA');"
                            + "insert into deductionTypes values(5,'Daily Advance','NA');"
                            + "insert into deductionTypes values(6,'Others','NA');"
                            ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // Returns only the type names, in typeId order, so 'Govt Fee' comes first
                        // and 'Others' last.
                        cmdstr = "CREATE proc get_deductionTypes_all as "
                            +"select ftype from deductionTypes order by typeId" ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // ddnType is replaced by the numeric ddnTypeId. salarySlipMaster is
                        // dropped here and recreated with a new column set in step 283, so it does
                        // not exist between a committed 282 and a committed 283.
                        cmdstr = "alter table salaryheads drop column ddnType; "
                            + "alter table salaryheads add  ddnTypeId smallint; "
                            +"drop TABLE salarySlipMaster" ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // This runs as a separate batch so that ddnTypeId exists when it compiles.
                        // Heads with payment='N' get type 6 ('Others'). Heads with payment='Y' get
                        // 0, which has no deductionTypes row, so the left join in
                        // select_SalaryHeads_all shows a NULL ddnType for them.
                        cmdstr = "update salaryheads set ddnTypeId=6 where payment='N'; "
                            + "update salaryheads set ddnTypeId=0 where payment='Y'" ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // The first half returns the stored salarySub lines of salary master
                        // @pSmId. The second half adds one line per salary head with ddnTypeId 5.
                        // That line carries the sum of the employee's journalSub amounts (accId =
                        // @pEmployeeId) whose source fdate falls between @pFrom and @pTo; the sum
                        // is tagged ddnTypeId 5 so it joins only to those heads. A head with no
                        // matching journal total gets employeeId 0 and is then removed by the
                        // final >0 filter. UNION drops duplicate lines, and rows are sorted by
                        // employeeId.
                        cmdstr = "CREATE proc get_salarySub_on_smId_employeeId_monthYear(@pSmId int=0,@pDc smallint,@pEmployeeId smallint,@pMonthYear varchar(25), "
                            +"@pStatusId1 smallint,@pStatusId2 smallint,@pFrom smalldatetime,@pTo smalldatetime)as  declare @pSlNo smallint " 
                            + "select sm.employeeId,sb.shId,amount from salaryMaster sm join  "
                            +"salarySub sb on sb.smId=sm.smId where sm.smId=@pSmId UNION "
                            + "select case when sb.accId is null then 0 else sb.accId end 'employeeId',shId,case when sb.amount is null then 0 else sb.amount end 'amount' from salaryHeads sh left join "
                            + "(select accId,5 'ddnTypeId',sum(amount) 'amount' from journalSub sb where accId=@pEmployeeId and "
                            +" srcid in (select srcId from sources where fdate between @pFrom and @pTo) group by sb.accId)sb on sh.ddnTypeId=sb.ddnTypeId where sh.ddnTypeId=5 "
                            +" and case when sb.accId is null then 0 else sb.accId end>0 order by employeeId";

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // The marker is the last statement in the transaction, so it commits only
                        // together with every change above. After a rollback it is absent, and the
                        // step runs again on the next call.
                        cmdstr = "INSERT INTO registryTable VALUES ('pharma282OK','1')";

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        Tn.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback also undoes the marker insert. Single quotes are removed
                        // from the exception text because it goes inside a quoted SQL literal,
                        // where a quote would end the string early.
                        Tn.Rollback();
                        msg = "Q" + ex.Message.ToString();
                        cmdstr = "INSERT INTO configureDatabaseErrMsg values(1,'"+ex.ToString().Replace("'","")+"')";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // Returning here leaves every later step unapplied; their markers stay
                        // absent.
                        return msg;
                    }
                }



                // Step 283 builds on 282. It reads ddnTypeId and deductionTypes, and it recreates
                // salarySlipMaster after 282 dropped it.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma283OK'") == "0")
                {

                    SqlTransaction Tn;
                    Tn = DbModule.con.BeginTransaction();
                    cmdT.Transaction = Tn;



                    try
                    {
                        // ddnTypeId shows 0 when it is NULL. ddnType comes from the left join and
                        // is NULL for any head whose id has no deductionTypes row, such as the 0
                        // that step 282 gives to payment heads.
                        cmdstr = "alter proc select_SalaryHeads_all as "
                            +"select shId,slNo,salaryHead,payment,frequency,mindays,inleave,inSls,infull,cutRule,pytType,dt.ftype 'ddnType', "
                            +"case when sh.ddnTypeId is null then 0 else sh.ddnTypeId end 'ddnTypeId' "
                            +"from salaryHeads sh join paymentFrequency fq on sh.frequencyId=fq.frequencyId left join deductionTypes dt on sh.ddnTypeId=dt.typeId order by slNo" ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // srcId is an IDENTITY key and entryNo is unique. When an insert leaves
                        // them out, statusId defaults to 1, statusDate to the insert time and
                        // leaveSrcId to 0.
                        cmdstr = "CREATE TABLE salarySlipMaster(srcId int IDENTITY,entryNo varchar(25) unique,fdate smalldatetime,grossBill float, "
                            + "netBill float,paidupto smalldatetime,locationid smallint,employeeId smallint,remarks varchar(400), "
                            + "statusId smallint DEFAULT 1,cyUserId smallint,lmyUserId smallint,lmyDateId int,monthYear varchar(25), "
                            + "fId smallint,ftype char(2),statusDate smalldatetime  DEFAULT getdate(),billtype char(1),leaveSrcId int DEFAULT 0)";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        // Both branches hide designations whose name starts with 'TEMP' and those
                        // with designationId 10 or less. 'A' returns all the rest; any other
                        // letter returns only those with that ftype.
                        cmdstr = "ALTER PROC select_designations_all(@pType char(1)='A') AS if @pType='A' "
                          + "SELECT dpNo,designationId,designation,acronym,ftype "
                     + "FROM designations where substring(designation,1,4)<>'TEMP'  and designationId>10 ORDER BY dpNo else "
                     + "SELECT dpNo,designationId,designation,acronym,ftype "
                     + "FROM designations where substring(designation,1,4)<>'TEMP'  and designationId>10 and ftype=@pType ORDER BY dpNo ";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        // Each branch is a UNION of two lists. The first lists employees already
                        // on attendance sheet @pAmId, with their Present and Over Time values. The
                        // second lists matching payroll employees of @pFirmId who are not yet on
                        // the sheet, with those two cells blank. 'D' matches by designation name,
                        // 'E' by the supervisor whose employee name is @pEntry, and 'L' or 'S' by
                        // designation ftype. Duty Total counts a 'P' day as 1 and an 'M' or 'N'
                        // day as half between @pFrom and @pTo, so 20 'P' and 3 'M' give 21.5. O/T
                        // Total sums overtime on days not marked 'A'.
                        cmdstr = "ALTER proc get_employees_list_on_amId(@pAmId int,@pEntry Varchar(70),@pType char(1),@pFirmId smallint=1, @pFrom smalldatetime,"
                            +"@pTo smalldatetime)as if @pType='D'  select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,sb.present 'Present [P/A/M/N]',sb.overtime 'Over Time', "
                            +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',  " 
                            +" CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo	"
                     + "	 from attendanceSub sb join employees e on sb.employeeId=e.employeeId join empStatus st on e.statusId=st.statusId  "
                    +" join designations d on e.designationId=d.designationId "
                     + "	left join (select sb.employeeId,count(*) 'ful'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"	left join (select sb.employeeId,count(*) 'haf'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  " 
                    +" left join (select sb.employeeId,sum(overtime) 'ot'   "
                    +" from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId where sb.amId=@pAmId"
                     + " UNION "
                     + "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,'' 'Present [P/A/M/N]','' 'Over Time', "
                            +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',  " 
                            +" CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo	"
                     + "	 from employees e join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId "
                     + "	left join (select sb.employeeId,count(*) 'ful'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"	left join (select sb.employeeId,count(*) 'haf'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  "
                    +" left join (select sb.employeeId,sum(overtime) 'ot'   "
                    +" from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId where e.designationId=(select designationId from designations where designation=@pEntry) "
                     + "	and e.firmId=@pFirmId and e.payroll='Y' and e.employeeId not in(select employeeId from attendanceSub where amId=@pAmId)  order by d.dpNo,e.slNo "

                     + " else if @pType='E' "
                         + "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,present 'Present [P/A/M/N]',overtime 'Over Time', "
                            +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',  " 
                            +" CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo	"
                         + "	 from attendanceSub sb join employees e on sb.employeeId=e.employeeId join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId  "
                         + "	left join (select sb.employeeId,count(*) 'ful'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"	left join (select sb.employeeId,count(*) 'haf'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  "
                    +" left join (select sb.employeeId,sum(overtime) 'ot'   "
                    +" from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId where sb.amId=@pAmId"
                         + " UNION "
                         + "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,'' 'Present [P/A/M/N]','' 'Over Time', "
                           +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',  " 
                            +" CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo	"
                         + "	 from employees e join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId "
                         + "	left join (select sb.employeeId,count(*) 'ful'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"	left join (select sb.employeeId,count(*) 'haf'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  "
                    +" left join (select sb.employeeId,sum(overtime) 'ot'   "
                    +" from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId"
                         + " where e.superVisorId=(select employeeId from employees where employee=@pEntry) "
                     + "	and e.firmId=@pFirmId and e.payroll='Y' and e.employeeId not in(select employeeId from attendanceSub where amId=@pAmId)  order by d.dpNo,e.slNo "

                     + " else if @pType='L' OR @pType='S' "
                     + "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,present 'Present [P/A/M/N]'"
                     + ",overtime 'Over Time',"
                            +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',  " 
                            +" CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo	"
                     + "	 from attendanceSub sb join employees e on sb.employeeId=e.employeeId join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId  "
                    +"left join (select sb.employeeId,count(*) 'ful'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"left join (select sb.employeeId,count(*) 'haf'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  "
                    +" left join (select sb.employeeId,sum(overtime) 'ot'   "
                    +" from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId"
                     + " where sb.amId=@pAmId"
                     + " UNION "
                     + "select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation "
                     + ",'' 'Present [P/A/M/N]','' 'Over Time'"
                     + ",convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 "
                     + "else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',CAST(case when am3.ot is null then 0 else am3.ot "
                     + "end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo"
                     + "		 from employees e join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId "
                    +"	left join (select sb.employeeId,count(*) 'ful'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"	left join (select sb.employeeId,count(*) 'haf'  "
                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  "
                    +" left join (select sb.employeeId,sum(overtime) 'ot'   "
                    +" from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId where "
                     + "e.designationId IN(select designationId from designations where ftype=@pType) "
                     + "and e.firmId=@pFirmId and e.payroll='Y' and e.employeeId not in(select employeeId from attendanceSub where amId=@pAmId)  order by d.dpNo,e.slNo"; 
                     
                        // DECIMAL(4,1) holds at most 999.9, so a duty or overtime total above that
                        // raises a conversion error when the procedure runs.
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // The composite key lets each account appear once per category. The
                        // payment account procedures below treat a row here as an account chosen
                        // for payments in that category.
                        cmdstr = "CREATE TABLE account4payment(accId smallint,catId smallint,PRIMARY KEY(accId,catId))";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // @pCategory is turned into a catId; a name with no match gives NULL, and
                        // then both halves return nothing. The first half lists the accounts
                        // already in account4payment for that category, marked 'Y'. The second
                        // half lists the other candidates, marked blank: accounts whose main head
                        // is DIRECT or INDIRECT EXPENSES, and accounts under a BANK WITH OVERDRAFT
                        // or CASH AT BANK subhead of headtype 'U'. Both halves keep only accounts
                        // linked to the category in accountvscategory, and S# is always 0.
                        cmdstr =  "create PROC get_accounts_for_payment_all(@pCategory varchar(50)='GENERAL') AS declare @pCatId smallint;"
                            + "set @pCatId=(select catId from accountcategories where fcategory=@pCategory) "
                +"SELECT 0 'S#',accId,account,subheadId,'Y' 'Type [Y/N]' FROM accounts "
                +"where accId in(Select accId from account4payment where catId=@pCatId) and accId in(select accId from accountvscategory where catId=@pCatId) UNION "

                +"SELECT 0 'S#',accId,account,subheadId,'' 'Type [Y/N]'  FROM accounts "
                +"where (mainheadId in(select headId from heads  where head in('DIRECT EXPENSES','INDIRECT EXPENSES')) OR "
                +"subheadId in(select headId from heads  where head in('BANK WITH OVERDRAFT','CASH AT BANK') AND headtype='U'))  "

                +"AND accId NOT in(Select accId from account4payment where catId=@pCatId) and accId in(select accId from accountvscategory where catId=@pCatId) ORDER BY subheadId,account";


                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        // Returns only the accounts already chosen in account4payment and linked
                        // to the category, in the same order as the list above.
                        cmdstr = "CREATE PROC get_accounts_for_payment_specific(@pCategory varchar(50)='GENERAL') AS declare @pCatId smallint;"
                            + "set @pCatId=(select catId from accountcategories where fcategory=@pCategory) "
                            + "SELECT accId,account FROM accounts where accId in(Select accId from account4payment where catId=@pCatId)  and accId in(select accId from accountvscategory where catId=@pCatId) ORDER BY subheadId,account";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // Lists the names of the category's accounts flagged rpAccount='Y',
                        // leaving out every account whose main head is DIRECT or INDIRECT
                        // EXPENSES.
                        cmdstr = "CREATE PROC select_accounts_for_receipt_on_account_Category_rpOnly(@pCategory varchar(50)='GENERAL') AS " 
                            + "  declare @pCatId smallint;set @pCatId=(select catId from accountcategories where fcategory=@pCategory) "
                            + "select account from accounts a where a.accId in(select accId from accountVsCategory av where catId=@pCatId and av.rpAccount='Y') "
                            + "and a.accId not in(SELECT accId FROM accounts where mainheadId in(select headId from heads where head in('DIRECT EXPENSES','INDIRECT EXPENSES'))) "
                            +"order by a.account" ;
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // The ADD and the update that fills existing rows with 'NA' run as
                        // separate commands, so the new column exists when the update compiles.
                        cmdstr = "alter table paymentRequestSub add particulars varchar(200)";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        cmdstr = "update paymentRequestSub set particulars='NA'";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // @pParticulars defaults to 'NA', so a caller that passes only the first
                        // four values stores the same placeholder as the rows updated above.
                        cmdstr = "ALTER proc add_paymentRequestSub(@pSrcId int,@pAccId smallint,@pAmount float,@pSlNo smallint,@pParticulars varchar(200)='NA')as  "
                             + "insert into paymentRequestSub(srcId,accId,amount,slNo,particulars) "
                             + " values(@pSrcId,@pAccId,@pAmount,@pSlNo,@pParticulars)";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();



                        // Counts payment-request lines of the firm whose statusId is below
                        // @pStatusId. Type 1 counts lines whose customer csb is one of the four
                        // letters (L, S, T, D by default) and selects that count directly. Type 2
                        // counts lines whose accId is an employee with a designation of ftype
                        // @pType, and type 3 counts all type-3 lines. Types 2 and 3 store the
                        // count in @pEntries. The final select returns @pEntries with NULL turned
                        // into 0, so for type 1 it returns 0 as a second result.
                        cmdstr ="create PROC " + dbo + "get_paymentRequest_count_approval_list(@pStatusId smallint,@pDate smalldatetime,@pPrTypeId smallint=1, "
                    +"@pFirmId smallint=1,@pCsb1 char(1)='L',@pCsb2 char(1)='S',@pCsb3 char(1)='T',@pCsb4 char(1)='D',@pType char(1)='')as Declare @pEntries smallint "
                    +"if @pPrTypeId=1 "
                    +"	select count(*)"
                    +"	from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId  "
                    +"	join customers c on sb.accId=c.accId WHERE pm.prTypeId=1 and c.csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4)  "
                    +"	   and sb.statusId<@pStatusId and pm.firmId=@pFirmId else if @pPrTypeId=2 "
                    + "set @pEntries =(select count(*) "
                    + "	from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId  "
                    + "	WHERE sb.accId in(select employeeId from employees where designationId IN(select designationId from designations where ftype=@pType))    "
                    + "and pm.prTypeId=2 and sb.statusId<@pStatusId and pm.firmId=@pFirmId)"
                    +" else if @pPrTypeId=3"
                    + " set @pEntries =(select count(*) "
                    + "	from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId  "
                    + "	WHERE pm.prTypeId=3 and sb.statusId<@pStatusId and pm.firmId=@pFirmId)"
                    +" if @pEntries is null set @pEntries=0 select @pEntries            ";

                        // Uses the same name-and-prefix pairing as the employee list procedure in
                        // step 282, placed before this CREATE.
                        checkAndRemoveProc("get_paymentRequest_count_approval_list",dbo);
                        
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // Unlike select_accounts_for_receipt_on_account_Category_rpOnly, this
                        // matches the category by name through a join and keeps expense accounts.
                        cmdstr = "ALTER PROC select_accounts_all_on_account_Category_rpOnly(@pCategory varchar(50)) AS   select account from accounts a "
                            +" where a.accId in(select accId from accountVsCategory av join accountCategories ac on av.catId=ac.catId "
                            + " where  ac.fcategory=@pCategory and av.rpAccount='Y')  order by a.account";
                     
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        cmdstr = "INSERT INTO registryTable VALUES ('pharma283OK','1')";

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        Tn.Commit();
                    }
                    catch (Exception ex)
                    {
                        Tn.Rollback();
                        msg = "Q" + ex.Message.ToString();
                        cmdstr = "INSERT INTO configureDatabaseErrMsg values(1,'"+ex.ToString().Replace("'","")+"')";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        return msg;
                    }
                }


                // Step 284 holds only column type changes and one procedure rewrite, and it
                // commits or rolls back as one unit.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma284OK'") == "0")
                {

                    SqlTransaction Tn;
                    Tn = DbModule.con.BeginTransaction();
                    cmdT.Transaction = Tn;



                    try
                    {

                        // consultId, tockenId and serviceRequest.patientId become int, which
                        // matches the int @pPatientId parameter of add_serviceRequest below.
                        cmdstr = "SET IDENTITY_INSERT consultRegister ON; " +
                            "alter table consultRegister alter column consultId int";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        cmdstr = "SET IDENTITY_INSERT consultRegister Off; " +
                            "alter table consultRegister alter column tockenId int; " +
                            "alter table  serviceRequest alter column patientId int;";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // A @pType of '-Select One-' stores typeId 0. Any other value is looked up
                        // in serviceRequestType by ftype, and a name with no row stores NULL.
                        // @pExtraId2 and @pOp default to 0 and 'Y'.
                        cmdstr = "ALTER proc add_serviceRequest(@pRequestId int,@pDoctorId smallint,@pPatientId int,@pDate smalldatetime, "
                     +"@pType varchar(40),@pRequest1 varchar(200),@pRequest2 varchar(200),@pRemarks VARCHAR(200),@pExtraId int, "
                     +" @pEmergency char(1),@pProposedDate smalldatetime,@pExtraId2 int=0,@pOp char(1)='Y') as "
                     + " declare @pTypeId smallint; set @pTypeId=0; if @pType<>'-Select One-' "
                     + " begin set @pTypeId=(SELECT typeId FROM serviceRequestType WHERE ftype=@pType) end "
                     + " INSERT INTO serviceRequest(doctorId,patientId,fdate,typeId,request1,request2,remarks,extraId,emergenci, "
                     +" proposedDate,extraId2,op) "
                     + " VALUES(@pDoctorId,@pPatientId,@pDate,@pTypeId,@pRequest1,@pRequest2,@pRemarks, "
                     + "@pExtraId,@pEmergency,@pProposedDate,@pExtraId2,@pOp)";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        cmdstr = "INSERT INTO registryTable VALUES ('pharma284OK','1')";

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        Tn.Commit();
                    }
                    catch (Exception ex)
                    {
                        Tn.Rollback();
                        msg = "Q" + ex.Message.ToString();
                        cmdstr = "INSERT INTO configureDatabaseErrMsg values(1,'"+ex.ToString().Replace("'","")+"')";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        return msg;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma291OK'") == "0")
                {
                    
                    // This registry row is inserted on its own, only if it is absent and outside
                    // the step's transaction. It therefore stays even if the transaction below
                    // rolls back, and a retry does not insert a second copy.
                    if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='dfCylinderGradeId'") == "0")
                    {
                        cmdstr = "INSERT INTO registryTable VALUES ('dfCylinderGradeId','1')";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                    }


                    SqlTransaction Tn;
                    Tn = DbModule.con.BeginTransaction();
                    cmdT.Transaction = Tn;

                    try
                    {

                        // Adds three registry settings without first checking for them, unlike
                        // dfCylinderGradeId above. It renames the fittingChargesAcId key to
                        // freightCollectedAcId, keeping its value, and sets salaryPaymentModeId to
                        // '1'. The menu row at display order 12435 moves to 11575 under 'HR
                        // Management' in both menubarparent and menubar. The rows at 30565 and
                        // 30567 are removed from both tables, and the menubar entry at 30560 gets
                        // a new label and form.
                        cmdstr = "INSERT INTO registrytable values('supPaymentEntriesFrom','1'); "
                         + "INSERT INTO registrytable values('itemOrderBy','C');"
                         + "INSERT INTO registrytable values('businessBankId','61');"
                         + "update registrytable set fentry= 'interestPaidAccId' where fentry ='InterestPaidAccId' ; "
                         + "update registrytable set fentry= 'interestReceivedAccId' where fentry ='interestReceivedAccId' ; "
                                    + "update registrytable set fentry= 'askB4SavingHr' where fentry ='askB4SavingHr' ; "
                                             + "update registrytable set entryvalue='1' where fentry ='salaryPaymentModeId' ; "

                                    + "update registrytable set fentry= 'freightCollectedAcId' where fentry ='fittingChargesAcId' ; "
                                            + "update menubarparent set mainmenu='HR Management',displayOrder=11575,formname='User Settings [HR];HrUserSettings;155;menu' where displayOrder=12435; "

                                            + "update menubar set mainmenu='HR Management',displayOrder=11575,formname='User Settings [HR];HrUserSettings;155;menu' where displayOrder=12435; "
                                             + "delete from MENUBARPARENT where displayorder in(30565,30567); "
                                          +  "delete from MENUBAR where displayorder in(30565,30567); "
                                              + "update menubar set submenua='Main Settings',formname='Sales Settings;SalesOptions;165;menu' where displayorder=30560;";

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // Builds the list of candidates for a payment request. 'E' picks the
                        // employee named @pEntry, 'D' the designation named @pEntry within
                        // @pFirmId, and 'L' or 'S' the designations of that ftype within @pFirmId.
                        // Every branch needs payroll='Y' and no open request, meaning no line of
                        // request type @pPrTypeId with statusId below 6. The column named
                        // lastPaidOn holds the duty total for @pFrom to @pTo. induty counts
                        // attendance on @pDate itself and must be greater than @pMinDuty: the
                        // default -1 lets everyone through, while 0 keeps only those marked P, M
                        // or N that day.
                        cmdstr = "alter proc get_employees_list_for_payment_request(@pType char(1),@pDate smalldatetime,@pEntry Varchar(100)='NA', "
                             + "@pMinBalance float=0,@pPrTypeId smallint=2, "
                    + "@pFirmId smallint=1,@pFrom smalldatetime,@pTo smalldatetime,@pMinDuty smallint=-1)as "
                    +" IF @pType='E'  "
                    +"select 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee', "
                    +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 "
                    +"else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', "
                    +"(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)"
                    +"*case when sm.daynet is null then 0 else sm.daynet end 'Due',0 'Payment','Y' 'yn',"
                    +"'To be Created' 'fstatus'"
                    +"		 from employees e join designations d on e.designationId=d.designationId"
                    +"	left join (select sb.employeeId,count(*) 'ful'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"left join (select sb.employeeId,count(*) 'haf'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
                    +"left join (select sb.employeeId,count(*) 'induty'   "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('P','M','N') and   "
                    +" am.fdate=@pDate group by sb.employeeId)am3 on e.employeeId=am3.employeeId LEFT JOIN"
                    +"(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' "
                    +"from salaryMaster sm "
                    +" left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'   "
                    +"from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId left join"
                    +"(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn' "
                    +"from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm"
                    +"		on e.smId=sm.smId where e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId "
                    +"    where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.employee=@pEntry and e.payroll='Y' "
                    +"   and case when am3.induty is null then 0 else am3.induty end>@pMinDuty order by d.dpNo,e.slNo "

                    +" ELSE if @pType='D' " 
                    +" select 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee', "
                     + "convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 "
                     +"else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', "
                     + "(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)"
                 + "*case when sm.daynet is null then 0 else sm.daynet end 'Due', 0 'Payment','Y' 'yn',"
                + "'To be Created' 'fstatus'"
                     + "		 from employees e join designations d on e.designationId=d.designationId"
                     + "	left join (select sb.employeeId,count(*) 'ful'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"left join (select sb.employeeId,count(*) 'haf'   "
                +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and   "
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
                    +"left join (select sb.employeeId,count(*) 'induty'  "
                    + "from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('P','M','N') and  "
                    +" am.fdate=@pDate group by sb.employeeId)am3 on e.employeeId=am3.employeeId LEFT JOIN"
                    +"(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' "
                    +"from salaryMaster sm "
                    +" left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'"
                    +"   from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId left join"
                    +"(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn' "
                    +"from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm"
                + "		on e.smId=sm.smId where e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId "
                + "    where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.designationId=(select designationId "
                + " from designations where designation=@pEntry) and e.firmId=@pFirmId and e.payroll='Y'   and "
                + "case when am3.induty is null then 0 else am3.induty end>@pMinDuty order by e.slNo "

                    + " ELSE if @pType='L' OR @pType='S' " 
                    +"select 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee', "
                    +"convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 "
                    +"else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', "
                    +"(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)"
                    +"*case when sm.daynet is null then 0 else sm.daynet end 'Due', 0 'Payment','Y' 'yn',"
                    +"'To be Created' 'fstatus'"
                    +"		 from employees e  join designations d on e.designationId=d.designationId"
                    +"	left join (select sb.employeeId,count(*) 'ful'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
                    +"left join (select sb.employeeId,count(*) 'haf'  "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  "
                    +"am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
                    +"left join (select sb.employeeId,count(*) 'induty'   "
                    +"from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('P','M','N') and  "
                   +" am.fdate=@pDate group by sb.employeeId)am3 on e.employeeId=am3.employeeId LEFT JOIN"
                    +"(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' "
                    +"from salaryMaster sm "
                    +" left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'   "
                    +"from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId left join"
                    +"(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn' "
                    +"from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm"
                    +"		on e.smId=sm.smId where e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId "
                    +"    where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.designationId IN (select designationId from designations where ftype=@pType) "
                    +"and e.firmId=@pFirmId and e.payroll='Y'  and case when am3.induty is null then 0 else am3.induty end>@pMinDuty order by d.dpNo,e.slNo";

                        // daynet is the per-day pay of the employee's salary master minus its
                        // per-day deductions. Amounts of frequencyId 4 are divided by 30, those of
                        // frequencyId 3 by 7, and any other is taken whole. A 9000 payment head
                        // and a 600 deduction head, both frequencyId 4, give 300 - 20 = 280, and
                        // 21.5 duty days make Due 6020. An employee with no salary master gets
                        // daynet 0 and Due 0.
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // users gains flogin, defaulting to 'Y'. Permissions 811 and 812 are added
                        // to permissionssParent and then copied into permissionss by reading them
                        // back from the parent, so both tables hold the same text.
                        cmdstr = "ALTER TABLE users ADD flogin char(1) default 'Y'; "
                            + "INSERT INTO permissionssParent(permissionId,permission,remarks) "
                            +"values(811,'SUPERVISE STAFF/LABOURER','In-Charge of Staff/Labourers in Office/WorkSite..'); "
                            + "INSERT INTO permissionssParent(permissionId,permission,remarks) "
                            +"values(812,'VIEW CONTRACT AMOUNT','CONTRACT AMOUNT in Workorder/Project/Service Contract Etc..'); "
                            + "INSERT INTO permissionss(permissionId,permission,remarks) "
                            +"select permissionId,permission,remarks from permissionssParent where permissionId in(811,812);" ;

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // This runs as a separate batch so that flogin exists when it compiles.
                        // Because the ADD leaves existing users NULL, this sets them all to 'Y'.
                        cmdstr = "update users set flogin='Y';"
                            +"insert into headsVsMainSub values(11,3)" ;

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();

                        // Looks up one employee by employeeNo. The name is employee joined
                        // directly to lastName, unless lastName is 'NA'. Inner joins on
                        // designation, location, section and status drop an employee who lacks any
                        // of them. The supervisor comes from a left join and is NULL when there is
                        // none. Dates use style 103.
                        cmdstr = "create proc get_employees_joining_status_details(@pEmpNo varchar(25))as "
                     + "select e.employee + case when e.lastName='NA' then '' Else ''+ e.lastName End 'Employee',e.employeeid,designation, location,convert(varchar,e.joiningDate,103) 'doj',e.joiningTime,e2.employeeNo 'supNo',"
                     + "e2.employee 'supervisor',s.section, convert(varchar,e.Salarywef,103) 'Salarywef',e.SwefAm,st.statuse 'Status',convert(varchar,e.statusDate,103) 'statusDate' from employees e join designations d "
                     + "on e.designationId=d.designationId  join locationMaster lm on e.locationId=lm.locationId join sections s on e.sectionId=s.sectionId "
                     + "join empStatus st on e.statusId=st.statusId left join employees e2 on e.supervisorId=e2.employeeId where e.employeeNo=@pEmpNo";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        // When @pDesignation is 'DOCTOR' (the default), the user gets the fixed
                        // list of permission ids. For any other designation, the user gets a copy
                        // of every permission held by userId 3.
                        cmdstr = "ALTER PROC assign_all_permission_to_user(@pUserId SMALLINT,@pDesignation VARCHAR(50)='DOCTOR') AS IF @pDesignation = 'DOCTOR'" +

                       "  INSERT INTO userpermissions select @pUserId as userId,permissionId from permissionss  where permissionId in(11,19,29,30,33,60,61,63,67,68,162,172,173,177,178,179,181) " +

                       "ELSE  INSERT INTO userpermissions select @pUserId,permissionId from userpermissions where userId=3";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();


                        cmdstr = "INSERT INTO registryTable VALUES ('pharma291OK','1')";

                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        Tn.Commit();
                    }
                    catch (Exception ex)
                    {
                        Tn.Rollback();
                        msg = "Q" + ex.Message.ToString();
                        cmdstr = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdstr;
                        cmdT.ExecuteNonQuery();
                        return msg;
                    }
                }
            }
            catch(Exception ex)
            {
                if (msg == "Y")
                    msg = "Q" + ex.Message.ToString();
            }
            // Anything thrown outside the step transactions, including a failing log insert, ends
            // up here. msg keeps an earlier "Q" text, and otherwise takes this error.
            return msg;
       }

    }
}
