/*
 * Upgrades a SQL Server database schema in one transaction and reports the outcome as a string.
 * configureDatabase44 reads five marker entries from registryTable. For each marker that is
 * absent, it runs that step's DDL batch and then a data batch that seeds rows and inserts the
 * marker, so once a call commits, that step is skipped on later calls. It then recreates seven
 * stored procedures on every call, each preceded by checkAndRemoveProc, records regTableEntry in
 * registryTable and commits. Every statement goes through the shared command cmdT, bound to the
 * transaction on DbModule.con; an exception rolls all of it back, logs the error text to
 * configureDatabaseErrMsg and returns "Q" plus the message instead of "Y".
 */
using System;
using System.Data.SqlClient;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// regTableEntry becomes a new registryTable fentry with entryvalue '1' once every step has
        /// run; null is stored as an empty string. Returns "Y" when the transaction commits and "Q"
        /// followed by the exception message when it is rolled back. An exception from
        /// BeginTransaction itself is thrown before the try, so it reaches the caller instead of
        /// becoming a "Q" result.
        /// </summary>
        public static string configureDatabase44(string regTableEntry)
        {
            string returnVal = "Y";
            string tcmd = "";
            // Each flag stays empty unless its marker fentry exists. Only presence is tested, not
            // entryvalue, so a marker stored as '0', as several steps below insert, still counts
            // as done.
            string currency = "";
            string priceOrder = "";
            string conditionTyped = "";
            string deliveryReportOk = "";
            string remarksInSales = "";
            // BeginTransaction needs DbModule.con already open. Every later statement, including
            // procedure recreation, joins this one transaction, so SQL Server rolls back schema
            // changes and markers together and a failed call leaves every step to run again.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            // SqlClient rejects a command on a connection with a pending local transaction unless
            // the command carries that transaction, so cmdT is bound before its first use.
            cmdT.Transaction = tr;
            // Prefixed to every CREATE proc name and passed to checkAndRemoveProc: "dbo." when
            // DbModule.online is true, otherwise nothing, which leaves the name to the
            // connection's default schema.
            string schemaName = DbModule.online ? "dbo." : "";
            try
            {
                // The IN list names exactly the five markers the loop recognises; a new step needs
                // its marker added here and a branch added in the loop.
                tcmd = "select fentry,entryvalue from registryTable where fentry in('multiCurrency','printRatePurOrder','pOrderConditionTyped','deliveryReportOk','remarksInSales')";
                cmdT.CommandText = tcmd;
                SqlDataReader r = cmdT.ExecuteReader();
                while (r.Read())
                {
                    if (r[0].ToString().Equals("multiCurrency"))
                    {
                        currency = "Y";
                    }
                    else if (r[0].ToString().Equals("printRatePurOrder"))
                    {
                        priceOrder = "Y";
                    }
                    else if (r[0].ToString().Equals("pOrderConditionTyped"))
                    {
                        conditionTyped = "Y";
                    }
                    else if (r[0].ToString().Equals("deliveryReportOk"))
                    {
                        deliveryReportOk = "Y";
                    }
                    else if (r[0].ToString().Equals("deliveryReportOk"))
                    {
                        deliveryReportOk = "Y";
                    }
                    else if(r[0].ToString().Equals("remarksInSales"))
                    {
                        remarksInSales = "Y";
                    }
                }
                // SqlClient refuses a new command on a connection with an open reader unless
                // multiple active result sets are enabled, so the reader is closed before cmdT
                // runs anything else.
                r.Close();

                // This step runs as two batches because SQL Server compiles a whole batch before
                // running it. The updates that read currencyId and exgrate would fail to compile
                // if they shared a batch with the ALTER TABLE that adds those columns.
                if (currency.Equals(""))
                {
                    // Order matters here. interstate is rewritten to '1' or '0' while it is still
                    // character data. Its default constraint, whose generated name is looked up in
                    // sys.default_constraints, is dropped next, because ALTER COLUMN refuses a
                    // column a default depends on. Only then is the column changed to tinyint. So
                    // 'Y' ends as 1 and any other value as 0.
                    tcmd = "update purchaseMaster set interstate=case when interstate='Y' then '1' else '0' end;"
                    + "alter table purchaseMaster add currencyId smallint,exgrate float;"
                    + "alter table customers add currencyId smallint;"
                    + "alter table sources add currencyId smallint default 0;"
                    + "declare @pDf sysname;set @pDf=(select name from sys.default_constraints where parent_object_id=object_id('purchaseMaster') and parent_column_id=(select column_id from sys.columns where object_id=object_id('purchaseMaster') and name='interState'));if @pDf is not null exec('alter table purchaseMaster drop constraint ['+@pDf+']');"
                    + "alter table purchaseMaster alter column interstate tinyint;"
                    + "CREATE TABLE purchaseMaster2(srcId int primary key,amount float,discount float,expenses float,"
                    + "ast float,paid float,taxesAsSum float,expenses2 float,tcs float,rounded float);"
                    + "CREATE TABLE journal2(journalId int,amount float,exgrate float);"
                    + "CREATE TABLE purchaseSub2(srcId int,rate float,discountRs float,slNo smallint,"
                    + "taxRs float,primary key(srcId,slNo));"
                    + "CREATE TABLE purchaseSub3(journalId int,srcId int,slNo smallint,cdutyRs float,"
                    + "taxRs float, primary key(srcId,slNo));"
                    + "CREATE TABLE currencies(currencyId smallint identity,currency varchar(40) unique,abvr varchar(4) unique,"
                    + "exgrate float);";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                    // Existing purchases, customers and sources get currencyId 0, and purchases
                    // get exgrate 1. get_openingbalance treats currencyId 0 as the case that reads
                    // journal.amount instead of journal2.amount. currencies was just created with
                    // the default identity seed, so the five currencies inserted here take ids 1
                    // to 5 and none gets 0.
                    tcmd = "update purchaseMaster set currencyId=0,exgrate=1;"
                    + "update customers set currencyId=0;"
                    + "update sources set currencyId=0;"
                    + "update purchaseMaster set accId=1 where accId=0;"
                    + "insert into currencies values('INDIAN RUPPEE','INR',20);"
                    + "insert into currencies values('SAUDI RIYAL','SAR',1);"
                    + "insert into currencies values('UAE DHINAR','AED',1);"
                    + "insert into currencies values('US DOLLAR','USD',0.285);"
                    + "insert into currencies values('EURO CURRENCY','EUR',0.222);"
                    + "update accounts set account='TRANSPORTING EXPENSES PAID [TO SUPPLIER]' "
                    + "   where account='COOLIE/TRANSPORTING EXP [SUP]';"
                    + "update accounts set account='UNLOAD/TRANSPORTING EXPENSES PAID [LOCALLY]' "
                    + "where account='COOLIE/TRANSPORTING EXP [LOCAL]';"
                    + "update customers set custNo = replace(custNo,';','');"
                    + "update customers set custNo = replace(custNo,';','');"
                    + "update customers set custNo = replace(custNo,':','');"
                    + "update customers set custNo = replace(custNo,':','');"
                    + "update customers set custNo = replace(custNo,'_','');"
                    + "INSERT INTO registrytable values('printCessColumn',1);"
                    + "INSERT INTO registrytable values('multiCurrency','0')";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                }

                if (priceOrder.Equals(""))
                {
                    // purSrcId's default constraint is dropped by its looked-up name before the
                    // column, since SQL Server will not drop a column a default constraint still
                    // references. customers.interstate is added as tinyint with default 0, the
                    // type the currency step gives purchaseMaster.interstate.
                    tcmd = "declare @pDf sysname;set @pDf=(select name from sys.default_constraints where parent_object_id=object_id('pOrderMaster') and parent_column_id=(select column_id from sys.columns where object_id=object_id('pOrderMaster') and name='purSrcId'));if @pDf is not null exec('alter table pOrderMaster drop constraint ['+@pDf+']');"
                    + "alter table pOrderMaster drop column purSrcId;"
                    + "alter table pOrderMaster drop column deliverydate;"
                    + "alter table purchaseMaster add viaSrcId int default 0;"
                    + "alter table pOrderMaster add grn char(1),viaSrcId int,remarks varchar(200);"
                    + "alter table customers add interstate tinyint default 0;"
                    + "alter table  pOrderSub add taxrs float,taxRate float;";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                    // The new permission id is one more than the largest permissionId in
                    // permissionssParent: with ids up to 57 it is 58, and with an empty table it
                    // is null. The row is copied into permissionss with select *, which needs both
                    // tables to have the same columns in the same order. The menu entry's formName
                    // embeds the same id between semicolons. pOrderMaster.interstate is mapped 'Y'
                    // to '1' and anything else to '0'.
                    tcmd = "declare @pId smallint;"
                    + "set @pId=(select max(permissionId)+1 from permissionssParent);"
                    + "insert into permissionssParent values(@pId,'Receive Goods & Prepare Note [GRN]',"
                    + "'Allow to Receive Goods & Prepare Goods Received Note [GRN]');"
                    + "insert into permissionss select * from permissionssParent where permissionId=@pId;"
                    + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                    + "values('Pharmacy','Goods Received Note',10435,'Goods Received Note [GRN];PurchasesOrder;'"
                    + "+convert(varchar,@pId)+';grn','999','999','1',@pId)"
                    + "update pOrderMaster set interstate=case when interstate='Y' then '1' else '0' end;"
                    + "update customers set interstate=0;"
                    + "update pOrderSub set taxrs=0,taxRate=0;"
                    + "update purchaseMaster set viaSrcId=0;"
                    + "update pOrderMaster set grn='N',viaSrcId=0,remarks='NA';"
                    + "INSERT INTO registrytable values('printRatePurOrder',0);"
                    + "INSERT INTO registrytable values('dfTaxGroupId',3);"
                    + "INSERT INTO registrytable values('printCompany1stBar',0);"
                    + "INSERT INTO registrytable values('printRateWithItem',0);"
                    + "INSERT INTO registrytable values('showProdUnderSupplier',1);"
                    + "INSERT INTO registrytable values('considerCessInRsRate',1);";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                }

                if (conditionTyped.Equals(""))
                {
                    // The new columns and the pordersub2 table are created in their own batch so
                    // that the next batch can write deliveryNo and salesMaster.viaSrcId.
                    tcmd = "alter table pOrderMaster add deliveryNo varchar(100); "
                    + "alter table pOrderMaster alter column remarks nvarchar(400);"
                    + "create table pordersub2(srcId int,remarks1 nvarchar(400),remarks2 nvarchar(400),"
                    + "remarks3 nvarchar(400),remarks4 nvarchar(400));"
                    + "alter table salesMaster add viaSrcId int default 0;";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                    // Adds two Store menu entries for delivery-note forms and a locationsparent
                    // row keyed 'deliveryNo' with 'D100'. Existing orders and sales are backfilled
                    // with 'NA' and 0, the same defaults add_edit_pOrderMaster uses.
                    tcmd = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                     + "values('Store','Delivery Note',10420,'Issue Delivery Note before Sales[W/s];RetailSales;1;"
                     + "normalSalesWsdelivery','999','999','1',1);"
                     + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                     + "values('Store','Delivery Note',10422,'Issue Delivery Note before Sales[R/s];RetailSales;1;"
                     + "normalSalesdelivery','999','999','1',1);"
                     + "insert into locationsparent values('deliveryNo','D100',1,'DELIVERY NOTE NO',1);"
                     + "update pOrderMaster set deliveryNo='NA',remarks='NA';"
                     + "update salesMaster set viaSrcId=0;"
                     + "INSERT INTO registrytable values('pOrderConditionTyped',0);";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                }

                if (deliveryReportOk.Equals(""))
                {
                    // Three existing report entries move 15 places in the display order, so 12280
                    // becomes 12295 and 12284 becomes 12299; the two new entries at 12283 and
                    // 12285 no longer sit among them. The moves and renames apply to both
                    // MENUBARPARENT and MENUBAR, but the new entries go only into menubarParent.
                    tcmd = "update MENUBARPARENT set displayorder=displayorder+15 where displayorder in(12280,12282,12284); "
                    + "update MENUBAR set displayorder=displayorder+15 where displayorder in(12280,12282,12284); "
                    + "update MENUBARPARENT set formname='Sales Report;SalesReport;163;menuNormalSales' "
                    + "where formname='Sales Report;SalesReport;163;menu'; "
                    + "update MENUBAR set formname='Sales Report;SalesReport;163;menuNormalSales' where formname='Sales Report;SalesReport;163;menu'; "
                    + "update MENUBARPARENT set subMenuA='Quotations' where subMenuA='Quotation/Order';"
                    + "update MENUBAR set subMenuA='Quotations' where subMenuA='Quotation/Order'; "
                    + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                    + "values('Other Sales Reports','Sales Order',12283,'Sales Orders;SalesReport;1;menuSalesOdr','999','999','1',1); "
                    + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                    + "values('Other Sales Reports','Delivery Note',12285,'Delivery Notes;SalesReport;1;menuSalesDelivery','999','999','1',1);"
                    + "update registrytable set entryvalue='Taken by' where fentry='saleEmpCaption';"
                    + "INSERT INTO registrytable values('deliveryReportOk',1);";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                }
                
                if (remarksInSales.Equals(""))
                {
                    // The column is added alone, and the backfill and marker run as a second
                    // batch, for the same compile-time reason as the currency step.
                    tcmd = "alter table salesMaster add remarks nvarchar(400);";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                    tcmd = "update salesMaster set remarks='NA';"
                    + "INSERT INTO registrytable values('remarksInSales',0)";
                    cmdT.CommandText = tcmd;
                    cmdT.ExecuteNonQuery();
                }

                // Returns one purchase return by entryNo. The inner join to customers drops a
                // return whose accId matches no customer. The linked purchase, payment mode and
                // returning employee are left joins, so their columns come back null when missing.
                tcmd = "CREATE proc " + schemaName + "select_purchaseReturnMasterDetails_on_entryNo(@pEntryNo VARCHAR(15)) "
                    + "AS SELECT pr.srcId,pr.amount AS total,returnDate,s.customer,pr.interState,pr.expenses,pr.received,"
                    + "pr.locationId,pd.paymentMode, pr.traysIn,pr.traysOut,pr.account,pr.cSales,pr.ast,pm.entryNo 'purchaaseEntryNo',"
                    + "pm.purchaseDate 'purchaaseDate',pr.expenses2, pr.expFromParty,e.employee,e.employeeNo,pr.account,"
                    + "pr.taxesAsSum,pr.accId FROM purReturnMaster pr JOIN customers s on pr.accId=s.accId left join "
                    + "purchaseMaster pm on pr.purSrcId=pm.srcId LEFT JOIN paymentModes pd ON pd.paymentModeId=pr.paymentModeId "
                    + "LEFT JOIN employees e on pr.returnedById=e.employeeId WHERE pr.entryNo=@pEntryNo";
                // CREATE proc fails if the name already exists, so this call comes before each
                // CREATE. The procedures are rebuilt on every call, whether or not any step above
                // ran.
                checkAndRemoveProc("select_purchaseReturnMasterDetails_on_entryNo", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // Inserts one order line. add_edit_pOrderMaster deletes an edited order's lines,
                // so callers must add every line again through this procedure after saving the
                // master.
                tcmd = "CREATE proc " + schemaName + "add_pOrderSub(@pSrcId INT,@pProdId int,@pQuantity FLOAT,"
                    + "@pRate FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pBatchId INT,@pTaxRs FLOAT,@pTaxRate FLOAT) "
                    + "AS INSERT INTO pOrderSub(srcId,prodId,quantity,rate,slNo,locationId,batchId,taxRs,taxRate) "
                    + "VALUES(@pSrcId,@pProdId,@pQuantity,@pRate,@pSlNo,@pLocationId,@pBatchId,@pTaxRs,@pTaxRate)";
                checkAndRemoveProc("add_pOrderSub", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // Lists an order's lines with pricing and stock. @pDc of 2 formats money with two
                // decimals; any other value uses three. RcvdQty sums the quantities on orders
                // whose viaSrcId is this order. Amount is taxRs plus quantity*rate/ruRatio. When
                // ruRatio isn't 1, stock shows whole units '/' remainder: 25 with ruRatio 12 gives
                // '2/1'. Expiry is the mm/yy part of a dd/mm/yy date, or twelve years ahead when
                // the batch has none. Cess and schedule come from each group's latest row dated on
                // or before @pDate. The schedule join is inner, so no order lines appear unless
                // @pDate is given.
                tcmd = "CREATE proc " + schemaName + "select_pOrderSubDetails_on_SrcId(@pSrcId INT,@pLocationId "
                    + "SMALLINT,@pDc TINYINT,@pDate smalldatetime=null,@pGrnSrcId INT=0) AS "
                    + "SELECT pb.slNo 'S#',cm.code 'Com Code',igCode+CONVERT(VARCHAR(10),im.itemId) 'Prod Code',"
                    + "case when pb2.qty is null then 0 else pb2.qty end/ruRatio 'RcvdQty',pb.quantity/ruRatio 'Quantity', "
                    + "case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(12,2))) "
                    + "else convert(varchar,CAST(pb.rate AS DECIMAL(12,3))) end 'Rate', "
                    + "case when @pDc=2 then convert(varchar,CAST(pb.taxRs AS DECIMAL(12,2))) "
                    + "else convert(varchar,CAST(pb.taxRs AS DECIMAL(12,3))) end 'Taxes', "
                    + "case when @pDc=2 then convert(varchar,CAST((pb.taxRs+(pb.quantity*pb.rate)/ruRatio) AS DECIMAL(12,2))) "
                    + "else convert(varchar,CAST((pb.taxRs+(pb.quantity*pb.rate)/ruRatio) AS DECIMAL(12,3))) end 'Amount', "
                    + "item 'Product',ut.unit 'Unit',ik.stockA 'Stock',im.igId,im.prodId,ruRatio,ut.upn,"
                    + "CASE WHEN ib.partNo='NA' THEN '' ELSE ib.partNo END 'partNo', "
                    + "case when ibk.batchNo is null then 'NA' else ibk.batchNo end 'batchNo',"
                    + "substring(CONVERT(varchar,case when ibk.expiryDate is null then dateadd(year,12,getdate()) "
                    + "else ibk.expiryDate end,3),4,5) 'Expiry', case when @pDc=2 then convert(varchar,CAST(0 AS DECIMAL(12,2))) "
                    + "else convert(varchar,CAST(0 AS DECIMAL(12,3))) end 'DiscountRs', case when @pDc=2 "
                    + "then convert(varchar,CAST(0 AS DECIMAL(12,2))) else convert(varchar,CAST(0 AS DECIMAL(12,3))) end "
                    + "'EDutyRs',ib.mrp,0 'Gift', CASE WHEN im.ruRatio=1 then convert(varchar,case when ig.bhMust='N' "
                    + "then ik.stockA else ibk.stockA end) ELSE convert(varchar,convert(int,case when ig.bhMust='N' then "
                    + "ik.stockA else ibk.stockA end/im.ruRatio)) + '/' +  convert(varchar,case when ig.bhMust='N' "
                    + "then ik.stockA else ibk.stockA end-(im.ruRatio*(convert(int,case when ig.bhMust='N' "
                    + "then ik.stockA else ibk.stockA end/im.ruRatio)))) END 'Stock', case when m.code is null then 'NA' "
                    + "else m.code end 'makerCode',cm.profit,pb.batchId,0 'Damage',case when m.makerId is null then 0 "
                    + "else m.makerId end 'makerId', ig.bhMust,case when ibk.mwp is null then im.mwp else ibk.mwp end "
                    + "'mwp',convert(varchar,CAST(case when pb.taxrate>0 then pb.taxrate else s.salesTax end "
                    + "AS DECIMAL(12,2))) 'taxRate',0 'discRate', im.discount 'discountW',ib.discount 'discountR',"
                    + "case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cm.discountM "
                    + "end 'discountMr', case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM "
                    + "else cm.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 "
                    + "when ig.discountM3>0 then ig.discountM3 else cm.discountM3 end 'discountMr3', "
                    + "case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 "
                    + "else cm.discountM3 end 'discountMw3',ib.sp2,im.sp2 'wp2',su.unit 'sUnit',"
                    + "case when cs.rate is null then 0 else cs.rate end 'cess' "
                    + "FROM pOrderSub pb JOIN itemsMaster im ON pb.prodId=im.prodId JOIN itemsSub ib ON im.prodId=ib.prodId "
                    + "JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm ON ig.cyId=cm.cyId JOIN itemsStock ik "
                    + "ON pb.prodId=ik.prodId and pb.locationId=ik.locationId JOIN units ut ON im.unitId=ut.unitId "
                    + "JOIN units su ON ib.unitId=su.unitId "
                    + "LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) "
                    + "in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate "
                    + "where wef<=@pDate group by igId))cs on im.igId=cs.igId  join "
                    + "(select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in "
                    + "(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate "
                    + "group by igId))sw ON ig.igId=sw.igId   JOIN schedules s ON sw.scheduleId=s.scheduleId "
                    + "LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId left join makers m on im.makerId=m.makerId "
                    + "left join (select prodId,sum(quantity) 'qty' from pOrderSub where srcId in(select srcId from "
                    + "pOrderMaster where viaSrcId=@pSrcId) group by prodId)pb2 on pb.prodId=pb2.prodId "
                    + "WHERE pb.srcId=@pSrcId"
                    + " UNION " // GRN Added Items which are not in Purchase Order
                    + " SELECT -1,'Cm','Pc',0,pb.quantity/ruRatio 'quantity','0.00','0.00','0.00','NA','NA',0,0,im.prodId,0,"
                    + "'ut','NA','NA','ey','0.00','0.00', '0.00',0,'Stock','mc','0.00',0,0,0,'N','0.00','0.00',0,"
                    + "'0.00','0.00','0.00','0.00','0.00','0.00','0.00','0.00','NA','0.00' "
                    + "FROM pOrderSub pb JOIN itemsMaster im ON pb.prodId=im.prodId WHERE pb.srcId=@pGrnSrcId"

                    + " ORDER BY pb.slNo";
                // taxRate uses the line's own rate when it is above zero, otherwise the schedule's
                // salesTax. Each discount takes the item value if positive, then the group value
                // if positive, otherwise the commodity value. The second SELECT lists the lines of
                // @pGrnSrcId with placeholder values and slNo -1, so they sort ahead of the
                // order's lines. UNION needs both halves to have the same column count and
                // compatible types, so a column added to one half needs one in the other. UNION
                // also drops exact duplicate rows.
                checkAndRemoveProc("select_pOrderSubDetails_on_SrcId", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // Fetches pOrderMaster rows by entryNo. The grn filter matches only @pGrn when
                // @pGrn2 is null, and either value when both are given: 'N' with 'Y' returns rows
                // of both kinds. viaSrcIds counts rows whose viaSrcId points at this one, or 0
                // when none do. orderNo and orderDate come from the row this one's viaSrcId names.
                // Dates are formatted dd/mm/yyyy.
                tcmd = "CREATE proc " + schemaName + "select_pOrderMasterDetails_on_entryNo(@pEntryNo VARCHAR(15),@pGrn char(1)='N',"
                    + "@pGrn2 char(1)=null) AS SELECT pm.srcId,pm.amount AS total,convert(varchar,pm.fdate,103) 'fdate',s.custNo,s.customer 'supplier',s.emailId,e.employeeNo, "
                    + "e.employee,pm.interState,pm.expenses,pm.advance,pm.locationId,pr.entryNo 'requestEntryo',s.currencyId,"
                    + "c.abvr,c.exgrate,s.interState, pm.accId,pm.grn,case when gr2.viaSrcIds is null then 0 else "
                    + "gr2.viaSrcIds end 'viaSrcIds',pm.remarks,pm.deliveryNo,pb2.remarks1, pb2.remarks2,pb2.remarks3,pb2.remarks4,"
                    + "pm.viaSrcId,pm2.entryNo 'orderNo',convert(varchar,pm2.fdate,103) 'orderDate' FROM pOrderMaster pm "
                    + "JOIN customers s on pm.accId=s.accId LEFT JOIN employees e on pm.employeeId=e.employeeId left "
                    + "join WoPurchaseRequestMaster pr on pm.requestSrcId=pr.srcId left join pordersub2 pb2 on "
                    + "pm.srcId=pb2.srcId left join (select viaSrcId,count(*) 'viaSrcIds' from pOrderMaster "
                    + "group by viaSrcId)gr2 on pm.srcId=gr2.viaSrcId LEFT JOIN currencies c ON s.currencyId=c.currencyId "
                    + "LEFT JOIN pOrderMaster pm2 on pm.viaSrcId=pm2.srcId "
                    + "WHERE pm.entryNo=@pEntryNo and pm.grn in(@pGrn,isnull(@pGrn2,@pGrn))";
                checkAndRemoveProc("select_pOrderMasterDetails_on_entryNo", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // A @pSrcId of 0 inserts a new order and takes the identity value it generated as its id. Any other
                // value deletes that order's pOrderSub and pordersub2 rows, so the caller must add
                // the lines again. An edit never changes entryNo, locationId, requestSrcId, grn or
                // viaSrcId. A pordersub2 row is written only when at least one remark differs from
                // 'NA'. The procedure always returns the srcId it used.
                tcmd = "CREATE proc " + schemaName + "add_edit_pOrderMaster(@pSrcId INT,@pEntryNo VARCHAR(25),@pAmount FLOAT,"
                    + "@pfdate SMALLDATETIME,@pAccId SMALLINT,@pEmployeeId SMALLINT,@pInterState CHAR(1),@pExpenses FLOAT,@pAdvance FLOAT,"
                    + "@pLocationId SMALLINT,@plmyuserId smallint,@plmyDateId int,@pRequestSrcId int,@pGrn CHAR(1)='N',@pViaSrcId INT=0,"
                    + "@pRemarks nvarchar(400)='NA',@pDeliveryNo varchar(100)='NA',@pRemarks1 nvarchar(400)='NA',"
                    + "@pRemarks2 nvarchar(400)='NA',@pRemarks3 nvarchar(400)='NA',@pRemarks4 nvarchar(400)='NA') AS "
                    + "if @pSrcId=0 "
                    + " begin "
                    + " INSERT INTO pOrderMaster(entryNo,amount,fdate,accId,EmployeeId,interState,expenses,Advance,locationId,"
                    + "lmyuserId,lmydateId,requestSrcId, "
                    + " grn,viaSrcId,remarks,deliveryNo) VALUES(@pEntryNo,@pAmount,@pfdate,@pAccId,@pEmployeeId,@pInterState,@pExpenses,"
                    + "@pAdvance,@pLocationId, "
                    + " @plmyuserId,@plmydateId,@pRequestSrcId,@pGrn,@pViaSrcId,@pRemarks,@pDeliveryNo) "
                    + " set @pSrcId=SCOPE_IDENTITY() "
                    + " end "
                    + " else "
                    + " begin "
                    + " delete from pOrderSub WHERE srcId=@pSrcId;delete from pOrderSub2 WHERE srcId=@pSrcId "
                    + " update pOrderMaster set amount=@pAmount,fdate=@pfdate,accId=@pAccId,employeeId=@pEmployeeId,"
                    + "interState=@pInterState,expenses=@pExpenses, "
                    + " advance=@pAdvance,lmyuserId=@plmyuserId,lmydateId=@plmydateId,remarks=@pRemarks,deliveryNo=@pDeliveryNo "
                    + "WHERE srcId=@pSrcId "
                    + " end "
                    + "if @pRemarks1<>'NA' or @pRemarks2<>'NA' or @pRemarks3<>'NA' or @pRemarks4<>'NA' begin "
                    + "INSERT INTO pordersub2 values(@pSrcId,@pRemarks1,@pRemarks2,@pRemarks3,@pRemarks4) end "
                    + " select @pSrcId";
                checkAndRemoveProc("add_edit_pOrderMaster", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // Returns an account's balance as debits minus credits, with a missing side
                // counted as 0: debits 500 and credits 200 give 300. With @pOpEntry 'Y' it reads,
                // for each side, the opening journal row on @pOpDate whose other account is 0;
                // more than one such row makes the SET raise an error. Otherwise it sums journal
                // rows from @pOpDate to @pDate for firm @pCatId, skipping source @pSrcId. Sources
                // with currencyId 0 count journal.amount and others count journal2.amount, so a
                // row with no journal2 match adds nothing.
                tcmd = "CREATE proc " + schemaName + "get_openingbalance(@pAccId smallint,@pDate smalldatetime,@pOpDate smalldatetime,"
                             + "@pOpEntry char(1)='N',@pCatId smallint=1,@pSrcId int=0) "
                             + "as "
                             + " declare @pDebitBalance float,@pCreditBalance float; set @pCreditBalance=0;set @pDebitBalance=0; "
                             + " IF @pOpEntry='Y' " // 1-- Get From Opening Entry
                             + "  BEGIN  "
                             + "  set @pDebitBalance=(select case when s.currencyId=0 then j.amount else j2.amount end "
                             + "from journal j join "
                             + "sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId "
                             + "where debitAccId=@pAccId and creditAccId=0 and firmId=@pCatId and fdate=@pOpDate) "
                             + "set @pCreditBalance=(select case when s.currencyId=0 then j.amount else j2.amount end "
                             + "from journal j join sources s on j.srcId=s.srcId left join journal2 j2 "
                             + "on j.journalId=j2.journalId where debitAccId=0 and creditAccId=@pAccId "
                             + "and firmId=@pCatId and fdate=@pOpDate) "
                             + "END "
                             + " ELSE " // 2-- Calculate
                             + " BEGIN"
                             + " set @pDebitBalance=(select sum(case when s.currencyId=0 then j.amount else j2.amount end) "
                             + "from journal j join "
                             + "sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId "
                             + "where debitAccId=@pAccId and fdate "
                             + "between @pOpDate and @pDate and firmId=@pCatId and j.srcId<>@pSrcId) "
                             + "set @pCreditBalance=(select sum(case when s.currencyId=0 then j.amount else j2.amount end) "
                             + "from journal j "
                             + "join sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId "
                             + "where creditAccId=@pAccId and fdate between @pOpDate "
                             + "and @pDate and firmId=@pCatId and j.srcId<>@pSrcId) "
                             + " END "
                             + " if @pDebitBalance is null begin set @pDebitBalance=0 end "
                             + "if @pCreditBalance is null begin set @pCreditBalance=0 end "
                             + " select @pDebitBalance-@pCreditBalance 'opBalance' ";
                checkAndRemoveProc("get_openingbalance", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // An @pInterState below 3 sets all three filter values to it, so 1 gives
                // IN(1,1,1). The default 3, or anything higher, keeps IN(0,1,2). Only purchases
                // with account=1 dated within the range count, and each taxRate appears once, in
                // ascending order.
                tcmd = "CREATE proc " + schemaName + "get_dealing_purchases_taxRate_for_tax_report_between_dates(@pFromDate smalldatetime,"
                    + "@pToDate smalldatetime,@pInterState tinyint=3) as "
                    + "declare @p0 tinyint,@p1 tinyint,@p2 tinyint;set @p0=0;"
                    + "set @p1=1;set @p2=2; "
                    + "if @pInterState<3 begin set @p0=@pInterState;"
                    + "set @p1=@p0;set @p2=@p0 end "
                    + "select distinct taxRate from purchasesub where srcId in(select srcId from "
                    + "purchaseMaster where purchaseDate between @pFromDate and @pToDate and account=1 and interState "
                    + "in(@p0,@p1,@p2)) ORDER BY taxRate";
                checkAndRemoveProc("get_dealing_purchases_taxRate_for_tax_report_between_dates", schemaName);
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();

                // regTableEntry goes in as a parameter, not spliced into the text. The parameter
                // is removed in finally whether or not the insert fails, so the shared cmdT does
                // not carry it into later commands.
                tcmd = "INSERT INTO registrytable values(@pRegTableEntry,'1')";
                cmdT.CommandText = tcmd;
                SqlParameter regParam = cmdT.Parameters.AddWithValue("@pRegTableEntry", regTableEntry ?? "");
                try
                {
                    cmdT.ExecuteNonQuery();
                }
                finally
                {
                    cmdT.Parameters.Remove(regParam);
                }
                // Reached only after every step, every procedure and the marker insert have
                // succeeded; an earlier exception skips the commit.
                tr.Commit();
            }
            catch (Exception err)
            {
                // The transaction is rolled back before the returned string, "Q" plus the message,
                // is built.
                tr.Rollback();returnVal = "Q" + err.Message.ToString();
                // The full exception text is spliced into a SQL string literal, so single quotes
                // are stripped from it first; a message reading It's gone is stored as Its gone.
                tcmd = "INSERT INTO configureDatabaseErrMsg values(1,'" + err.ToString().Replace("'", "") + "')";
                cmdT.CommandText = tcmd;
                cmdT.ExecuteNonQuery();
                return returnVal;
            }
            // Only the success path reaches here, with returnVal still "Y".
            return returnVal;
        }
    }
}
