/*
 * Brings the database up to the schema, registry rows, menu rows and stored procedures that the
 * rest of the program expects, and can run again on a database that is already upgraded. It first
 * adds a few missing columns, then reads which registrytable keys, one heads row and one
 * permission row exist. Each missing one triggers a one-time block that writes that same row, so
 * the next run skips the block. The blocks and every procedure definition run on the shared cmdT
 * inside one transaction on con. Any exception rolls that transaction back, logs the error to
 * configureDatabaseErrMsg and returns 'Q' plus the message; success returns 'Y'.
 */
using System;
using System.Data.SqlClient;

namespace Welsaren
{
    public static partial class DbModule
    {

        /// <summary>
        /// Returns 'Y' when every step commits, or 'Q' followed by the exception message when any
        /// step throws. regTableEntry is used only when runStartupForm is true; it then becomes the
        /// fentry of a registrytable row with value '1'. con must be open and cmdT must run on con,
        /// because nothing here opens or binds either. cmdT keeps the transaction assigned below
        /// after the method returns.
        /// </summary>
        static string configureItemListQry(string regTableEntry)
        {

            #region ConfigureItemListQry

            // Starts as 'Y' and changes only in the catch block, so the final return reports
            // success unless something threw.
            string result = "Y";
            // Reused for every statement. In the catch block it is overwritten with the error-log
            // insert, so the failing SQL text itself is not kept.
            string qry = "";

            // Stays null until the registry flags have been read. The catch block tests it because
            // a failure during the early column checks or the flag query happens before any
            // transaction exists, and calling Rollback on null would throw.
            SqlTransaction tr = null;

            // Each flag starts empty and becomes 'Y' when the query below returns a row with the
            // matching key; the value stored under the key is never read. An empty flag after the
            // loop means the key is absent and its one-time block must run. Most flags share their
            // key's name; the ones that differ are noted where they are declared.
            string vehicleNoCap = "";
            string miniSettings = "";
            string docTypeCap = "";
            string doNoCap = "";
            string discountColCap = "";
            string partNoPadding = "";
            string vehicleadvsOK = "";
            string journalRows = "";
            // Set by the key labSubTgIdOK.
            string labsub = "";
            string taxValueColCap = "";
            string monthlyTradeAc = "";
            // Set by the key tcsPaidAcId, which the block that creates the two TCS/TDS accounts
            // writes with the new account id.
            string tcsPaidAc = "";
            string jewellery = "";
            string timeWithDateInBill = "";
            // Set by the key barGenericSettings.
            string barGeneric = "";
            // Set from the heads table rather than registrytable: the first union arm returns the
            // label salaryAdvSubHead when a head named SALARY ADVANCES exists.
            string salaryAdSubHead = "";
            string purInvSingleOut = "";
            string stockAffectedDelivery = "";
            // Set from permissionssParent: the second union arm returns editStockRateOK when a
            // permission named EDIT STOCK RATE exists.
            string editStockRateOk = "";
            string cstCaption = "";
            // companyTIN, custTIN and companyCST are set by the keys companyTINcaption,
            // customerTINcaption and companyCSTcaption.
            string companyTIN = "";
            string custTIN = "";
            string companyCST = "";
            string patientReg2Bank = "";
            string workOrderSettings = "";

            // Everything up to the commit runs inside this try. An exception from any statement,
            // whether a column check, the flag query, an upgrade block or a procedure definition,
            // therefore ends in the single catch below.
            try
            {
				// These three column additions run before the transaction starts, so a later
				// failure's rollback leaves them in place; the fieldExists checks guard against
				// adding them twice on a rerun. Each ALTER and its backfilling UPDATE go in
				// separate ExecuteNonQuery calls. SQL Server compiles a batch as a whole and
				// rejects a reference to a column of an existing table that the same batch adds.
				if (!DbModule2.fieldExists("purchasemaster", "salevalue")) 
				{
					qry = "alter table purchasemaster add salevalue float;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update purchasemaster set salevalue=0";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Existing returns get dpNo copied from srcId, so each row already has a number
				// once the column appears.
				if (!DbModule2.fieldExists("salesReturnMaster", "dpNo"))
				{
					qry = "alter table salesReturnMaster add dpNo int;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update salesReturnMaster set dpNo=srcId";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Existing patients get dpNo equal to their own patientId, the same value
				// add_Edit_Patients writes on every edit.
				if (!DbModule2.fieldExists("patients", "dpNo")) 
				{
					qry = "alter table patients add dpNo int;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update patients set dpNo=patientId";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// These two statements travel in the same batch as the flag query. They run on
				// every call, before the transaction: accounts rows with a null rpb become 'B',
				// and salesMaster.stamped is set to varchar(120), the width add_edit_salesMaster
				// takes for @pStamped. Neither produces a result set, so the reader's first result
				// set is the SELECT.
				qry = "update accounts set rpb='B' where rpb is null;";

				qry += "alter table salesMaster alter column stamped varchar(120);";

				// Asks for the keys whose presence the flags record. Only fentry is compared;
				// entryvalue is fetched but never looked at. A returned key with no matching
				// branch in the loop produces a row that is skipped.
				qry += "select fentry,entryvalue from registrytable where fentry in(";
				qry += "'vehicleNoCap',";
				qry += "'miniSettings',";
				qry += "'docTypeCap',";
				qry += "'doNoCap',";
				qry += "'tcsPaidAcId',";
				qry += "'discountColCap',";
				qry += "'partNoPadding',";
				qry += "'vehicleadvsOK',";
				qry += "'journalRows',";
				qry += "'labSubTgIdOK',";
				qry += "'taxValueColCap',";
				qry += "'vatRateCaption',";
				qry += "'monthlyTradeAc',";
				qry += "'stockAffectedDelivery',";
				qry += "'jewellery',";
				qry += "'timeWithDateInBill',";
				qry += "'barGenericSettings',";
				qry += "'purInvSingleOut',";
				qry += "'cstCaption',";
				qry += "'companyTINcaption',";
				qry += "'customerTINcaption',";
				qry += "'companyCSTcaption',";
				qry += "'patientReg2Bank',";
				qry += "'workOrderSettings'";
				qry += ") ";

				// Each union arm returns a fixed label in its first column, so the same loop can
				// treat a heads row and a permission row like registry keys. UNION also drops
				// duplicate pairs, which only matters if the same key and value occur twice.
				qry += "union select 'salaryAdvSubHead',headtype from heads where head='SALARY ADVANCES' ";
				qry += "union select 'editStockRateOK',permission from permissionssParent where permission='EDIT STOCK RATE'";
				// The reader holds the connection until Close below. Unless the connection allows
				// multiple active result sets, no other command can run on con while it is open,
				// so nothing is executed inside the loop.
				cmdT.CommandText = qry; SqlDataReader dr5 = cmdT.ExecuteReader();            
				// Each row sets at most one flag, chosen by an exact, case-sensitive string
				// comparison of the first column with a key name. A key stored with different
				// letter case would still be returned by the SQL IN, but would match no branch
				// here, so its block would run again.
				while (dr5.Read())
				{
					// For example, a row ('journalRows','50') sets journalRows to 'Y', so the
					// journalRows insert further down is skipped and the stored 50 stays as it is.
					if (dr5[0].ToString().Equals("vehicleNoCap"))
						vehicleNoCap = "Y";
					else if (dr5[0].ToString().Equals("miniSettings"))
						miniSettings = "Y";
					else if (dr5[0].ToString().Equals("docTypeCap"))
						docTypeCap = "Y";
					else if (dr5[0].ToString().Equals("doNoCap"))
						doNoCap = "Y";
					else if (dr5[0].ToString().Equals("discountColCap"))
						discountColCap = "Y";
					else if (dr5[0].ToString().Equals("partNoPadding"))
						partNoPadding = "Y";
					else if (dr5[0].ToString().Equals("vehicleadvsOK"))
						vehicleadvsOK = "Y";
					else if (dr5[0].ToString().Equals("journalRows"))
						journalRows = "Y";
					else if (dr5[0].ToString().Equals("labSubTgIdOK"))
						labsub = "Y";
					else if (dr5[0].ToString().Equals("taxValueColCap"))
						taxValueColCap = "Y";
					else if (dr5[0].ToString().Equals("monthlyTradeAc"))
						monthlyTradeAc = "Y";
					else if (dr5[0].ToString().Equals("tcsPaidAcId"))
						tcsPaidAc = "Y";
					else if (dr5[0].ToString().Equals("jewellery"))
						jewellery = "Y";
					else if (dr5[0].ToString().Equals("timeWithDateInBill"))
						timeWithDateInBill = "Y";
					else if (dr5[0].ToString().Equals("barGenericSettings"))
						barGeneric = "Y";
					else if (dr5[0].ToString().Equals("salaryAdvSubHead"))
						salaryAdSubHead = "Y";
					else if (dr5[0].ToString().Equals("purInvSingleOut"))
						purInvSingleOut = "Y";
					else if (dr5[0].ToString().Equals("companyCSTcaption"))
						companyCST = "Y";
					else if (dr5[0].ToString().Equals("customerTINcaption"))
						custTIN = "Y";
					else if (dr5[0].ToString().Equals("companyTINcaption"))
						companyTIN = "Y";
					else if (dr5[0].ToString().Equals("cstCaption"))
						cstCaption = "Y";
					else if (dr5[0].ToString().Equals("patientReg2Bank"))
						patientReg2Bank = "Y";
					else if (dr5[0].ToString().Equals("workOrderSettings"))
						workOrderSettings = "Y";
					else if (dr5[0].ToString().Equals("editStockRateOK"))
						editStockRateOk = "Y";
					else if (dr5[0].ToString().Equals("stockAffectedDelivery"))
						stockAffectedDelivery = "Y";
				}
				// Closing here frees the connection so the transaction can begin and cmdT can run
				// every later statement.
				dr5.Close();

				// From here on every statement belongs to one transaction, so the upgrade blocks
				// and procedure definitions either all commit at the end or all roll back
				// together. SQL Server treats ALTER TABLE, CREATE TABLE and CREATE or ALTER PROC
				// as transactional, so a rollback removes those as well.
				tr = con.BeginTransaction();
				// cmdT must carry the transaction explicitly: SqlClient refuses to run a command
				// on a connection with a pending local transaction unless the command's
				// Transaction property is set to it.
				cmdT.Transaction = tr;

				// orderNoCap and phoneNoCap have no flag of their own. They are inserted only
				// together with vehicleNoCap, so they are added when this block runs and skipped
				// otherwise.
				if (vehicleNoCap == "")
				{
					qry = "INSERT INTO registrytable values('vehicleNoCap','Vehicle No');" +
						"INSERT INTO registrytable values('orderNoCap','Customer Order No & Date');" +
						"INSERT INTO registrytable values('phoneNoCap','Phone/Mobile No');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

                // Stored as the single semicolon-separated string '5;15'.
                if (miniSettings == "")
                {
                    qry = "INSERT INTO registrytable values('miniSettings','5;15');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// poNoCap rides on docTypeCap's flag, in the same way as the two captions above.
				if (docTypeCap == "")
				{
					qry = "INSERT INTO registrytable values('docTypeCap','DOCUMENT TYPE');" +
						"INSERT INTO registrytable values('poNoCap','PO No');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// doNoCap, discountColCap, partNoPadding, journalRows and taxValueColCap each get
				// one row with a fixed default when missing. A row that is already present keeps
				// its value, because only absence is checked.
				if (doNoCap == "")
				{
					qry = "INSERT INTO registrytable values('doNoCap','DO No');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (discountColCap == "")
				{
					qry = "INSERT INTO registrytable values('discountColCap','Discount');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (partNoPadding == "")
				{
					qry = "INSERT INTO registrytable values('partNoPadding','NA');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (journalRows == "")
				{
					qry = "INSERT INTO registrytable values('journalRows','50');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (taxValueColCap == "")
				{
					qry = "INSERT INTO registrytable values('taxValueColCap','Tax Value');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (barGeneric == "")
				{
					qry = "INSERT INTO registrytable values('barGenericSettings','Line 1;Line 2;Line 3;Line 4;Line 5;Line 1;Line 2;Line 3;Line 4;Line 5;-Select One-');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Adds locations.slNoStartAt, fills it with 1 for every row, and marks itself done
				// with timeWithDateInBill set to '0'. The ALTER is in its own call because the
				// UPDATE after it names the new column.
				// select_entryValue_fromLocation_slNoPosition, select_masterEntries and
				// update_masterEntries, defined later in this method, all use slNoStartAt. Their
				// definitions therefore need the column to exist already or to be added here.
				if (timeWithDateInBill == "")
				{
					qry = "alter table locations add slNoStartAt smallint;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update locations set slNoStartAt=1;" +
						"INSERT INTO registrytable values('timeWithDateInBill','0');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					// DROP TRIGGER has no existence check, so this block needs the trigger to be
					// present. Without it the statement throws, the whole transaction rolls back
					// together with this block's marker row, and the method returns 'Q'.
					qry = "drop trigger update_patients_lmyUserId_on_insert";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// The heads row carries fixed ids and is itself the marker: once this insert
				// commits, the flag query finds a head named SALARY ADVANCES and the block does
				// not run again. The same batch adds the pair (11, 201) to headsVsMainSub.
				if (salaryAdSubHead == "")
				{
					qry = "insert into heads values(201,'SALARY ADVANCES','U',201,2011);" +
						"insert into headsVsMainSub values(11,201);";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Adds purchaseMaster.remarks, backfills 'NA', and records purInvSingleOut as '1'.
				// add_edit_purchaseMaster, created below, writes remarks, and SQL Server resolves
				// columns of existing tables when it creates a procedure, so that definition
				// depends on this column.
				if (purInvSingleOut == "")
				{
					qry = "alter table purchaseMaster add remarks varchar(200)";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update purchaseMaster set remarks='NA';" +
						"INSERT INTO registrytable values('purInvSingleOut','1');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Four caption rows are filled when absent: cstCaption and companyCSTcaption
				// default to PAN, companyTINcaption to GST NO and customerTINcaption to GST#. Each
				// caption has its own check, so a database missing only one of them gets only that
				// one.
				if (cstCaption == "")
				{
					qry = "INSERT INTO registrytable values('cstCaption','PAN');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (companyTIN == "")
				{
					qry = "INSERT INTO registrytable values('companyTINcaption','GST NO');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (custTIN == "")
				{
					qry = "INSERT INTO registrytable values('customerTINcaption','GST#');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				if (companyCST == "")
				{
					qry = "INSERT INTO registrytable values('companyCSTcaption','PAN');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// workOrderSettings gets the default '50' under its own check.
				if (workOrderSettings == "")
				{
					qry = "INSERT INTO registrytable values('workOrderSettings','50');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Adds the payment-mode and bank columns to patients and backfills every existing
				// patient with pmodeId 1 and both bank ids 0. These match the values
				// add_Edit_Patients uses for mode CASH with no bank chosen. That procedure and
				// select_patientDetails_on_patientNo below read these columns, so their
				// definitions rely on this block having run.
				if (patientReg2Bank == "")
				{
					qry = "alter table patients add pmodeId smallint,bankId smallint,bankSrcId int";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update patients set pmodeId=1,bankId=0,bankSrcId=0;" +
						"INSERT INTO registrytable values('patientReg2Bank','1');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Renames one existing menu row, matched by its full formname text, and adds a
				// Delivery Challans heading with two report entries at display orders 10980, 10986
				// and 10988. If no row has that exact formname, the UPDATE changes nothing and the
				// inserts still run. The marker goes in a separate call after the menu changes,
				// inside the same transaction, so both commit or roll back together.
				if (stockAffectedDelivery == "")
				{
					qry = "update MENUBARPARENT set submenuA='Delivery Returns', formname='Delivery Returns [W/S];" +
						"RetailSales;606;normalReturnsWsdelivery' WHERE formname='Issue Delivery Note before Sales[R/s]" +
						";RetailSales;1;normalSalesdelivery'; " +
						"insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
						"values('Delivery Challans','',10980,'','0','0','0',0); " +
						"insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
						"values('Delivery Challans','Delivery Report',10986,'Delivery Report;SalesReport;606;menuSalesDelivery','999','999','1',606); " +
						"insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
						"values('Delivery Challans','Return Report',10988,'Delivery Return Report;SalesReport;606;menuReturnsDelivery','999','999','1',606);";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "INSERT INTO registrytable values('stockAffectedDelivery','0');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// The new permission's id is one past the current highest: with ids up to 57 it
				// gets 58. On an empty table max(permissionId)+1 is null.
				if (editStockRateOk == "")
				{
					qry = "insert into permissionssParent(permissionId,permission,remarks) select max(permissionId)+1,'EDIT STOCK RATE'," +
						"'Permission to Edit STOCK RATE. Required for Correct Closing Stock Valuation' from permissionssParent;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					// Copies the row just added into permissionss, relying on it having the
					// highest permissionId. SELECT * feeds the insert by position, so permissionss
					// must have the same columns in the same order as permissionssParent.
					qry = "insert into permissionss select top 1 * from permissionssParent order by permissionId desc";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// update_sales_refNo rewrites a sale's entry numbers and derives dpNo from
				// @pEntryNo: it removes '/' and '-', then keeps everything from the first digit to
				// the end. For 'INV/2-45' the stripped text is 'INV245' and its first digit is at
				// position 4, so the rightmost 6 − 3 = 3 characters, '245', convert to 245. If a
				// letter follows that first digit, the text cannot convert to int and the call
				// fails.
				qry = "CREATE proc " + dbo + "update_sales_refNo(@pSrcId int, @pEntryNo varchar(40),@pSrcEntryNo varchar(50),@pWsale char(1)) as declare @pDpNo int;set @pDpNo=convert(int,right(replace(replace(@pEntryNo,'/',''),'-',''),len(replace(replace(@pEntryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(@pEntryNo,'/',''),'-',''))-1))); update sources set entryNo=@pSrcEntryNo where srcId=@pSrcId; update salesMaster set entryNo=@pEntryNo,dpNo=@pDpNo,wsale=@pWsale where srcId=@pSrcId";
				// Each CREATE PROC in this method is preceded by checkAndRemoveProc with the same
				// name and dbo. SQL Server refuses CREATE PROC for a name already in use, so that
				// call must stay ahead of the CREATE. Definitions written as ALTER PROC need the
				// procedure to exist already.
				checkAndRemoveProc("update_sales_refNo", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// add_edit_itemsMaster turns the text for element code, type, colour, maker, size,
				// content and warranty into ids, leaving 0 when the text is the placeholder
				// '-Select One-' or 'NA'; the unit is always looked up. @pProdId 0 inserts the
				// item, takes the highest prodId as its id and records @pItemId as the group's
				// lastItemId; any other id updates that row. It returns the id plus ';N' when more
				// than one item has this name, else ';Y', for example '812;N'.
				qry = "CREATE proc " + dbo + "add_edit_itemsMaster(@pProdId INT=0,@pItemId INT,@pItem VARCHAR(200),@pIgId INT,@pUnit VARCHAR(50),@pRuRatio float,@pPr FLOAT,@pMwp FLOAT,@pSp1 FLOAT,@pDiscount FLOAT,@pSp2 FLOAT,@pSp3 FLOAT,@pSize VARCHAR(50),@pColor VARCHAR(50),@pType VARCHAR(50),@pMaker VARCHAR(50),@pPrA FLOAT,@pAccount TINYINT,@pCoCommissionRate FLOAT,@pSchDrug TINYINT,@pExFromRol TINYINT,@pExempted TINYINT,@pMedical TINYINT,@pStockOk TINYINT,@pBrandId int,@pContent VARCHAR(50),@pEleCode varchar(50),@pLocationId smallint,@pWarranty varchar(100),@pHsnCode varchar(50)='NA',@pDiscountM FLOAT=0,@pSp4 FLOAT=0,@pDiscountM3 FLOAT=0,@pBagRatio FLOAT=0,@pDiscountRs FLOAT=0) AS declare @pEleCodeId smallint,@pTypeId int,@pColorId SMALLINT,@pMakerId SMALLINT,@pEntries smallint,@pUnitId smallINT,@pSizeId SMALLINT,@pContentId int,@pAccId SMALLINT,@pWarrantyId smallint set @pEleCodeId=0;set @pTypeId=0;set @pColorId=0;set @pMakerId=0;set @pUnitId=0;set @pSizeId=0;set @pContentId=0;set @pAccId=0;set @pWarrantyId=0; if @pEleCode<>'-Select One-' begin set @pEleCodeId=(SELECT eleCodeId FROM eleCodes WHERE eleCode=@pEleCode) end if @pType<>'NA' begin set @pTypeId=(select typeId from types where tipe=@pType) end if @pColor<>'-Select One-' begin set @pColorId=(select colorId from colors where colour=@pColor) end if @pMaker <>'-Select One-' begin set @pMakerId=(select makerId from makers where maker=@pMaker) end set @pUnitId=(select unitId from units where unit= @pUnit) if @pSize<>'NA' begin  set @pSizeId=(select sizeId from sizes where sise=@pSize) end if @pContent<>'NA' begin set @pContentId=(select contentId from contents where fcontent=@pContent) end if @pWarranty<>'NA' begin set @pWarrantyId=(select warrantyId from warranties where warranty=@pWarranty) end IF @pProdId=0 BEGIN INSERT INTO itemsMaster(itemId,item,igId,unitId,ruRatio,pr,mwp,sp1,discount,sp2,sp3,sizeId,colorId,typeId, makerId,prA,account,coCommissionRate,schDrug,exFromRol,exempted,medical,stockOk,brandId,contentId,eleCodeId, warrantyId,hsnCode,discountM,sp4,discountM3,bagRatio,discountRs) VALUES(@pItemId,@pItem,@pIgId,@pUnitId,@pRuRatio,@pPr,@pMwp,@pSp1,@pDiscount,@pSp2,@pSp3,@pSizeId,@pColorId,@pTypeId,@pMakerId,@pPrA,@pAccount,@pCoCommissionRate,@pSchDrug,@pExFromRol,@pExempted,@pMedical,@pStockOk,@pBrandId,@pContentId,@pEleCodeId,@pWarrantyId,@pHsnCode,@pDiscountM,@pSp4,@pDiscountM3,@pBagRatio,@pDiscountRs)     set @pProdId=(select max(prodId) from itemsMaster);UPDATE itemsgroup SET lastItemId=@pItemId where igId=@pIgId; \tEND ELSE \tBEGIN \t\tUPDATE itemsMaster SET itemId=@pItemId,item=@pItem,unitId=@pUnitId,ruRatio=@pRuRatio,pr=@pPr,mwp=@pMwp,sp1=@pSp1,discount=@pDiscount,        sp2=@pSp2,sp3=@pSp3,sizeId=@pSizeId,colorId=@pColorId,typeId=@pTypeId,makerId=@pMakerId,account=@pAccount, \t\tcoCommissionRate=@pCoCommissionRate,schDrug=@pSchDrug,exFromRol=@pExFromRol,exempted=@pExempted, \t\tmedical=@pMedical,stockOk=@pStockOk,brandId=@pBrandId,contentId=@pContentId,eleCodeId=@pEleCodeId, \t\twarrantyId=@pWarrantyId,hsnCode=@pHsnCode,discountM=@pDiscountM,sp4=@pSp4,discountM3=@pDiscountM3,        bagRatio=@pBagRatio,discountRs=@pDiscountRs WHERE prodId=@pProdId \tEND set @pEntries=(select count(*) from itemsMaster where item=@pItem) if @pEntries>1 select convert(varchar,@pProdId)+';N' else select convert(varchar,@pProdId)+';Y'";
				checkAndRemoveProc("add_edit_itemsMaster", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				qry = "CREATE PROC " + dbo + "get_OP_reference_list_on_doctor_dutyDate(@pDoctorId smallint,@pDutyDate smalldatetime,@pFull char(1)='Y') as if @pFull='Y'\tSELECT tr.tockenNo,p.patientNo,case when p.phoneNo='NA' then p.mobileNo else p.phoneNo end 'phoneNo',p.patient +  CASE WHEN p.categoryId=d.categoryId then '' ELSE ' [' + Category + ']' END + case when p.patientType='I' then ', IP' else '' end + ', ' + fs.acronym  as 'Patient', \tp.sex + ', ' + case when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'  when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'  when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'  else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end 'Age', \tCASE WHEN dr.amount is null  THEN 0 ELSE dr.amount END 'fee',CASE WHEN cr.amount is null  THEN 'N' ELSE 'Y' END 'paid',tockenId,p.patientId,Consulted,\tCASE WHEN dr.drId is null  THEN 0 ELSE dr.drId END 'drid',CASE WHEN cr.crId is null THEN 0 ELSE cr.crId END 'crId',p.patientType,tr.feestatus 'feeStatusId',\tCASE WHEN p.statusId>0 AND p.statusId<4 THEN '' ELSE ps.fstatus END + CASE WHEN p.statusId=21 then ' in ' + ir.roomDetails else '' end 'Remarks',   p.weight,p.tempr,p.emrgency,p.fresh\tFROM tockenRegister tr JOIN patients p ON tr.patientId=p.patientId join categories c on p.categoryId=c.categoryId\tjoin doctors d on tr.doctorId=d.doctorId join feeStatus fs on tr.feestatus=fs.statusId join patientStatus ps on p.statusId=ps.statusId \tLEFT JOIN demandRegister dr ON tr.tockenId=dr.refId and dr.typeId=2 LEFT JOIN collectionRegister cr ON dr.drId=cr.drId    left join (select ir.patientId,bk.block + ', ' + r.roomNo + case when b.bedNo=1 then '' else '/' +  convert(varchar,b.bedNo) end 'roomDetails'   FROM bedregister br LEFT JOIN ipRegister ir ON br.ipId=ir.ipId LEFT JOIN beds b ON br.bedId=b.bedId  LEFT JOIN rooms r ON b.roomId=r.roomId    LEFT JOIN blocks bk ON r.blockId=bk.BlockId WHERE fromDate<=@pDutyDate and toDate>=@pDutyDate) ir on ir.patientId=p.patientId\tWHERE tr.doctorId=@pDoctorId and tr.dutyDate=@pDutyDate ORDER BY tr.tockenNo  else   SELECT tr.tockenNo,p.patientNo,case when p.phoneNo='NA' then p.mobileNo else p.phoneNo end 'phoneNo',p.patient +  CASE WHEN p.categoryId=d.categoryId then '' ELSE ' [' + Category + ']' END + case when p.patientType='I' then ', IP' else '' end + ', ' + fs.acronym  as 'Patient', \tp.sex + ', ' + case when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'  when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'  when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'  else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end 'Age', \tCASE WHEN dr.amount is null  THEN 0 ELSE dr.amount END 'fee',CASE WHEN cr.amount is null  THEN 'N' ELSE 'Y' END 'paid',tockenId,p.patientId,Consulted,\tCASE WHEN dr.drId is null  THEN 0 ELSE dr.drId END 'drid',CASE WHEN cr.crId is null THEN 0 ELSE cr.crId END 'crId',p.patientType,tr.feestatus 'feeStatusId',\tCASE WHEN p.statusId>0 AND p.statusId<4 THEN '' ELSE ps.fstatus END + CASE WHEN p.statusId=21 then ' in ' + ir.roomDetails else '' end 'Remarks',   p.weight,p.tempr,p.emrgency,p.fresh\tFROM tockenRegister tr JOIN patients p ON tr.patientId=p.patientId join categories c on p.categoryId=c.categoryId join doctors d on tr.doctorId=d.doctorId\tjoin feeStatus fs on tr.feestatus=fs.statusId  join patientStatus ps on p.statusId=ps.statusId\tLEFT JOIN demandRegister dr ON tr.tockenId=dr.refId and dr.typeId=2 LEFT JOIN collectionRegister cr ON dr.drId=cr.drId       left join (select ir.patientId,bk.block + ', ' + r.roomNo + case when b.bedNo=1 then '' else '/' +  convert(varchar,b.bedNo) end 'roomDetails'    FROM bedregister br LEFT JOIN ipRegister ir ON br.ipId=ir.ipId LEFT JOIN beds b ON br.bedId=b.bedId  LEFT JOIN rooms r ON b.roomId=r.roomId   LEFT JOIN blocks bk ON r.blockId=bk.BlockId WHERE fromDate<=@pDutyDate and toDate>=@pDutyDate) ir on ir.patientId=p.patientId\tWHERE (tr.doctorId=@pDoctorId and tr.dutyDate=@pDutyDate) AND (tr.feestatus IN(3,4) OR cr.amount is not null OR p.patientType='I') ORDER BY tr.tockenNo    ";
				checkAndRemoveProc("get_OP_reference_list_on_doctor_dutyDate", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// add_tockenRegister_consultregister_bulk first writes @pWeight and @pTempr to the
				// patient. With @pTockenId 0 it adds the token and uses the highest tockenId as
				// the new id. It then adds the consultation, a fee demand when @pAmount is above
				// 0, and, for @pPaid 'Y', a sources row, a collection and a journal row debiting
				// account 1 and crediting @pCreditAccId. An existing token is reconciled instead:
				// @pDrId and @pAmount decide whether the demand is added, deleted or repriced;
				// @pCrId and @pPaid decide whether the collection is added, repriced or removed.
				// The token id is returned.
				qry = "CREATE PROC " + dbo + "add_tockenRegister_consultregister_bulk(@pTockenId INT, @pTockenNo SMALLINT,@pDutyDate SMALLDATETIME, @pDoctor varchar(50), @pDoctorId smallint,@pPatientNo varchar(25), @pPatientId INT,@pPatientType CHAR(1), @pFeeStatus SMALLINT,@pBookingDate SMALLDATETIME,@pBookingTime VARCHAR(5),@pLmyUserId smallINT,@pLmyDateId int, @pAmount float,@pDrId int,@pPaid char(1),@pCrId int,@pLocationId smallint,@pSlNo smallint,@pCreditAccId smallint, @pDemandTime float,@pTempr float=0,@pWeight float=0) AS  declare @pSessionId int,@pEntries smallint;set @pSessionId=(select sessionId from session where session='GENERAL') update patients set weight=@pWeight,tempr=@pTempr where patientId=@pPatientId IF @pTockenId=0 BEGIN \tINSERT INTO tockenRegister(tockenNo,dutyDate,sessionId,doctorId,patientId,patientType,feeStatus, \tbookingDate,bookingTime,lmyUserId,refDoctorId,olb) VALUES(@pTockenNo,@pDutyDate,@pSessionId,@pDoctorId,   @pPatientId,@pPatientType,@pFeeStatus,@pBookingDate,@pBookingTime,@pLmyUserId,0,'N') set @pTockenId=(select max(tockenId) from tockenRegister)    INSERT INTO consultRegister(patientId,doctorId,tockenId,dutyDate,diagnos,complaint,patientType, lmyUserId,lmyDateId,weight,tempr,tokenNo) VALUES(@pPatientId,@pDoctorId,@pTockenId,@pDutyDate,'NA','NA',@pPatientType, @pLmyUserId,@pLmyDateId,@pWeight,@pTempr,@pTockenNo)    IF @pAmount>0       begin                INSERT INTO demandRegister(patientId,demandDate,amount,particulars,discount,camount,coverageId,typeId,         refId,camountRate,demandTime,lmyUserId,lmyDateId,taxRate,taxRs) VALUES(@pPatientId,@pBookingDate,@pAmount,         'Consltn: ' + @pDoctor + ' Token#: ' + convert(varchar,@pTockenNo),0,0,0,2,@pTockenId,0,@pDemandTime, @pLmyUserId,@pLmyDateId,0,0)        set @pDrId=(select max(drId) from demandRegister)      end  if @pPaid='Y'    begin     INSERT INTO sources(entryNo,fdate,locationId) VALUES('MR No: ' + @pPatientNo + ', Consultation',@pBookingDate,@pLocationId)      set @pCrId=(select max(srcId) from sources)      INSERT INTO collectionRegister(crId,drId,collectionDate,patientId,amount,particulars,paymentModeId,discount,      lmyUserId,lmyDateId,collectiontime,remarks,entryNo,typeId) VALUES(@pCrId,@pDrId,@pBookingDate,@pPatientId,@pAmount,     'MR No: ' + @pPatientNo + ', Consultation' +  @pDoctor,1,0,@pLmyUserId,@pLmyDateId,@pDemandTime,'NA','MR No: ' + @pPatientNo + ', Consultation',2)\t          INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,     firmId,subFirmId) VALUES (1,@pCreditAccId,@pCrId,@pAmount,@pSlNo,@pLmyUserId,@pLocationId,1,@pLmyDateId,1,0)\t  end END\t ELSE    BEGIN        if @pDrId=0 and @pAmount>0 \t\tbegin \t\t INSERT INTO demandRegister(patientId,demandDate,amount,particulars,discount,camount,coverageId,typeId, \t\t\t refId,camountRate,demandTime,lmyUserId,lmyDateId,taxRate,taxRs) VALUES(@pPatientId,@pBookingDate,@pAmount, \t\t\t 'Consltn: ' + @pDoctor + ' Token#: ' + convert(varchar,@pTockenNo),0,0,0,2,@pTockenId,0,@pDemandTime,@pLmyUserId,@pLmyDateId,0,0) \t\t set @pDrId=(select max(drId) from demandRegister)  \t\tend    else if @pDrId>0 and @pAmount=0       begin DELETE FROM demandRegister where drId=@pDrId end   else if @pDrId>0 and @pAmount>0       begin update demandRegister set amount=@pAmount where drId=@pDrId end if @pCrId=0 and @pPaid='Y'   begin     INSERT INTO sources(entryNo,fdate,locationId) VALUES('MR No: ' + @pPatientNo + ', Consultation',@pBookingDate,@pLocationId)     set @pCrId=(select max(srcId) from sources)     INSERT INTO collectionRegister(crId,drId,collectionDate,patientId,amount,particulars,paymentModeId,discount,     lmyUserId,lmyDateId,collectiontime,remarks,entryNo,typeId) VALUES(@pCrId,@pDrId,@pBookingDate,@pPatientId,@pAmount,     'MR No: ' + @pPatientNo + ', Consultation' +  @pDoctor,1,0,@pLmyUserId,@pLmyDateId,@pDemandTime,'NA','MR No: ' + @pPatientNo + ', Consultation',2)\t         INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,   firmId,subFirmId) VALUES (1,@pCreditAccId,@pCrId,@pAmount,@pSlNo,@pLmyUserId,@pLocationId,1,@pLmyDateId,1,0)\t end else if @pCrId>0 and @pPaid='Y'    begin         update collectionRegister set amount=@pAmount,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId where crId=@pCrId         update journal set amount=@pAmount,usarId=@pLmyUserId,lmyDateId=@pLmyDateId where srcId=@pCrId   end  else if @pCrId>0 and @pPaid='N'    begin         delete from collectionRegister where crId=@pCrId         delete from sources where srcId=@pCrId;delete from journal where srcId=@pCrId   end      END select @pTockenId";
				checkAndRemoveProc("add_tockenRegister_consultregister_bulk", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// With @pCheckPhone 'N' the parameter is matched against patientNo, otherwise
				// against mobileNo, so one value can look up either. Age follows the same years,
				// months and days rule as the token list, and style 103 formats dob as dd/mm/yyyy.
				// Every lookup table is LEFT JOINed, so a patient with unset ids still returns,
				// with nulls in those columns. The bank column is named bank in the first branch
				// and account in the second.
				qry = "CREATE PROC " + dbo + "select_patientDetails_on_patientNo(@pPatientNo VARCHAR(25),@pCheckPhone char(1)='N') AS IF @pCheckPhone='N' SELECT p.patientId,patient,PatientNo,    case   when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'   when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +           convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'  when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'  else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'age',convert(varchar,p.dob,103) 'dob',sex,p.guardian 'guardian1', p.guardian + ' [' + co + ']'  AS guardian, relation,p.adress,city,place,country,category,p.patientType,casee,employee,pin,p.remarks,CONVERT(VARCHAR,regDate,103)'regDate',regTime,st.fstate,phoneNo,mobileNo,p.feeStatus,p.statusId,p.statusDate,ps.fstatus,p.weight,p.ipId,bg.fgroup,p.tempr,a2.account 'bank',pd.paymentMode FROM patients p LEFT JOIN relations r ON  p.relationId=r.relationId LEFT JOIN cities c ON p.cityId=c.cityId LEFT JOIN countries cN ON p.countryId=cn.countryId LEFT JOIN categories cT ON p.categoryId= cT.categoryId LEFT JOIN states st ON p.stateId=st.stateId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN doctors d ON p.doctorId=d.doctorId LEFT JOIN employees em ON em.employeeId=p.doctorId LEFT JOIN cases cA ON p.caseId=cA.caseId LEFT JOIN patientStatus ps ON p.statusId=ps.statusId left JOIN accounts a2 ON p.bankId=a2.accId LEFT JOIN paymentModes pd ON p.pModeId=pd.paymentModeId LEFT JOIN bloodGroup bg ON p.groupId=bg.groupId WHERE patientNo=@pPatientNo ELSE  SELECT p.patientId,patient,PatientNo,    case   when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'   when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +           convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'  when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'  else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'age',convert(varchar,p.dob,103) 'dob',sex,p.guardian 'guardian1', p.guardian + ' [' + co + ']'  AS guardian, relation,p.adress,city,place,country,category,p.patientType,casee,employee,pin,p.remarks,CONVERT(VARCHAR,regDate,103)'regDate',regTime,st.fstate,phoneNo,mobileNo,p.feeStatus,p.statusId,p.statusDate,ps.fstatus,p.weight,p.ipId,bg.fgroup,p.tempr,a2.account,pd.paymentMode FROM patients p LEFT JOIN relations r ON  p.relationId=r.relationId LEFT JOIN cities c ON p.cityId=c.cityId LEFT JOIN countries cN ON p.countryId=cn.countryId LEFT JOIN categories cT ON p.categoryId= cT.categoryId LEFT JOIN states st ON p.stateId=st.stateId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN doctors d ON p.doctorId=d.doctorId LEFT JOIN employees em ON em.employeeId=p.doctorId LEFT JOIN cases cA ON p.caseId=cA.caseId LEFT JOIN patientStatus ps ON p.statusId=ps.statusId left JOIN accounts a2 ON p.bankId=a2.accId LEFT JOIN paymentModes pd ON p.pModeId=pd.paymentModeId LEFT JOIN bloodGroup bg ON p.groupId=bg.groupId WHERE mobileNo=@pPatientNo";
				checkAndRemoveProc("select_patientDetails_on_patientNo", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The return's own wSale flag picks the unit: 'Y' divides quantity and gift by
				// ruRatio and shows the master unit, otherwise the sub unit. @pDc 2 formats money
				// with two decimals, any other value with three. Amount is quantity × rate −
				// discountRs + taxRs + exciseDutyRs. With wSale 'Y', 24 units, ruRatio 12, rate
				// 100, discount 10, tax 18 and no excise: 2 × 100 − 10 + 18 = 208.00. HSN falls
				// back to the group's code when the item holds 'NA'.
				qry = "CREATE PROC " + dbo + "select_salesReturnSubDetails_on_SrcId_locationId(@pSrcId INT,@plocationId smallint,@pDc TINYINT,@pDate smalldatetime,@pAkount TINYINT=0) AS  declare @pWSale char(1);set @pWSale=(select wSale from salesReturnMaster WHERE srcId=@pSrcId and locationId=@plocationId) SELECT slNo 'S#', cm.code 'ComCode',igCode+CONVERT(VARCHAR(10),im.itemId) 'ProdCode',CASE WHEN @pWSale='Y' THEN quantity/ruRatio ELSE quantity END 'Quantity', case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(pb.rate AS DECIMAL(12,3))) end 'Rate', ibk.batchNo 'BatchNo',substring(CONVERT(varchar,ibk.expiryDate,3),4,5) 'Expiry', case when @pDc=2 then convert(varchar,CAST(pb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.discountRs AS DECIMAL(12,3))) end 'DiscountRs', case when @pDc=2 then convert(varchar,CAST(taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(taxRs AS DECIMAL(12,3))) end 'TaxRs', case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,3))) end 'EDutyRs', CASE WHEN @pWSale='Y' THEN case when @pDc=2 then convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,3))) end ELSE case when @pDc=2 then convert(varchar,CAST(((Quantity)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,2)))  else convert(varchar,CAST(((Quantity)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,3))) end END 'Amount', ibk.mrp,CASE WHEN @pWSale='Y' THEN gift/ruRatio ELSE gift END 'Gift',item 'Product',CASE WHEN @pWSale='Y' THEN pu.unit ELSE ru.unit END 'Unit', ik.stockA 'Stock',im.igId,pb.prodId,m.code 'makerCode',ruRatio,cm.profit,pb.batchId,CASE WHEN @pWSale='Y' THEN pu.upn ELSE ru.upn END 'upn',pb.accId,ig.bhMust, CASE WHEN pb.utt='W' THEN pu.upn ELSE ru.upn END 'upn',pb.utt,pu.unit 'pUnit',convert(varchar,CAST(pb.taxRate AS DECIMAL(12,2))) 'taxRate',xtra,pb.damage, case when ib.partNo='NA' then '' else ib.partNo end 'partNo',pb.billNo,CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode', case when im.sizeId=0 then'NA' else sz.sise end 'sise',bt.ftype 'btype', case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree', case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree', case when @pDc=2 then convert(varchar,CAST(cessRs AS DECIMAL(12,2))) else convert(varchar,CAST(cessRs AS DECIMAL(12,3))) end 'CessRs',cessRate,im.pr FROM salesReturnSub pb JOIN itemsMaster im ON pb.prodId=im.prodId JOIN itemsSub ib ON pb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId join commodities cm ON  ig.cyId=cm.cyId join billingTypes bt on pb.btypeId=bt.btypeId LEFT JOIN itemsStock ik ON pb.prodId=ik.prodId and pb.locationId=ik.locationId LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units ru ON ib.unitId=ru.unitId left join makers m on im.makerId=m.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE pb.srcId=@pSrcId and pb.locationId=@plocationId  ORDER BY slNo";
				checkAndRemoveProc("select_salesReturnSubDetails_on_SrcId_locationId", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// select_items_details_on_item_in_full_part matches item names containing @pItem
				// anywhere. The registry entry itemOrderBy picks the order: 'C' sorts by itemId,
				// 'N' by name, and any other value returns no result set. Stock is for location 1
				// only and, when ruRatio is not 1, splits into whole master units and a remainder:
				// stockA 29 with ruRatio 12 reads '2/5'. Opening stock for @pFinYear splits the
				// same way into two columns, with a missing row counted as 0. barxtra joins five
				// itemsXtraNames fields with ';', or is 'NA' without a row.
				qry = "CREATE PROC " + dbo + "select_items_details_on_item_in_full_part(@pItem VARCHAR(50),@pDc tinyInt,@pFinYear smallint=1920) AS declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); IF @pOrderBy='C' SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',  case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1', case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2',  case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',   CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub', ik.reOrder/im.ruRatio 'Reorder',ru.unit ,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, case im.schDrug when 1 then 'Y' else 'N' END as schDrug,case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, case im.stockOk when 1 then 'Y' else 'N' END as stockOk,  case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName, wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3',im.sp4,ib.sp4 'rr4',im.prLc,ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3',im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays,case when ix.prodId is null then 'NA' else ix.line31+';'+ix.line32+';'+ix.line41+';'+ix.line42+';'+ix.batchNo end 'barxtra' FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId INNER join units pu ON im.unitId=pu.unitId  INNER join units ru ON ib.unitId=ru.unitId INNER join commodities cm ON cm.cyId=ig.cyId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId   LEFT JOIN types ty ON im.typeId=ty.typeId LEFT JOIN makers mr ON im.makerId=mr.makerId LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId  LEFT JOIN brandNames bn ON im.brandId=bn.brandId LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId  LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1 LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId WHERE im.item like '%' + @pItem + '%' ORDER BY im.itemId else IF @pOrderBy='N'  SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',  case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1', case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2',  case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',   CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub', ik.reOrder/im.ruRatio 'Reorder',ru.unit ,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, case im.schDrug when 1 then 'Y' else 'N' END as schDrug,case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, case im.stockOk when 1 then 'Y' else 'N' END as stockOk,  case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName, wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3',im.sp4,ib.sp4 'rr4',im.prLc,ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3',im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays,case when ix.prodId is null then 'NA' else ix.line31+';'+ix.line32+';'+ix.line41+';'+ix.line42+';'+ix.batchNo end 'barxtra' FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId INNER join units pu ON im.unitId=pu.unitId  INNER join units ru ON ib.unitId=ru.unitId INNER join commodities cm ON cm.cyId=ig.cyId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId LEFT JOIN types ty ON im.typeId=ty.typeId LEFT JOIN makers mr ON im.makerId=mr.makerId  LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId  LEFT JOIN brandNames bn ON im.brandId=bn.brandId LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId  LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1  LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId  LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId  WHERE im.item like '%' + @pItem + '%' ORDER BY im.item";
				checkAndRemoveProc("select_items_details_on_item_in_full_part", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// ALTER rather than CREATE, so select_items_details_on_itemGroup must already
				// exist. It returns the same columns and follows the same itemOrderBy rule as the
				// previous procedure, but filters by exact item group name instead of part of an
				// item name.
				qry = "ALTER PROC " + dbo + "select_items_details_on_itemGroup(@pItemGroup VARCHAR(50),@pDc tinyInt,@pFinYear smallint=1920) AS declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); IF @pOrderBy='C' SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',  case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1', case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2',  case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',   CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub', ik.reOrder/im.ruRatio 'Reorder',ru.unit,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, case im.schDrug when 1 then 'Y' else 'N' END as schDrug,case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, case im.stockOk when 1 then 'Y' else 'N' END as stockOk,  case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName, wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3',im.sp4,ib.sp4 'rr4',im.prLc,ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3',im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays,case when ix.prodId is null then 'NA' else ix.line31+';'+ix.line32+';'+ix.line41+';'+ix.line42+';'+ix.batchNo end 'barxtra' FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId INNER join units pu ON im.unitId=pu.unitId  INNER join units ru ON ib.unitId=ru.unitId INNER join commodities cm ON cm.cyId=ig.cyId  LEFT JOIN sizes sz ON im.sizeId=sz.sizeId LEFT JOIN types ty ON im.typeId=ty.typeId LEFT JOIN makers mr ON im.makerId=mr.makerId  LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId  LEFT JOIN brandNames bn ON im.brandId=bn.brandId LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1 LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId  LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId WHERE ig.itemGroup=@pItemGroup ORDER BY im.itemId else IF @pOrderBy='N'  SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',  case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1',  case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2',  case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',   CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub', ik.reOrder/im.ruRatio 'Reorder', ru.unit ,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, case im.schDrug when 1 then 'Y' else 'N' END as schDrug,case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, case im.stockOk when 1 then 'Y' else 'N' END as stockOk, case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName, wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3',im.sp4,ib.sp4 'rr4',im.prLc, ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3',im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays,case when ix.prodId is null then 'NA' else ix.line31+';'+ix.line32+';'+ix.line41+';'+ix.line42+';'+ix.batchNo end 'barxtra' FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId INNER join units pu ON im.unitId=pu.unitId  INNER join units ru ON ib.unitId=ru.unitId INNER join commodities cm ON cm.cyId=ig.cyId  LEFT JOIN sizes sz ON im.sizeId=sz.sizeId LEFT JOIN types ty ON im.typeId=ty.typeId LEFT JOIN makers mr ON im.makerId=mr.makerId  LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId  LEFT JOIN brandNames bn ON im.brandId=bn.brandId LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1  LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId  LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId  WHERE ig.itemGroup=@pItemGroup ORDER BY im.item";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// add_Edit_WorkOrders looks up party, work type and status by name; the employee
				// id stays 0 when @pEmpNo is 'NA'. @pAdd 'Y' inserts the order and, unless
				// @pEntryNoName is 'NA', stores @pEntryNo as that location's current number; this
				// insert leaves statusId unset. Any other @pAdd first deletes every journal row
				// with this srcId and then updates the order, so an edit leaves no postings for it
				// here. It returns the party's accId, which is null when no customer has that
				// name.
				qry = "CREATE proc " + dbo + "add_Edit_WorkOrders(@pSrcId int,@pEntryNo varchar(40),@pParty varchar(100),@pDescription varchar(400),@pDate SmallDateTime,@pTime char(5),@pContactName varchar(100),@pMobileNo varchar(15),@pWorkType varchar(50),@pWorkSite varchar(200),@pLmyUserId smallint,@plmydateId int,@pNewWork char(1),@pRemarks varchar(200),@pContractAmount float,@pEstimate float,@pStartDate smalldatetime, @pLocationid smallint,@pAllowedDays smallint,@pEmpNo varchar(10),@pEntryNoName VARCHAR(25)='NA',@pWoStatus VARCHAR(50),@pAdd char(1)) AS declare @pTypeId smallint,@pEmpId smallint,@pPartyId smallint,@pWoStatusId smallint;set @pEmpId=0; set @pPartyId=(SELECT accId FROM customers WHERE customer=@pParty);set @pTypeId=(SELECT typeId FROM worktypes WHERE worktype=@pWorkType); set @pWoStatusId=(SELECT statusId FROM woStatus WHERE fstatus2=@pWoStatus); if @pEmpNo<>'NA' begin set @pEmpId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) end if @pAdd='Y' begin insert into WorkOrders(srcId,entryNo,partyId,fdescription,fdate,ftime,contactName,mobileNo,workTypeId,worksite,cyuserId,lmyuserId, lmydateId,newWork,remarks,contractAmount,estimate,startdate,locationid,allowedDays,chargeEmpId) values(@pSrcId,@pEntryNo,@pPartyId, @pDescription,@pDate,@pTime,@pContactName,@pMobileNo,@pTypeId,@pWorksite,@pLmyuserId,@pLmyuserId,@pLmydateId,@pNewWork,  @pRemarks,@pContractAmount,@pEstimate,@pStartdate,@pLocationid,@pAllowedDays,@pEmpId) if @pEntryNoName<>'NA' begin update locations set entryvalue=@pEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end end else begin  delete from journal where srcId=@pSrcId  update workOrders set partyId=@pPartyId,fdescription=@pDescription,fdate=@pDate,ftime=@ptime,contactName=@pContactName,  mobileNo=@pMobileNo,workTypeId=@pTypeId,worksite=@pWorksite,lmyuserId=@plmyuserId,lmydateId=@plmydateId,newWork=@pNewWork,  remarks=@pRemarks,contractAmount=@pContractAmount,estimate=@pEstimate,startdate=@pStartdate,allowedDays=@pAllowedDays, chargeEmpId=@pEmpId,statusId=@pWoStatusId where SrcId=@pSrcId end select @pPartyId";
				checkAndRemoveProc("add_Edit_WorkOrders", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The procedure inserts the transfer line, then lowers both the product's stock at
				// @pLocationId and the batch stock by @pQuantity. When @pViaSrcId names a
				// purchase, it sums the product's ST or MI transfer lines tied to that purchase,
				// including the line just inserted, and compares the sum with the quantity
				// purchased. For example, 60 earlier plus 50 now against 100 bought returns 'N';
				// otherwise, or with @pViaSrcId 0, it returns 'Y'. The insert and stock changes
				// stay in place either way.
				qry = "CREATE proc " + dbo + "add_transferSub_edit_itemsBatchStock_edit_itemstock(@pSrcId INT,@pProdId INT,@pQuantity FLOAT, @pRate FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pBatchId INTEGER,@pTaxRate FLOAT,@pTaxRs FLOAT,@pViaSrcId INT=0) AS declare @pPurQty float,@pOutQty float,@pRetValue char(1); set @pRetValue='Y'; INSERT INTO transferSub(srcId,prodId,quantity,rate,slNo,locationId,batchId,taxRate,taxRs) VALUES (@pSrcId,@pProdId,@pQuantity,@pRate,@pSlNo,@pLocationId,@pBatchId,@pTaxRate,@pTaxRs) UPDATE itemsStock SET stockA=stockA-@pQuantity where prodId=@pProdId AND locationId=@pLocationId UPDATE itemsBatchStock SET stockA=stockA-@pQuantity where batchId=@pBatchId if @pViaSrcId>0 begin  set @pOutQty=(select sum(quantity) from transferSub sb join transfermaster tm on sb.srcId=tm.srcId  where sb.prodId=@pProdId and viaSrcId=@pViaSrcId and (tt='ST' or tt='MI')); set @pPurQty=(select sum(quantity) from purchaseSub sb where sb.prodId=@pProdId and srcId=@pViaSrcId); if @pOutQty>@pPurQty set @pRetValue='N'; end select @pRetValue;";
				checkAndRemoveProc("add_transferSub_edit_itemsBatchStock_edit_itemstock", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns the employee's name with lastName appended unless it is 'NA', the
				// designation, and the linked user's name and id, or 'NA' and 0 when no user has
				// this employee as accId. The designation is inner-joined, so an employee without
				// a matching designation row returns nothing.
				qry = "CREATE PROC " + dbo + "get_employee_lastName_on_employeeNo(@pEmployeeNo varchar(25)) as select employee + case when lastName='NA' then '' Else ''+ lastName End 'Employee',employeeid,designation, case when u.usar is null then 'NA' else u.usar end 'usar',case when u.userId is null then 0 else u.userId end 'userId' from employees e join designations d on e.designationId=d.designationId left join users u on e.employeeId=u.accId where employeeNo=@pEmployeeNo";
				checkAndRemoveProc("get_employee_lastName_on_employeeNo", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Permissions granted to the employee's user come back flagged 'Y' and the rest
				// with an empty flag, except that permission 9 is left out of the ungranted list
				// and shows only when granted. The user is found through users.accId; an employee
				// with no user gets every permission except 9 listed as ungranted, ordered by
				// name.
				qry = "CREATE PROC " + dbo + "select_all_Permissions_ON_employeeId(@pEmployeeId smallint) AS  SELECT 0 'S#',permissionId,Permission,'Y' 'Type[Y/N]', Remarks  FROM permissionss where permissIonId in(select permissIonId from userpermissions where userId=(select userId from users where accId=@pEmployeeId)) UNION SELECT 0 'S#',permissionId,Permission,'' 'Type[Y/N]', Remarks  FROM permissionss where permissIonId NOT in  (select permissIonId from userpermissions where userId=(select userId from users where accId=@pEmployeeId) UNION select 9) ORDER BY permission";
				checkAndRemoveProc("select_all_Permissions_ON_employeeId", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns the location entry's value and slNoStartAt joined by ';', so 'INV100'
				// with slNoStartAt 1 gives 'INV100;1'; the location defaults to 1. If slNoStartAt
				// is null, the concatenation makes the whole value null.
				qry = "CREATE PROC " + dbo + "select_entryValue_fromLocation_slNoPosition(@pFEntry VARCHAR(40),@pLocationId SMALLINT=1) AS SELECT entryValue+';'+convert(varchar,slNoStartAt) FROM locations WHERE fEntry=@pFEntry AND locationId=@pLocationId";
				checkAndRemoveProc("select_entryValue_fromLocation_slNoPosition", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// ALTER, so select_masterEntries must already exist. It now also returns
				// slNoStartAt as 'S# Position' for the location named by @pLocation, ordered by
				// particulars.
				qry = "ALTER PROC select_masterEntries(@pLocation VARCHAR(50)) AS SELECT 0 'S#',fEntry,particulars 'Particulars',entryValue 'Ref No',slNoStartAt 'S# Position' FROM locations where locationId=(select locationId from locationMaster where location=@pLocation) ORDER BY particulars";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// update_masterEntries now also writes slNoStartAt. A caller that omits it sets
				// the position to 1 on every save.
				qry = "ALTER PROC update_masterEntries(@pFentry VARCHAR(50),@pEntryValue VARCHAR(40),@pLocationId SMALLINT,@pSlNoStartAt SMALLINT=1) AS UPDATE locations SET entryValue=@pEntryValue,slNoStartAt=@pSlNoStartAt WHERE fEntry=@pFentry and locationid=@pLocationId";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// add_Edit_Patients turns text values into ids, with 0 for placeholders; mode
				// 'CASH' gives pmodeId 1. A city or place not found is inserted under the chosen
				// state and looked up again, and an unknown status becomes 0. @pPatientId 0
				// inserts the patient and selects @@IDENTITY, or -1 when no row went in. It then
				// posts a bank-to-account-1 journal row for a non-cash receipt, and the final
				// SELECT adds a second result set holding 0. An existing id updates the row, sets
				// dpNo to that id and returns it.
				qry = "CREATE PROC " + dbo + "add_Edit_Patients(@pPatientId int, @pRegDate smalldatetime,@pRegTime VARCHAR(10),@pPhoneNo VARCHAR(15),@pPatientNo varchar(25),@pPatient VARCHAR(50),@pDob smalldatetime, @pSex VARCHAR(1),@pDoctorId smallint,@pUserId smallint,@pCase varchar(50),@pGuardian VarChar(50),@pRelation varchar(50),@pAdress VarChar(200),@pCity varchar(50),@pPlace varchar(50),@pState varchar(50),@pCountry varchar(50), @pCategory varchar(50), @pPin VarChar(10),@pRemarks VarChar(200),@pPatientType VarChar(1),@pStatus VarChar(50),@pLmyUserId SMALLINT,@pFeeStatus SMALLINT,@pWeight float,@pMobileNo varchar(15),@pBloodGroup varchar(40)='NA',@pTempr FLOAT=0,@pPmode varchar(50)='CASH',@pBank varchar(70)='-Select One-',@pReceived float=0,@pBankSrcId float=0,@pSlNo smallint=0,@pLmyDateId int=111111) as  declare @pCaseId SMALLINT,@pRelationId smallint,@pCityId SMALLINT,@pPlaceId SMALLINT,@pPmodeId smallint,@pBankId smallint, @pStateId SMALLINT,@pCountryId SMALLINT,@pCategoryId SMALLINT,@pStatusId SMALLINT,@pGroupId SMALLINT set @pCaseId=0; set @pRelationId=0; set @pCityId=0; set @pPlaceId=0; set @pStateId=0; set @pCountryId=0; set @pCategoryId=0;set @pGroupId=0;set @pPmodeId=1;set @pBankId=0; if @pPmode<>'CASH' begin set @pPmodeId=(SELECT paymentModeId FROM paymentModes WHERE paymentMode=@pPmode) end if @pBank<>'-Select One-' begin set @pBankId=(SELECT accId FROM accounts WHERE account=@pBank) end if @pBloodGroup<>'NA' begin set @pGroupId=(select groupId  from bloodGroup where fgroup=@pBloodGroup) end if @pCase<>'-Select One-' begin set @pCaseId=(select caseId  from cases where casee=@pCase) end if @pRelation<>'-Select One-' begin set @pRelationId=(select relationId  from relations where relation=@pRelation) end if @pState<>'-Select One-' begin set @pStateId=(select stateId  from states where fstate=@pState) end if @pCity<>'NA' begin set @pCityId=(select cityId  from cities where city=@pCity) end if @pCityId is null  begin    insert into cities(city,stateId) values(@pCity,@pStateId)  begin set @pCityId=(select cityId from cities where city=@pCity) end   end if @pPlace<>'NA' begin set @pPlaceId=(select placeId from places where place=@pPlace) end if @pPlaceId is null  begin    insert into places(place,stateId) values(@pPlace,@pStateId)  begin set @pPlaceId=(select placeId from places where place=@pPlace) end end if @pCountry<>'-Select One-' begin set @pCountryId=(select countryId from countries where country=@pCountry) end if @pCategory<>'-Select One-' begin set @pCategoryId=(select categoryId from categories where category=@pCategory) end set @pStatusId=(select statusId from patientStatus where fStatus=@pStatus) if @pStatusId is null begin set @pStatusId=0 end if @pPatientId=0  begin    INSERT INTO patients(regDate,regTime,phoneNo,patientNo,patient,dob,sex,doctorId,caseId,guardian,relationId,adress,cityId,placeId,stateId,countryId,categoryId,pin,remarks,patientType,statusId,cyUserId,feeStatus,weight,mobileNo,dpNo,groupId,drId,coverage,tempr,pModeId,bankId) VALUES (@pRegDate,@pRegTime,@pPhoneNo,@pPatientNo,@pPatient,@pDob,@pSex,@pDoctorId,@pCaseId,@pGuardian,@pRelationId,@pAdress,@pCityId,@pPlaceId,@pStateId,@pCountryId,@pCategoryId,@pPin,@pRemarks,@pPatientType,@pStatusId,@pLmyUserId,@pFeeStatus,@pWeight,@pMobileNo,0,@pGroupId,0,0,@pTempr,@pPmodeId,@pBankId) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1  if @pReceived>0 and @pPmode<>'CASH' begin INSERT INTO journal VALUES(@pBankId,1,@pBankSrcId,@pReceived,@pSlNo,@plmyuserId,1,1,1,@pLmyDateId,1,1) end end  else  begin UPDATE patients SET regDate=@pRegDate,regTime=@pRegTime,phoneNo=@pPhoneNo,patient=@pPatient,dob=@pDob,sex=@pSex,doctorId=@pDoctorId,lmyUserId=@pUserId,lmydate=getDate(),caseId=@pCaseId,guardian=@pGuardian,relationId=@pRelationId,adress=@pAdress,cityId=@pCityId,placeId=@pPlaceId,stateId=@pStateId,countryId=@pCountryId,categoryId=@pCategoryId,pin=@pPin,remarks=@pRemarks,patientType=@pPatientType,statusid=@pStatusId,feeStatus=@pFeeStatus,weight=@pWeight,mobileNo=@pMobileNo,dpNo=@pPatientId,groupId=@pGroupId,pmodeId=@pPmodeId,bankId=@pBankId WHERE patientId=@pPatientId; end SELECT @pPatientId";
				checkAndRemoveProc("add_Edit_Patients", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Creates the two TCS/TDS accounts with ids chosen here, records them in
				// registrytable as tcsPaidAcId and tcsCollectedAcId, and back-posts the TCS of
				// existing purchases to the paid account.
				if (tcsPaidAc == "")
				{
					// IDENTITY_INSERT lets the inserts below give accId explicit values. SQL
					// Server allows it on only one table per session at a time, and the block's
					// last call switches it off again.
					qry = "SET IDENTITY_INSERT accounts On;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					// The paid account takes one past the highest accId between 12 and 30, or 13
					// when that range is empty: with 12 and 15 in use it gets 16. The back-posting
					// adds one journal row per journal row of each purchase with tcs above 0,
					// debiting the new account, crediting that row's creditAccId, for the
					// purchase's tcs, at slNo + 1. The collected account then takes one past the
					// highest accId between 14 and 30, or 14: after 16 it gets 17, and after 13 it
					// gets 14.
					qry = "declare @pAccId smallint;set @pAccId=(select max(accId)+1 from accounts where accId>11 and accId<31);if @pAccId is null or @pAccId=0 begin set @pAccId=13  end;" +
						"INSERT INTO accounts(accId,account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId,rpb) values (@pAccId,'TCS/TDS PAID',17,41,3,1,1,2,0,0,'Tcs/Tds Paid',1,1,'01-04-13/07:43',1,'P');" +
						"insert into accountVsCategory values(@pAccId,1,'N',@pAccId);INSERT INTO registrytable values('tcsPaidAcId',@pAccId);" +
						"insert into journal select @pAccId,j.creditAccId,j.srcId,pm.tcs,(j.slno+1),j.usarid,1,j.creditAccId,1,j.lmyDateId,1,0 from journal j join  purchasemaster pm on j.srcId=pm.srcId where pm.tcs>0;" +
						"set @pAccId=(select max(accId)+1 from accounts where accId>13 and accId<31);if @pAccId is null or @pAccId=0 begin set @pAccId=14  end;" +
						"INSERT INTO accounts(accId,account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId,rpb) values (@pAccId,'TCS/TDS COLLECTED',12,16,3,1,1,2,0,0,'Tcs/Tds Collected',1,1,'01-04-13/07:43',1,'R');" +
						"insert into accountVsCategory values(@pAccId,1,'N',@pAccId);INSERT INTO registrytable values('tcsCollectedAcId',@pAccId);";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					// Reseeds the accounts identity from the new highest accId plus one, so later
					// inserts that let SQL Server pick accId move past the ids set by hand. It
					// then turns IDENTITY_INSERT off.
					qry = "declare @pAccId smallint;set @pAccId=(select max(accId) from accounts)+1;dbcc checkident('accounts', reseed, @pAccId);SET IDENTITY_INSERT accounts Off;";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Creates monthlyReportVsTradeAc with four rows per month, one each for SA, SR, PU
				// and PR, all starting at 0, which is 48 rows in all. The table, its rows and the
				// monthlyTradeAc marker share one batch, because a new table can be referenced in
				// the batch that creates it. Only a column added to an existing table needs its
				// own call.
				if (monthlyTradeAc == "")
				{
					qry = "create table monthlyReportVsTradeAc(monthId smallint,ftype varchar(2),report float,trading float,slNo tinyint);";
					for (int month = 1; month <= 12; month++)
					{
						// slNo orders the months from April: month 4 gets 1, month 12 gets 9, and
						// months 1 to 3 get 10 to 12.
						int slNo = month < 4 ? month + 9 : month - 3;
						qry += "insert into monthlyReportVsTradeAc values(" + month.ToString() + ",'SA',0,0," + slNo + ");" +
							"insert into monthlyReportVsTradeAc values(" + month.ToString() + ",'SR',0,0," + slNo + ");" +
							"insert into monthlyReportVsTradeAc values(" + month.ToString() + ",'PU',0,0," + slNo + ");" +
							"insert into monthlyReportVsTradeAc values(" + month.ToString() + ",'PR',0,0," + slNo + ");";
					}
					qry += "INSERT INTO registrytable values('monthlyTradeAc','0');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Adds labSub.tgId, sets it to 0 on existing rows and records labSubTgIdOK as '1'.
				// The ALTER and UPDATE are separate calls for the same reason as the columns at
				// the top. add_labSub and get_labSub_Report_EntryNo below use tgId, so their
				// definitions depend on it.
				if (labsub == "")
				{
					qry = "alter table labSub add tgId smallint";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					qry = "update labSub set tgId =0;;INSERT INTO registrytable values('labSubTgIdOK','1');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Creates the vehicleadvs table that add_edit_vehicle writes advances into and
				// marks the block done in the same batch.
				if (vehicleadvsOK == "")
				{
					qry = "create table vehicleadvs(vehicleId smallint,amount float,fdate smalldatetime,pmodeId smallint,bankId smallint,slNo tinyint);" +
						"INSERT INTO registrytable values('vehicleadvsOK','1');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// Adds what the gold procedures below use: purSrcId on sales, gross and net weight
				// on item stock, line tables for sale and purchase weights, and an opening-weight
				// table keyed on year, product and location.
				if (jewellery == "")
				{
					// Structure changes go in this first call, and every statement that names the
					// new columns goes in the second. A batch that adds columns to salesmaster and
					// itemsStock cannot also reference them.
					qry = "alter  table salesmaster add purSrcId int;alter table itemsStock add grweight float," +
						"ntweight float;" +
						"create table saleGoldSub(srcId int,slNo smallint,grweight float,ntweight float,gmRate float,varate float,vars float);" +
						"create table purGoldSub(srcId int,slNo smallint,grweight float,ntweight float,gmRate float,vars float);" +
						"create table itemsOpStockGold(finyear int,prodId int,locationId smallint,grweight float,ntweight float,PRIMARY KEY (finyear,prodId,locationId))";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

					// Each menu row takes a display order inside a fixed band. The sales entry
					// uses one past the highest order between 10415 and 10419, or 10416 if none:
					// with 10415 and 10417 present it gets 10418. The estimate entry uses one past
					// the lowest order between 11114 and 11119, or 11115: with 11114 and 11116
					// present it gets 11115. Opening gold rows are seeded with zero weights from
					// the itemsOpStock rows of one fixed finyear, and every sale's purSrcId and
					// every stock row's weights start at 0.
					qry = "declare @pDisplayOrder smallint;set @pDisplayOrder=(SELECT max(displayOrder)+1 FROM MENUBARPARENT where displayOrder " +
						"between 10415 and 10419);  if @pDisplayOrder is null set @pDisplayOrder=10416;" +
						"insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
						"values('Store','Gold Sales',@pDisplayOrder,'Billing[GST - Retial Gold Sales];RetailSales2;1;normalSales',5,4,1,1);" +
						"set @pDisplayOrder=(SELECT min(displayOrder)+1 FROM MENUBARPARENT where displayOrder between 11114 and 11119);  if @pDisplayOrder is null set @pDisplayOrder=11115;" +
						"insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
						"values('Estimates','Gold Esitmates',@pDisplayOrder,'Retail Gold Estimates;RetailSales2;700;normalSalesEstimate',999,999,1,700);" +
						"insert into itemsOpStockGold select finyear,prodId,locationId,0,0 from itemsOpStock where finyear=2324;" +
						"INSERT INTO registrytable values('gmRate','5000;400;0');" +
						"update salesmaster set purSrcId=0;update itemsStock set grweight=0,ntweight =0;" +
						"INSERT INTO registrytable values('jewellery','0');";
					cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
				}

				// With @pExgRate 1, rate, discount and tax come from purchaseSub; otherwise they
				// come from the purchaseSub2 row with the same srcId and slNo. Quantity, gift and
				// damage are shown in master units by dividing by ruRatio. A line without a batch
				// shows batch 'NA' and an expiry twelve years from today, formatted mm/yy. Stock
				// is batch stock unless the group's bhMust is 'N', split as whole/remainder. The
				// discount columns fall back from item to group to commodity when not above 0, and
				// cess uses the group's latest rate dated on or before @pDate.
				qry = "create PROC " + dbo + "select_purchaseSubDetails_on_SrcId_locationId(@pSrcId INT,@plocationId smallint,@pDc TINYINT,@pDate smalldatetime,@pExgRate FLOAT=1) AS SELECT pb.slNo 'S#', cm.code 'Com Code',igCode+CONVERT(VARCHAR(10),im.itemId) 'Prod Code',quantity/ruRatio 'Quantity', case when @pDc=2 then convert(varchar,CAST(case when @pExgRate=1 then pb.rate else pb2.rate end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pExgRate=1 then pb.rate else pb2.rate end AS DECIMAL(12,3))) end 'Rate', case when ibk.batchNo is null then 'NA' else ibk.batchNo end 'Batch No',substring(CONVERT(varchar,case when ibk.expiryDate is null then dateadd(year,12,getdate()) else ibk.expiryDate end,3),4,5) 'Expiry', case when @pDc=2 then convert(varchar,CAST(case when @pExgRate=1 then pb.discountRs else pb2.discountRs end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pExgRate=1 then pb.discountRs else pb2.discountRs end AS DECIMAL(12,3))) end 'Discount Rs', case when @pDc=2 then convert(varchar,CAST(case when @pExgRate=1 then pb.taxRs else pb2.taxRs end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pExgRate=1 then pb.taxRs else pb2.taxRs end AS DECIMAL(12,3))) end 'Tax Rs', case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,3))) end 'E/Duty Rs', case when @pDc=2 then convert(varchar,CAST(((quantity/ruRatio)*case when @pExgRate=1 then pb.rate else pb2.rate end)-case when @pExgRate=1 then pb.discountRs else pb2.discountRs end+case when @pExgRate=1 then pb.taxRs else pb2.taxRs end+pb.exciseDutyRs AS DECIMAL(12,2)))  else convert(varchar,CAST(((quantity/ruRatio)*case when @pExgRate=1 then pb.rate else pb2.rate end)-case when @pExgRate=1 then pb.discountRs else pb2.discountRs end+case when @pExgRate=1 then pb.taxRs else pb2.taxRs end+pb.exciseDutyRs AS DECIMAL(12,3))) end 'Amount', pb.mrp,gift/ruRatio 'Gift',item 'Product',ut.unit 'Unit',CASE WHEN im.ruRatio=1 then convert(varchar,case when ig.bhMust='N' then ik.stockA else ibk.stockA end) ELSE convert(varchar,convert(int,case when ig.bhMust='N' then ik.stockA else ibk.stockA end/im.ruRatio)) + '/' +  convert(varchar,case when ig.bhMust='N' then ik.stockA else ibk.stockA end-(im.ruRatio*(convert(int,case when ig.bhMust='N' then ik.stockA else ibk.stockA end/im.ruRatio)))) END 'Stock',im.igId,pb.prodId,case when m.code is null then 'NA' else m.code end 'makerCode', ruRatio,cm.profit,pb.batchId,ut.upn,pb.damage/ruRatio 'Damage',case when m.makerId is null then 0 else m.makerId end 'makerId', case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,case when ibk.mwp is null then im.mwp else ibk.mwp end 'mwp',taxRate,discRate,im.discount 'discountW',ib.discount 'discountR',case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cm.discountM end 'discountMr', case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cm.discountM end 'discountMw',case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cm.discountM3 end 'discountMr3', case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cm.discountM3 end 'discountMw3',ib.sp2,im.sp2 'wp2',su.unit 'sUnit',pb.cessRate, case when @pDc=2 then convert(varchar,CAST(pb.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(pb.prLc AS DECIMAL(12,3))) end 'Landing Cost',xtra,pb.cessRs FROM purchaseSub pb JOIN itemsMaster im ON pb.prodId=im.prodId JOIN itemsSub ib ON pb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm ON ig.cyId=cm.cyId JOIN itemsStock ik ON pb.prodId=ik.prodId and pb.locationId=ik.locationId JOIN units ut ON im.unitId=ut.unitId JOIN units su ON ib.unitId=su.unitId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId LEFT JOIN purchaseSub2 pb2 ON pb.srcId=pb2.srcId and pb.slNo=pb2.slNo left join makers m on im.makerId=m.makerId WHERE pb.srcId=@pSrcId and pb.locationId=@plocationId ORDER BY pb.slNo";
				checkAndRemoveProc("select_purchaseSubDetails_on_SrcId_locationId", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns every tranSummaryEntry row ordered by typeId.
				qry = "CREATE proc " + dbo + "get_tranSummaryEntry_all as select * from tranSummaryEntry order by typeId";
				checkAndRemoveProc("get_tranSummaryEntry_all", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Stores a sale line's weights, gram rate and value-added rate and amount,
				// positionally in saleGoldSub's column order. Only when @pSa is '1' does it lower
				// the product's gross and net weight at the location; any other value records the
				// line and leaves stock untouched.
				qry = "CREATE proc " + dbo + "add_saleGoldSub_itemsStock_stock(@pSrcId int,@pSlNo smallint,@pGrWeight float,@pNtWeight float,@pGmRate float,@pVaRate float,@pVaRs float,@pProdId int,@pLocationId smallint,@pSa char(1)) AS INSERT INTO saleGoldSub VALUES(@pSrcId,@pSlNo,@pGrWeight,@pNtWeight,@pGmRate,@pVaRate,@pVaRs); if @pSa='1' begin UPDATE itemsStock SET grWeight=grWeight-@pGrWeight,ntWeight=ntWeight-@pNtWeight where prodId=@pProdId AND locationId=@pLocationId; end";
				checkAndRemoveProc("add_saleGoldSub_itemsStock_stock", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns a sale's gold lines in slNo order, matching the columns
				// add_saleGoldSub_itemsStock_stock wrote.
				qry = "CREATE proc " + dbo + "get_saleGoldSub(@pSrcId int) AS select slNo,grweight,ntweight,gmRate,varate,vars from saleGoldSub where srcId=@pSrcId order by slNo";
				checkAndRemoveProc("get_saleGoldSub", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The purchase counterpart inserts into purGoldSub's six columns by position, and
				// with @pSa '1' raises the product's weights instead of lowering them.
				qry = "CREATE proc " + dbo + "add_purGoldSub_itemsStock_stock(@pSrcId int,@pSlNo smallint,@pGrWeight float,@pNtWeight float,@pGmRate float,@pVaRs float,@pProdId int,@pLocationId smallint,@pSa char(1)) AS INSERT INTO purGoldSub VALUES(@pSrcId,@pSlNo,@pGrWeight,@pNtWeight,@pGmRate,@pVaRs); if @pSa='1' begin UPDATE itemsStock SET grWeight=grWeight+@pGrWeight,ntWeight=ntWeight+@pNtWeight where prodId=@pProdId AND locationId=@pLocationId; end";
				checkAndRemoveProc("add_purGoldSub_itemsStock_stock", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				qry = "CREATE proc " + dbo + "get_purGoldSub(@pSrcId int) AS select slNo,grweight,ntweight,gmRate,vars from purGoldSub where srcId=@pSrcId order by slNo";
				checkAndRemoveProc("get_purGoldSub", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Removing a sale adds back quantity + gift, both per product at the location and
				// per batch. Gold weights, the sale's own lines summed per product, are added back
				// only when @pGoldSub is 'Y'.
				qry = "ALTER proc update_stock_on_sales_remove(@pSrcId int,@pLocationId smallint,@pGoldSub char(1)='N') as update ik set ik.stockA=ik.stockA+pb.qty from itemsStock ik join (select prodId,sum(quantity+gift) 'qty' from salessub where srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId  and ik.locationId=@pLocationId update ik set ik.stockA=ik.stockA+pb.qty from itemsbatchstock ik join (select batchId,sum(quantity+gift) 'qty' from salessub where srcId=@pSrcId group by batchId)pb on ik.batchId=pb.batchId if  @pGoldSub='Y' begin update ik set ik.grweight=ik.grweight+pb.grweight,ik.ntweight=ik.ntweight+pb.ntweight from itemsStock ik join(select prodId,sum(grweight) 'grweight',sum(ntweight) 'ntweight' from saleGoldSub sb join salessub sb2 on sb.srcId=sb2.srcId and sb.slNo=sb2.slNo where sb.srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId and ik.locationId=@pLocationId; end";
				// For example, a sale with two lines of one product, 5 sold plus 1 free and 3 sold
				// with none free, adds 9 to that product's stock at @pLocationId. Batch stock gets
				// the same sums grouped by batch, with no location filter. ALTER means
				// update_stock_on_sales_remove must already exist.
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Removing a purchase takes back quantity + gift − damage, per product and per
				// batch. Gold weights, the purchase's own lines summed per product, are subtracted
				// only when @pGoldSub is 'Y'.
				qry = "ALTER proc update_stock_on_purchase_remove(@pSrcId int,@pLocationId smallint,@pGoldSub char(1)='N') as update ik set ik.stockA=ik.stockA-pb.qty from itemsStock ik join (select prodId,sum(quantity+gift-damage) 'qty' from purchasesub where srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId and ik.locationId=@pLocationId update ik set ik.stockA=ik.stockA-pb.qty from itemsbatchstock ik join (select batchId,sum(quantity+gift-damage) 'qty' from purchasesub where srcId=@pSrcId group by batchId)pb on ik.batchId=pb.batchId if  @pGoldSub='Y' begin update ik set ik.grweight=ik.grweight-pb.grweight,ik.ntweight=ik.ntweight-pb.ntweight from itemsStock ik join(select prodId,sum(grweight) 'grweight',sum(ntweight) 'ntweight' from purGoldSub sb join purchasesub sb2 on sb.srcId=sb2.srcId and sb.slNo=sb2.slNo where sb.srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId and ik.locationId=@pLocationId; end";
				// For example, a purchase line of 10 with 2 free and 1 damaged takes 11 off stock.
				// ALTER means update_stock_on_purchase_remove must already exist.
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The first save of an item at location 1 creates stock and opening rows, gold
				// included, for every location, with zeros for the others. Otherwise, when
				// @pUpdateStock is 'Y', current stock moves by the change in opening stock. For
				// example, stockA 40 with the old opening 10 and a new opening of 15 gives 40 − 10
				// + 15 = 45; a year with no opening row yet counts its old opening as 0. Gold
				// weights are adjusted the same way. The shelf location is written
				// on every path.
				qry = "ALTER PROC " + dbo + "add_edit_itemsStock(@pProdId INT,@pLocationId INT=1,@pOpStockA float=0,@pOpStock float=0,@pReorder float=0,@pShelfLocation varchar(50)='NA',@pUpdateStock char(1)='Y',@pFinYear smallint=1920,@pReorder2 float=0,@pReorder3 float=0,@pGrWeight float=0,@pNtWeight float=0) AS declare @pEntries smallint,@pEntries2 smallint,@pShelfLocationId smallint,@pOpStockA2 float,@pGrWeight2 float,@pNtWeight2 float;set @pShelfLocationId=0; if @pShelfLocation<>'NA' begin set @pShelfLocationId=(select shelfLocationId from itemsShelfLocations WHERE shelfLocation=@pShelfLocation and locationId=@pLocationId) end set @pEntries=(select count(*) from itemsStock WHERE prodId=@pProdId and locationId=@pLocationId) set @pEntries2=(select count(*) from itemsOpStock WHERE prodId=@pProdId and locationId=@pLocationId and finYear=@pFinYear) IF @pEntries is NULL begin set @pEntries=0 end; IF @pEntries2 is NULL begin set @pEntries2=0 end IF @pEntries=0 and @pLocationId=1 BEGIN INSERT INTO itemsStock(prodId,locationId,opStockA,opStock,stockA,stock,reorder,reorder2,reorder3,grWeight,ntWeight)         VALUES(@pProdId,1,@pOpStockA,@pOpStock,@pOpStockA,@pOpStock,@pReorder,@pReorder2,@pReorder3,@pGrWeight,@pNtWeight) INSERT INTO itemsStock(prodId,locationId,opStockA,opStock,reorder) select @pProdId,locationId,0,0,0 FROM locationMaster where locationId>1; insert into itemsOpStock values(@pFinYear,@pProdId,@pLocationId,@pOpStockA); insert into itemsOpStockGold values(@pFinYear,@pProdId,@pLocationId,@pGrWeight,@pNtWeight); insert into itemsOpStock select @pFinYear,@pProdId,locationId,0 from locationMaster where locationId>1 insert into itemsOpStockgold select @pFinYear,@pProdId,locationId,0,0 from locationMaster where locationId>1 END ELSE  BEGIN  if @pUpdateStock='Y' Begin  SET @pOpStockA2=isnull((select opStockA from itemsOpStock WHERE finYear=@pFinYear and prodId=@pProdId and locationId=@pLocationId),0); SET @pGrWeight2=isnull((select grWeight from itemsOpStockgold WHERE finYear=@pFinYear and prodId=@pProdId and locationId=@pLocationId),0); SET @pNtWeight2=isnull((select ntWeight from itemsOpStockgold WHERE finYear=@pFinYear and prodId=@pProdId and locationId=@pLocationId),0); update itemsStock SET stockA=(stockA-@pOpStockA2)+@pOpStockA,grWeight=(grWeight-@pGrWeight2)+@pGrWeight,ntWeight=(ntWeight-@pNtWeight2)+@pNtWeight WHERE prodId=@pProdId and locationId=@pLocationId update itemsStock SET opStockA=@pOpStockA,opstock=@pOpStock WHERE prodId=@pProdId and locationId=@pLocationId if @pEntries2=0 begin insert into itemsOpStock values(@pFinYear,@pProdId,@pLocationId,@pOpStockA);insert into itemsOpStockgold values(@pFinYear,@pProdId,@pLocationId,@pGrWeight,@pNtWeight) end else  begin update itemsOpStock SET opStockA=@pOpStockA WHERE finYear=@pFinYear and prodId=@pProdId and locationId=@pLocationId; update itemsOpStockgold SET grWeight=@pGrWeight,ntWeight=@pNtWeight WHERE finYear=@pFinYear and prodId=@pProdId and locationId=@pLocationId end End update itemsStock SET reorder=@pReorder,reorder2=@pReorder2,reorder3=@pReorder3 WHERE prodId=@pProdId and locationId=@pLocationId END  UPDATE itemsStock SET shelfLocationId=@pShelfLocationId WHERE prodId=@pProdId and locationId=@pLocationId";
				// Gold uses the same arithmetic: grWeight 50 with an old opening of 20 and a new
				// one of 25 becomes 55. Reorder levels are written on the update path; the
				// first-save path sets them in its insert. ALTER means add_edit_itemsStock must
				// already exist.
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns each distinct taxRate found on lines of uncancelled account-1 sales
				// returns between the dates, in ascending order. Only commodities whose inventory
				// flag equals @pInventory1 or @pInventory2 count. Both default to 'Y', so passing
				// 'N' for one of them lets both kinds through.
				qry = "CREATE proc " + dbo + "get_dealing_sales_return_taxRate_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,@pInventory1 char(1)='Y',@pInventory2 char(1)='Y')as select distinct taxRate from salesReturnSub sb join itemsMaster im on sb.prodId=im.prodId where srcId in(select srcId from salesReturnMaster where returnDate between @pFromDate and @pToDate and account=1 and cancel=0) and im.igId in(select igId from ITEMSGROUP where cyId in(select cyId from commodities where inventory in(@pInventory1,@pInventory2))) order by taxRate";
				checkAndRemoveProc("get_dealing_sales_return_taxRate_for_tax_report_between_dates", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The sales version applies the same filters to salesSub lines of uncancelled
				// account-1 sales by salesDate.
				qry = "CREATE proc " + dbo + "get_dealing_sales_taxRate_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,@pInventory1 char(1)='Y',@pInventory2 char(1)='Y')as select distinct taxRate from salesSub sb join itemsMaster im on sb.prodId=im.prodId where srcId in(select srcId from salesMaster where salesDate between @pFromDate and @pToDate and account=1 and cancel=0) and im.igId in(select igId from ITEMSGROUP where cyId in(select cyId from commodities where inventory in(@pInventory1,@pInventory2))) order by taxRate";
				checkAndRemoveProc("get_dealing_sales_taxRate_for_tax_report_between_dates", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// With @pCancel 'N' the sale is deleted. For pages WSO or RSO its account-4 rows
				// linked by viaSrcId go first, with their lines, sources, cash names and journal.
				// A type 2 history row is then written while the master still exists, and the
				// sale, lines, payments, sources and cash names are deleted. The location counter
				// steps back to @pDownEntryNo only if it still equals @pEntryNo. Otherwise the
				// sale is marked cancelled and logged as type 3. Both paths delete its journal
				// rows and clear saleSrcId on linked account-4 rows.
				qry = "ALTER PROC " + dbo + "delete_sales_details_on_SrcId(@pSrcId int,@pFtype char,@pCancel char(1)='N',@pLocationId smallint=1,@pEntryNoName varchar(40)='NA',@pEntryNo varchar(40)='NA',@pDownEntryNo varchar(40)='NA',@pEntryNo2 VARCHAR(200)='NA',@pPage CHAR(3)='NA',@pLmyUserId smallint=1,@pLmyDateId int=111111) AS IF @pCancel='N' BEGIN if @pPage='WSO' or @pPage='RSO' begin DELETE FROM salesSub WHERE srcId in(select srcId FROM salesMaster WHERE account=4 and viaSrcId=@pSrcId); DELETE FROM sources WHERE srcId in(select srcId FROM salesMaster WHERE account=4 and viaSrcId=@pSrcId);DELETE FROM cashNames WHERE srcId in(select srcId FROM salesMaster WHERE account=4 and viaSrcId=@pSrcId); DELETE FROM journal WHERE srcId in(select srcId FROM salesMaster WHERE account=4 and viaSrcId=@pSrcId);DELETE FROM salesMaster WHERE account=4 and viaSrcId=@pSrcId; end insert into transEditHistory select @pSrcId,@pPage,@pEntryNo,@pEntryNo2,amount,0,2,@plmyUserId,@plmyDateId,  convert(varchar,salesDate,103) + ' - ' + convert(varchar,getdate(),103) from salesMaster WHERE srcId=@pSrcId; DELETE FROM salesMaster WHERE srcId=@pSrcId;DELETE FROM salesSub WHERE srcId=@pSrcId;delete from tranPaymentSub where tranSrcId=@pSrcId; DELETE FROM sources WHERE srcId=@pSrcId;DELETE FROM cashNames WHERE srcId=@pSrcId;update vehicles set billsrcId=0 where billsrcId=@pSrcId; if @pEntryNoName<>'NA' begin  if (select entryvalue from locations where fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo begin update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end end END ELSE  BEGIN update salesMaster set cancel=1,cancelDate=getdate() WHERE srcId=@pSrcId;delete from tranPaymentSub where tranSrcId=@pSrcId; insert into transEditHistory select @pSrcId,@pPage,@pEntryNo,@pEntryNo2,amount,0,3,@plmyUserId,@plmyDateId,  convert(varchar,salesDate,103) + ' - ' + convert(varchar,getdate(),103) from salesMaster WHERE srcId=@pSrcId; END DELETE FROM journal WHERE srcId=@pSrcId;update salesmaster set saleSrcId=0 where account=4 and saleSrcId=@pSrcId;";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The normal value is normalValueC for @pType 'C', normalValueM for 'M' and
				// normalValueF for anything else. The result starts empty and the amount at
				// '0.00'. The LEFT JOINs return a group with no tests as one row holding nulls.
				qry = "ALTER proc select_subItems_on_testGroup(@pTestGroup varchar(50),@pType char(1)='M') AS SELECT lt.labTestId,testCode,testName,CASE WHEN @pType='C' THEN normalValueC WHEN @pType='M' THEN normalValueM ELSE normalValueF END 'normalValue',lu.unit,'' result,'0.00' amount,gm.tgId,normalValueF,normalValueC,0 'cAmountRate' FROM LabTestGroupMaster gm LEFT JOIN LabTestGroupSub gs on gm.tgId=gs.tgId LEFT JOIN LABtests lt on gs.labTestId=lt.labTestId LEFT JOIN LABunits lu on lt.unitId=lu.unitId WHERE gm.testGroup=@pTestGroup order by gs.displayOrder";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Now returns the stored tgId for each line and a constant 0 for cAmountRate, in
				// slNo order. The inner joins drop a line whose test row no longer exists.
				qry = "ALTER PROC get_labSub_Report_EntryNo(@pEntryNo VARCHAR(10)) AS SELECT ls.labTestId,lt.testCode,lT.TestName,ls.normalValue,ls.unit,lS.result,lS.amount,lS.tgId,0 'cAmountRate' FROM labMaster lM INNER JOIN labSub lS ON lM.labId=ls.labId INNER JOIN labTests lT ON lS.labTestId=lT.labTestId WHERE lM.entryNo=@pEntryNo ORDER BY ls.slNo";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// add_labSub now takes @pTgId as its last parameter and writes it into the tgId
				// column added above.
				qry = "ALTER PROC add_labSub(@pLabId SMALLINT,@pLabTestId SMALLINT,@pResult VARCHAR(200),@pAmount FLOAT,@pUnit varchar(50),@pNormalValue varchar(50),@pCamountRate varchar(50),@pSlNo smallint, @pTgId SMALLINT) AS INSERT INTO labSub(labId,labTestId,result,amount,unit,normalValue,camountRate,slNo,tgId) VALUES(@pLabId,@pLabTestId,@pResult,@pAmount,@pUnit,@pNormalValue,@pCamountRate,@pSlNo,@pTgId)";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// An edit wipes the vehicle's advances, and the sources and journal rows keyed by
				// its rcNo as saved before the edit, then re-adds them from the parameters, so the
				// stored advances always mirror the last save. Each advance is numbered one past
				// the highest journal slNo on its date, or 1. A bank id of 0 posts the debit to
				// account 1. The two advances are stored with slNo 1 and 2. The vehicle id is
				// returned.
				qry = "CREATE proc " + dbo + "add_edit_vehicle(@pVehicleId int=0,@pEngineNo varchar(40),@pChasisNo varchar(40),@pRcNo varchar(40),@pModel varchar(70),@pMobileNo varchar(15),@pBateryNo varchar(50)='NA',@pFinCo varchar(100)='NA',@pInsCo varchar(100)='NA',@pVin varchar(50),@pInsExprydate smalldatetime,@pKms int,@pOutDate smalldatetime,@pOutTime varchar(5),@pChkdEmpId smallint,@pStatus varchar(50),@pStatusDate smalldatetime,@pLmyUserId smallint,@pLmyDateId int,@pRemarks varchar(400),@pDmsNo varchar(40),@pCustomer varchar(100),@pAdress varchar(200),@pAmount float,@pDate smalldatetime,@pPmode varchar(50),@pBank varchar(70),@pAmount2 float,@pDate2 smalldatetime,@pPmode2 varchar(50),@pBank2 varchar(70),@pSuspenseAcId smallint,@pLocationId smallint=1,@pAdd char(1)) as declare @pModelId smallint;set @pModelId=(select modelId from vehicleModels where model=@pModel) declare @pStatusId smallint;set @pStatusId=(select statusId from serviceStatus where fstatus=@pStatus) declare @pEmployeeId smallint,@pFinId smallint,@pInsId smallint,@pPmodeId SMALLINT,@pBankId SMALLINT,@pPmodeId2 SMALLINT,@pBankId2 SMALLINT,@pSrcId int,@pSlNo smallint,@pOldRcNo varchar(40); set @pFinId=0;set @pInsId=0;set @pPmodeId=1;set @pBankId=0;set @pPmodeId2=1;set @pBankId2=0; if @pFinCo<>'NA' set @pFinId=(select finId from financeCo where companyName=@pFinCo) if @pInsCo<>'NA' set @pInsId=(select insId from sponserCompanies where companyName=@pInsCo) if @pPmode<>'CASH' begin set @pPmodeId=(SELECT paymentModeId FROM paymentModes WHERE paymentMode=@pPmode) end if @pBank<>'-Select One-' begin set @pBankId=(SELECT accId FROM accounts WHERE account=@pBank) end if @pPmode2<>'CASH' begin set @pPmodeId2=(SELECT paymentModeId FROM paymentModes WHERE paymentMode=@pPmode2) end if @pBank2<>'-Select One-' begin set @pBankId2=(SELECT accId FROM accounts WHERE account=@pBank2) end if @pFinCo<>'NA' set @pFinId=(select finId from financeCo where companyName=@pFinCo) IF @pAdd='Y' BEGIN INSERT INTO vehicles(engineNo,chasisNo,rcNo,modelId,mobileNo,bateryNo,finId,insId,vin,insExprydate, kms,outDate,outTime,chkdEmpId,cyUserId,lmyUserId,datetimeId,statusId,statusdate,remarks,dmsNo,customer,adress) values (@pEngineNo,@pChasisNo,@pRcNo,@pModelId,@pMobileNo,@pBateryNo,@pFinId,@pInsId,@pVin,@pInsExprydate,@pKms,@pOutDate,@pOutTime,@pChkdEmpId,@pLmyUserId,@pLmyUserId,@pLmyDateId,@pStatusId,@pStatusDate,@pRemarks,@pDmsNo,@pCustomer,@pAdress); set @pVehicleId=(select max(vehicleId) from vehicles); END ELSE BEGIN set @pOldRcNo=(select rcNo from vehicles where vehicleId=@pVehicleId); update vehicles set rcNo=@pRcNo,engineNo=@pEngineNo,chasisNo=@pChasisNo,modelId=@pModelId,mobileNo=@pMobileNo,bateryNo=@pBateryNo, finId=@pFinId,insId=@pInsId,vin=@pVin,insExprydate=@pInsExprydate,kms=@pKms,outdate=@pOutdate,outtime=@pOuttime,chkdEmpId=@pChkdEmpId, lmyUserId=@pLmyUserId,datetimeId=@pLmyDateId,statusId=@pStatusId,statusdate=@pStatusdate,remarks=@pRemarks,dmsNo=@pDmsNo, customer=@pCustomer,adress=@pAdress where vehicleId=@pVehicleId;delete from vehicleadvs where vehicleId=@pVehicleId; delete from journal where srcId in(select srcId from sources where entryNo=@pOldRcNo);delete from sources where entryNo=@pOldRcNo; END if @pAmount>0 begin SET @pSlNo=(select max(slNo)+1 from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate); INSERT INTO sources values(@pRcNo,@pDate,@pLocationId,'Vehicle Advance from ' + @pCustomer,'T','N',0);set @pSrcId=(select max(srcId) from sources); INSERT INTO journal VALUES(case when @pBankId=0 then 1 else @pBankId end,@pSuspenseAcId,@pSrcId,@pAmount,case when @pSlNo is null then 1 else @pSlNo end,@plmyuserId,@pLocationId,1,1,@pLmyDateId,1,0); insert into vehicleadvs values(@pVehicleId,@pAmount,@pDate,@pPmodeId,@pBankId,1); end if @pAmount2>0 begin SET @pSlNo=(select max(slNo)+1 from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate2); INSERT INTO sources values(@pRcNo,@pDate2,@pLocationId,'Vehicle Advance from ' + @pCustomer,'T','N',0);set @pSrcId=(select max(srcId) from sources); INSERT INTO journal VALUES(case when @pBankId2=0 then 1 else @pBankId2 end,@pSuspenseAcId,@pSrcId,@pAmount2,case when @pSlNo is null then 1 else @pSlNo end,@plmyuserId,@pLocationId,1,1,@pLmyDateId,1,0); insert into vehicleadvs values(@pVehicleId,@pAmount2,@pDate2,@pPmodeId2,@pBankId2,2); end select @pVehicleId";
				// For example, if the journal rows for sources dated @pDate reach slNo 7, the
				// advance for that date is numbered 8. Payment mode 'CASH' keeps id 1 and bank
				// '-Select One-' keeps 0. A new vehicle's id is the highest vehicleId after its
				// insert.
				checkAndRemoveProc("add_edit_vehicle", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// dpNo is parsed only when @pEntryNo has no '-' or '/': 'CS1045' gives 1045, while
				// 'CS/1045' leaves 0. A new sale's journal rows start one past the highest slNo on
				// its date, or at 1. An edit logs a type 1 history row, reuses the lowest slNo its
				// old rows had, and deletes its lines, remarks, payments, journal, cash names,
				// non-cash sources and transport details. An unknown care-of name is added with
				// @pCareCode, which becomes the location's careOfCode. The add path also advances
				// the location and daily counters.
				qry = "CREATE proc " + dbo + "add_edit_salesMaster(@pSrcId int,@pEntryNo VARCHAR(25),@pAmount FLOAT,@pSalesDate smalldatetime,@pAccId smallint,@pEmployee varchar(75),@pWSale char(1)='N',@pDiscount FLOAT,@pexpenses float,@pRounded FLOAT,@pLocationId SMALLINT,@pPmode varchar(50),@pCarrierCo varchar(50)='-Select One-',@pTraysIn smallint=0,@pTraysOut smallint=0,@pAkount tinyint=1,@pCstSale smallint=0,@pCareOf varchar(50),@pCareCode varchar(10),@pCoCommissionRs float=0,@pAst float,@pSuspenseStatus smallint=0,@pSuspenseAmount float=0,@pCancel smallint=0,@pSalesTime varchar(5),@pFittings float,@pEmailStatus int,@pVehicleNo varchar(25),@pEstimateNo varchar(25),@pPatientId int,@pLmyUserId smallint,@pLmyDateId int,@pDiscountRate float=0,@pOrderNo varchar(50)='NA',@pDeliveryNo varchar(50)='NA',@pReceived float=0,@pSa char(1),@pWorkSite varchar(100)='NA',@pEntryNoName VARCHAR(25)='NA',@pTin varchar(15)='NA',@pPhone varchar(15)='NA',@pMobile varchar(15)='NA',@pJournalAffected tinyint,@pName nvarchar(396)='NA',@pSalesAcId smallint,@pFreightCollectedAcId smallint,@pLoadUnloadChargedId smallint,@pDiscountAllowedId smallint,@pSuspenseAcId smallint,@pB2b char(1)='N',@pCessed char(1)='N',@pBankChargesCollectedId smallint,@pBankChargesPaidId smallint,@pBank varchar(70),@pCharges float=0,@pCharges2 float=0,@pEntryNo2 VARCHAR(200)='NA',@pPage CHAR(3)='NA',@pRatetype char(1)='1',@pTodayEntry VARCHAR(25)='NA',@pTodayValue VARCHAR(15)='NA',@pStamped VARCHAR(120)='NA',@pAdress VARCHAR(200)='NA',@pRemarks1 nvarchar(400)='NA',@pRemarks2 nvarchar(400)='NA',@pRemarks3 nvarchar(400)='NA',@pRemarks4 nvarchar(400)='NA',@pViaSrcId int=0,@pRemarks NVARCHAR(400)='NA',@pCustOrderNo VARCHAR(40)='NA',@pEwayNo varchar(50)='NA',@pDestination varchar(50)='NA',@pLrNo varchar(50)='NA',@pWeighPlace varchar(100)='NA',@pPurSrcId int=0,@pAdd char(1)) AS declare @pFirmId smallint,@pSlNo smallint;SET @pFirmId=(SELECT entryValue from registryTable where fentry='defaultFirmId'); declare @pEmployeeId smallint,@pPmodeId SMALLINT,@pCarrierId smallint,@pDpNo int,@pCareOfId smallint,@pSubFirmId smallint,@pBankId SMALLINT; set @pEmployeeId=0;set @pPmodeId=0;set @pCarrierId=0;set @pCareOfId=0;set @pSubFirmId=0;set @pBankId=0;set @pDpNo=0; set @pSlNo=(select case when max(slNo) is null then 1 else max(slNo)+1 end from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pSalesDate) if (charindex('-',@pEntryNo)=0 and charindex('/',@pEntryNo)=0) begin set @pDpNo=convert(int,right(@pEntryNo,len(@pEntryNo)-(patindex('%[0-9]%',@pEntryNo)-1))); end if @pEmployee<>'-Select One-' begin set @pEmployeeId=(SELECT employeeId FROM employees WHERE employee=@pemployee) end if @pPmode<>'CASH' begin set @pPmodeId=(SELECT paymentModeId FROM paymentModes WHERE paymentMode=@pPmode) end if @pBank<>'-Select One-' begin set @pBankId=(SELECT accId FROM accounts WHERE account=@pBank) end if @pCarrierCo<>'-Select One-' begin set @pCarrierId=(SELECT carrierId FROM carriers WHERE carrier=@pCarrierCo ) end if @pCareOf<>'NA' BEGIN   set @pcareOfId=(SELECT careofId FROM careofs WHERE careof=@pCareOf)  if @pcareOfId is null begin insert into careofs(careof,careofcode) values(@pCareOf,@pCareCode);  update locations set entryvalue=@pCareCode where fentry='careOfCode' and locationId=@pLocationId;  set @pCareOfId=(SELECT max(careofId) FROM careofs) end END if @pAdd='Y' begin  INSERT INTO salesMaster(srcId,entryNo,amount,salesDate,accId,employeeId,wSale,discount,expenses,rounded,locationId,paymentModeId,carrierId,traysIn,traysOut,account,cstSale,careOfId,coCommissionRs,ast,suspenseStatus,suspenseAmount,cancel,salesTime,fittings,emailStatus,vehicleNo,estimateNo,patientId,lmyUserId,lmyDateId,discountRate,orderNo,deliveryNo,received,sa,dpNo,workSite,b2b,cessed,bankId,bankCharges,bankCharges2,ja,ratetype,stamped,viaSrcId,remarks,custOrderNo,purSrcId) VALUES(@pSrcId,@pEntryNo,@pAmount,@pSalesDate,@pAccId,@pEmployeeId,@pwSale,@pDiscount,@pexpenses,@pRounded,@pLocationId,@pPmodeId,@pcarrierId,@ptraysIn,@ptraysOut,@pAkount,@pCstSale,@pCareOfId,@pcoCommissionRs,@pAst,@pSuspenseStatus,@pSuspenseAmount,@pCancel,@pSalesTime,@pfittings,@pEmailStatus,@pVehicleNo,@pEstimateNo,@pPatientId,@plmyUserId,@pLmyDateId,@pDiscountRate,@pOrderNo,@pDeliveryNo,@pReceived,@pSa,@pDpNo,@pWorkSite,@pB2b,@pCessed,@pBankId,@pCharges,@pCharges2,@pJournalAffected,@pRatetype,@pStamped,@pViaSrcId,@pRemarks,@pCustOrderNo,@pPurSrcId) if @pEntryNoName<>'NA' begin update locations set entryvalue=@pEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end if @pTodayEntry<>'NA' begin update registryTable set entryvalue=@pTodayValue where fentry=@pTodayEntry end if @pViaSrcId>0 and @pAkount=1 begin update salesmaster set saleSrcId=@pSrcId where account=4 and viaSrcId=@pViaSrcId end end  else BEGIN insert into transEditHistory select @pSrcId,@pPage,@pEntryNo,@pEntryNo2,amount,@pAmount,1,@plmyUserId,@plmyDateId,convert(varchar,salesdate,103) + ' - ' + convert(varchar,@pSalesDate,103) from salesMaster WHERE srcId=@pSrcId; set @pSlNo=(select min(slNo) from journal j WHERE j.srcid=@pSrcId);delete from salesSub WHERE srcId=@pSrcId;delete from saleRemarks WHERE srcId=@pSrcId;DELETE from tranPaymentSub WHERE srcId=@pSrcId; delete from journal WHERE srcId=@pSrcId;delete from cashNames WHERE srcId=@pSrcId;delete from nonCashSources WHERE srcId=@pSrcId;delete from salesSub2 WHERE srcId=@pSrcId; update salesMaster set amount=@pAmount,salesDate=@pSalesDate,accId=@pAccId,employeeId=@pEmployeeId,wSale=@pwSale,discount=@pDiscount, expenses=@pExpenses,rounded=@pRounded,paymentModeId=@pPmodeId,carrierId=@pcarrierId,traysIn=@ptraysIn,traysOut=@ptraysOut, account=@pAkount,cstSale=@pcstSale,careOfId=@pcareOfId,coCommissionRs=@pcoCommissionRs,ast=@past,suspenseStatus=@psuspenseStatus, suspenseAmount=@psuspenseAmount,cancel=@pCancel,salesTime=@pSalesTime,fittings=@pfittings,emailStatus=@pEmailStatus,vehicleNo=@pVehicleNo, estimateNo=@pEstimateNo,patientId=@pPatientId,lmyUserId=@plmyUserId,lmyDateId=@plmyDateId,discountRate=@pDiscountRate,orderNo=@pOrderNo, deliveryNo=@pDeliveryNo,received=@pReceived,sa=@pSa,workSite=@pWorkSite,b2b=@pB2b,cessed=@pCessed,bankId=@pBankId,bankCharges=@pCharges, bankCharges2=@pCharges2,ja=@pJournalAffected,ratetype=@pRatetype,stamped=@pStamped,remarks=@pRemarks,custOrderNo=@pCustOrderNo,purSrcId=@pPurSrcId WHERE srcId=@pSrcId END  if @pAccId<2 and (@pName<>'NA' or @pMobile<>'NA') begin insert into cashNames(srcId,fname,locationId,tin,cst,phone,mobile,fax,Email,edNo,adress) values(@pSrcId,@pName,@pLocationId,@pTin,'NA',@pPhone,@pMobile,'NA','NA','NA',@pAdress) end if @pEwayNo<>'NA' or @pDestination<>'NA' or @pLrNo<>'NA' or @pWeighPlace<>'NA' begin insert into salesSub2 values(@pSrcId,@pEwayNo,@pDestination,@pLrNo,@pWeighPlace) end if @pJournalAffected=1 and @pAkount<2 BEGIN  if @pAccId=0 set @pAccId=1; INSERT INTO journal VALUES(@pAccId,@pSalesAcId,@pSrcId,@pAmount,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) if @pExpenses>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pAccId,@pLoadUnloadChargedId,@pSrcId,@pExpenses,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pFittings>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pAccId,@pFreightCollectedAcId,@pSrcId,@pFittings,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pDiscount>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pDiscountAllowedId,@pAccId,@pSrcId,@pDiscount,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pReceived>0 and @pAccId>1 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(1,@pAccId,@pSrcId,@pReceived,@pSlNo,@plmyuserId,@pLocationId,1,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pReceived>0 and @pPmode<>'CASH' begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pBankId,1,@pSrcId,@pReceived,@pSlNo,@plmyuserId,@pLocationId,1,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pCharges>0 and @pPmode<>'CASH' begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(1,@pBankChargesCollectedId,@pSrcId,@pCharges,@pSlNo,@plmyuserId,@pLocationId,1,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pCharges2>0 and @pPmode<>'CASH' begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pBankChargesPaidId,@pBankId,@pSrcId,@pCharges2,@pSlNo,@plmyuserId,@pLocationId,1,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pSuspenseAmount>0 and @pAccId=1 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pSuspenseAcId,1,@pSrcId,@pSuspenseAmount,@pSlNo,@plmyuserId,@pLocationId,1,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end END  if @pAkount=3 and @pReceived>0 and @pPmode<>'CASH' begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(1,@pSuspenseAcId,@pSrcId,@pReceived,@pSlNo,@plmyuserId,@pLocationId,1,1,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pRemarks1<>'NA' or @pRemarks2<>'NA' or @pRemarks3<>'NA' or @pRemarks4<>'NA' begin INSERT INTO saleRemarks values(@pSrcId,@pRemarks1,@pRemarks2,@pRemarks3,@pRemarks4) end  if @pReceived>0 begin insert into tranPaymentSub values(@pSrcId,@pReceived,@pSrcId,'CR') end if @pPatientId>0 begin update patients set fresh='N' where patientId=@pPatientId end if @pEmployeeId>0 and @pAccId>0 begin update customers set saleManId=@pEmployeeId where accId=@pAccId end";
				// Postings run only when @pJournalAffected is 1 and @pAkount is below 2, and an
				// accId of 0 posts as 1. The sale amount comes first. Each following row is one
				// slNo higher: expenses, fittings, discount, cash received from a credit customer,
				// a non-cash receipt moved to the bank, bank charges collected and paid, and a
				// suspense amount on cash sales. Base slNo 5 with expenses and a discount gives 5,
				// 6 and 7. @pAkount 3 with a non-cash receipt posts cash against the suspense
				// account.
				checkAndRemoveProc("add_edit_salesMaster", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// A @pCustOrderNo other than 'NA' replaces @pEntryNo with the entry number of the
				// sale holding that customer order. order2delivery lists the account-4 rows
				// pointing here through viaSrcId that are not yet linked to a sale. delivery2sale
				// lists the rows whose saleSrcId is this sale. Each entry reads
				// entryNo-dd/mm/yyyy, entries are joined by commas, and the list is null when
				// there are none. Name, mobile, address and tax number come from the account or
				// customer record for higher accIds and from cashNames otherwise.
				qry = "ALTER PROC " + dbo + "select_salesMasterDetails_on_entryNo(@pEntryNo VARCHAR(25),@pCustOrderNo VARCHAR(40)='NA') AS if @pCustOrderNo<>'NA' begin set @pEntryNo=(select entryNo from salesMaster where custOrderNo=@pCustOrderNo) end declare @pTemp varchar(100);select @pTemp=coalesce(@pTemp+',','')+ entryNo +'-'+ convert(varchar,salesDate,103) from salesMaster WHERE viaSrcId=(select srcId from salesMaster WHERE entryNo=@pEntryNo) and account=4 and saleSrcId=0; declare @pTemp2 varchar(100);select @pTemp2=coalesce(@pTemp2+',','')+ entryNo +'-'+ convert(varchar,salesDate,103) from salesMaster WHERE saleSrcId=(select srcId from salesMaster WHERE entryNo=@pEntryNo) and account=4; SELECT sm.srcId,sm.entryNo,sm.amount AS total,convert(varchar,sm.salesDate,103) 'salesDate',sm.discount,sm.expenses,sm.rounded,e.employee,co.careof,case when sm.accId>1 then c.custNo else 'NA' end 'custNo',case when sm.accId>0 then a.account else cn.fname end 'customer',c.phone,case when sm.accId>1 then c.mobile else cn.mobile end 'mobile',emailId,c.fax,website,case when sm.accId>0 then c.adress else cn.adress end 'adress',sm.accId,pd.paymentMode,sm.patientId,sm.emailStatus,sm.vehicleNo,sm.estimateNo,sm.discountRate,sm.orderNo,sm.deliveryNo,sm.received,sm.cancel,convert(varchar,sm.cancelDate,103) 'cancelDate', sm.wSale,sm.account,case when sm.accId>1 then c.localStNo else cn.tin end 'localStNo',sm.printed,sm.sa,sm.workSite,sm.fittings,ca.carrier,sm.rateType, c.discount 'cdiscount',c.licNo,sm.b2b,sm.cessed,a2.account 'bank',sm.bankcharges,sm.bankcharges2,sm.stamped,sm.viaSrcId,sm.remarks,sm.custOrderNo,c.stateCode, case when dn2.viaSrcIds is null then 0 else dn2.viaSrcIds end 'viaSrcIds',@pTemp 'order2delivery',@pTemp2 'delivery2sale',sr.remarks1,sr.remarks2, sr.remarks3,sr.remarks4,sb2.ewayNo,sb2.destination,sb2.lrNo,sb2.weighPlace,sm.salesTime,sm.cstSale,sm2.received 'advamount',pm.srcId 'pmsrcId',pm.entryNo 'pmentryNo',pm.amount 'pmamount' FROM salesMaster sm left JOIN accounts a ON sm.accId=a.accId left JOIN accounts a2 ON sm.bankId=a2.accId LEFT JOIN employees e ON sm.employeeId=e.employeeId LEFT JOIN careofs co ON sm.careofId=co.careofId left join saleRemarks sr on sm.srcId=sr.srcId LEFT JOIN carriers ca ON sm.carrierId=ca.carrierId LEFT JOIN paymentModes pd ON sm.paymentModeId=pd.paymentModeId left join (select viaSrcId,count(*) 'viaSrcIds' from salesMaster group by viaSrcId)dn2 on sm.srcId=dn2.viaSrcId left join customers c on sm.accId=c.accId left join salesSub2 sb2 on sm.srcId=sb2.srcId left join cashnames cn on sm.srcId=cn.srcId left join salesMaster sm2 on sm.viasrcId=sm2.srcId and sm2.account=3 and sm2.received>0 left join purchasemaster pm on sm.purSrcId=pm.srcId and sm.purSrcId>0 WHERE sm.entryNo=@pEntryNo";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The line is always inserted; only @pSa '1' lowers batch and product stock by
				// quantity plus gift. With @pSaleOnNoStock 'N' the procedure returns the product's
				// remaining stock at the location, otherwise 0. For example, stock 10 with 3 sold
				// and 1 free returns 6. The procedure itself does not reject a sale that leaves
				// stock below 0.
				qry = "ALTER PROC " + dbo + "add_salesSub_itemsBatchStock__itemsStock_stock(@pSrcId INT,@pProdId INT,@pQuantity FLOAT,@pRate FLOAT,@pStockA INT,@pDiscountRs FLOAT,@pTaxRs FLOAT,@pGift FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pAccId SMALLINT,@pBatchId int,@pbag int,@pUtt char(1),@pTaxRate float=0,@pDiscountRate float=0,@pSa char(1)='1',@pXtra varchar(200),@pMrp float=0,@pBtypeId smallint=1,@pUpdateRate char(1)='N',@pPrLc float=0,@pCessRate float=0,@pCessRs float=0,@pDiscRsPerQty float=0,@pSaleOnNoStock char(1)='Y') AS declare @pStock float;set @pStock=0; INSERT INTO salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,gift,slNo,locationId,accId,batchId,bag,utt,taxRate,discountRate,xtra, btypeId,prLc,cessRate,cessRs,discRsPerQty,mrp) VALUES (@pSrcId,@pProdId,@pQuantity,@pRate,@pDiscountRs,@pTaxRs,@pGift,@pSlNo, @pLocationId,@pAccId,@pBatchId,@pbag,@pUtt,@pTaxRate,@pDiscountRate,@pXtra,@pBtypeId,@pPrLc,@pCessRate,@pCessRs,@pDiscRsPerQty,@pMrp) if @pSa='1' begin  UPDATE itemsBatchStock SET stockA=stockA-(@pQuantity+@pGift) where batchId=@pBatchId;  UPDATE itemsStock SET stockA=stockA-(@pQuantity+@pGift) where prodId=@pProdId AND locationId=@pLocationId; if @pSaleOnNoStock='N' begin set @pStock=(select stockA from itemsStock where prodId=@pProdId AND locationId=@pLocationId); end end  select @pStock";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// With @pCustNo 'NA' the next number is the location-1 counter named by @pEntry
				// plus 1, so '250' becomes '251'. Otherwise a customer with that number is looked
				// up and, when found, edited rather than added. A new account copies heads,
				// balance settings and type from the similarAccounts row named @pCoType and takes
				// the highest accId as its id. It also gets a customers row and a category link.
				// The counter is set to the number used unless that number equals @pPhone. The
				// account id is returned.
				qry = "CREATE proc " + dbo + "add_customer_from_excel_sheet_4bulk_sale_entry(@pNewId char(1)='Y',@pAccId int=0,@pAccount varchar(100),@pCoType varchar(25),@pCs char(1)='C',@pCustomerCatId smallint=1,@pEntry varchar(15)='custNo',@pPlaceId smallint=0,@pStateId smallint=0,@pCustNo varchar(15)='NA',@pPhone varchar(15)='NA',@pMobile varchar(15)='NA',@pAddress varchar(200)='NA',@pLocalStNo varchar(15)='NA',@pCentralStNo varchar(15)='NA',@pGuardian varchar(50)='NA',@pAdd char='Y') as IF @pCustNo='NA' BEGIN    set @pCustNo=(select entryValue from locations where fentry=@pEntry and locationId=1);    set @pCustNo=convert(varchar,convert(int,@pCustNo)+1); END ELSE BEGIN set @pAccId=(select accId from customers where custNo=@pCustNo);  if @pAccId is null or @pAccId=0 begin set @pAccId=0 end else begin set @pAdd='N'  end END IF @pAdd='Y' BEGIN   INSERT INTO accounts(account,mainHeadId,subheadId,balancePeriod,balanceNature,balanceType,accountType,     closingBalance,parentaccId,formalName,lmyUserId,lmyDate) SELECT @pAccount AS account,mainHeadId,subheadId,     balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentaccId,@pAccount AS formalName,1,     '2010-01-01' FROM similarAccounts WHERE account=@pCoType;set @pAccId=(select max(accId) from ACCOUNTS);   INSERT INTO customers(accId,custNo,customer,placeId,stateId,phone,mobile,emailId,fax,website,adress,openingTrays, \t  account,centralStNo,localStNo,districtId,countryId,csb,contactName,ContactdsgnId,remarks,guardian)     VALUES (@pAccId,@pCustNo,@pAccount,@pPlaceId,@pStateId,@pPhone,@pMobile,'NA','NA','NA',@pAddress,0,'Y',@pCentralStNo,     @pLocalStNo,0,0,@pCs,'NA',0,'NA',@pGuardian);INSERT INTO customerVscategory(accId,catId) VALUES(@pAccId,@pCustomerCatId); END ELSE IF @pAdd='N' BEGIN update accounts SET account=@pAccount where accId=@pAccId; UPDATE customers set customer=@pAccount,custNo=@pCustNo,phone=@pPhone,adress=@pAddress,guardian=@pGuardian where accId=@pAccId END if @pCustNo<>@pPhone begin update locations set entryValue=@pCustNo where fentry=@pEntry AND locationId=1 end select @pAccId";
				checkAndRemoveProc("add_customer_from_excel_sheet_4bulk_sale_entry", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Covers uncancelled account-1 sales in the date range; @pRwa 'A' takes all of
				// them, any other value only sales whose wsale equals it. The buyer is the linked
				// patient if there is one, else the customer for accId above 1, 'Cash' for accId 1
				// without a cash name, else the cash name, and taxNo follows the same order. Rows
				// sort by date, then by the number parsed from entryNo as in update_sales_refNo,
				// or by dpNo when @pSortOnEntryNo is not 'Y'.
				qry = "CREATE proc " + dbo + "get_sales_Master_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,@pRwa char(1)='A',@pSortOnEntryNo char(1)='Y') as declare @pTin varchar(40);set @pTin=(SELECT entryvalue FROM registryTable WHERE fentry='customerTINcaption') if @pRwa='A' \tselect 0 'S#', sm.srcId,entryNo,convert(varchar,salesDate,103) 'Date', \tCASE WHEN sm.patientId>0 AND p.patient is not null then p.patient WHEN sm.accId>1 then c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'SaleTo', \tCASE WHEN sm.patientId>0 AND p.patient is not null then 'NA' WHEN sm.accId>1 then localStNo WHEN sm.accId=1 AND cn.srcId is null then 'NA' ELSE  tin END 'taxNo' \tfrom salesmaster sm\tLEFT JOIN patients p ON sm.patientId=p.patientId LEFT JOIN customers c ON sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId  \twhere sm.salesDate between @pFromDate and @pToDate and sm.account=1 and cancel=0         order by sm.salesDate,case when @pSortOnEntryNo='Y' then convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1))) else sm.dpNo end else select 0 'S#', sm.srcId,entryNo,convert(varchar,salesDate,103) 'Date', \tCASE WHEN sm.patientId>0 AND p.patient is not null then p.patient WHEN sm.accId>1 then c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'SaleTo', \tCASE WHEN sm.patientId>0 AND p.patient is not null then 'NA' WHEN sm.accId>1 then localStNo WHEN sm.accId=1 AND cn.srcId is null then 'NA' ELSE  tin END 'taxNo' \tfrom salesmaster sm\tLEFT JOIN patients p ON sm.patientId=p.patientId LEFT JOIN customers c ON sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId  \twhere sm.salesDate between @pFromDate and @pToDate and sm.wsale=@pRwa and sm.account=1 and cancel=0      order by sm.salesDate,case when @pSortOnEntryNo='Y' then convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1))) else sm.dpNo end";
				checkAndRemoveProc("get_sales_Master_for_tax_report_between_dates", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// The return report applies the same rules to salesReturnMaster by returnDate, and
				// falls back to srcId rather than dpNo when @pSortOnEntryNo is not 'Y'.
				qry = "CREATE proc " + dbo + "get_sales_return_Master_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,@pRwa char(1)='A',@pSortOnEntryNo char(1)='Y') as declare @pTin varchar(40);set @pTin=(SELECT entryvalue FROM registryTable WHERE fentry='customerTINcaption') if @pRwa='A' \tselect 0 'S#', sm.srcId,entryNo,convert(varchar,returnDate,103) 'Date', \tCASE WHEN sm.patientId>0 AND p.patient is not null then p.patient WHEN sm.accId>1 then c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'SaleTo', \tCASE WHEN sm.patientId>0 AND p.patient is not null then 'NA' WHEN sm.accId>1 then localStNo WHEN sm.accId=1 AND cn.srcId is null then 'NA' ELSE  tin END 'taxNo' \tfrom salesReturnMaster sm LEFT JOIN patients p ON sm.patientId=p.patientId LEFT JOIN customers c ON sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId  \twhere sm.returnDate between @pFromDate and @pToDate and sm.account=1 and cancel=0         order by sm.returnDate,case when @pSortOnEntryNo='Y' then convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1))) else sm.srcId end else select 0 'S#', sm.srcId,entryNo,convert(varchar,returnDate,103) 'Date', \tCASE WHEN sm.patientId>0 AND p.patient is not null then p.patient WHEN sm.accId>1 then c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'SaleTo', \tCASE WHEN sm.patientId>0 AND p.patient is not null then 'NA' WHEN sm.accId>1 then localStNo WHEN sm.accId=1 AND cn.srcId is null then 'NA' ELSE  tin END 'taxNo' \tfrom salesReturnMaster sm\tLEFT JOIN patients p ON sm.patientId=p.patientId LEFT JOIN customers c ON sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId  \twhere sm.returnDate between @pFromDate and @pToDate and sm.wsale=@pRwa and sm.account=1 and cancel=0      order by sm.returnDate,case when @pSortOnEntryNo='Y' then convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1))) else sm.srcId end";
				checkAndRemoveProc("get_sales_return_Master_for_tax_report_between_dates", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Each line's cost is quantity / ruRatio times a unit cost. For @pPrType 'PR' that
				// is the item's pr, then, with @pXover 'Y', the line's landing cost; other types
				// try those two in reverse order. Failing both, it is 0 for a group profit of 100,
				// else 100 × (rate − discountRs / quantity) / (100 + profit); rate 120, no
				// discount, profit 20 gives 100. G.P is amount − discount − summed cost, and GP
				// [%] comes back as the text '0'. Only uncancelled sales with ja 1 at the named
				// location appear.
				qry = "CREATE proc " + dbo + "get_grossprofit_report_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pLocation varchar(40),@pPrType VarChar(2)='LC',@pXover Char(1)='Y',@pSortOnEntryNo char(1)='Y') as declare @pLocationId smallint;set @pLocationId=(select locationId from locationMaster where location=@pLocation) select 0 'S#',entryNo 'Bill/Inv No',CASE WHEN sm.patientId>0 AND p.patient is not null then p.patientNo + ', ' + p.patient WHEN sm.accId>1 then c.custNo + ', ' + c.customer WHEN sm.accId=1 AND cn.srcId is null then 'Cash' ELSE cn.fname END 'Sale To/Name of Customer',convert(varchar,salesDate,103) 'Date',amount-sm.discount 'Net Amount',sb.purValue 'Pur/Value',(amount-sm.discount)-sb.purValue 'G.P', '0' 'GP [%]' from salesmaster sm   JOIN(select sm.srcId,sum(sb.purValue) 'purValue' from salesmaster sm JOIN (select srcId,(sb.quantity/im.ruRatio)* CASE WHEN @pPrType='PR' THEN  case when im.pr>0 then im.pr when @pXover='Y' and sb.prLc>0 then sb.prLc when ig.profit=100 then 0 else (100*(sb.rate-(sb.discountRs/sb.quantity)))/(100+ig.profit) end ELSE case when sb.prLc>0 then sb.prLc when @pXover='Y' and im.pr>0 then im.pr when ig.profit=100 then 0 else (100*(sb.rate-(sb.discountRs/sb.quantity)))/(100+ig.profit) end END  'PurValue' from itemsMaster im join salesSub sb on im.prodId=sb.prodId join itemsGroup ig on im.igId=ig.igId)sb on sm.srcId=sb.srcId where sm.salesDate BETWEEN @pFrom AND @pTo and sm.locationId=@pLocationId group by sm.srcId)sb on sm.srcId=sb.srcId  LEFT JOIN patients p ON sm.patientId=p.patientId LEFT JOIN customers c ON sm.accId=c.accId LEFT JOIN cashnames cn ON sm.srcId=cn.srcId where sm.ja=1 and sm.cancel=0 ORDER BY sm.salesDate,case when @pSortOnEntryNo='Y' then convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1))) else sm.dpNo end";
				checkAndRemoveProc("get_grossprofit_report_between_dates", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Amounts arrive in the purchase currency and are stored divided by @pExgRate, so
				// 1000 at rate 80 becomes 12.5. When @pCurrencyId is above 0 or the rate is not 1,
				// each journal row gets a journal2 row holding the original amount, tied to the
				// highest journalId, and purchaseMaster2 keeps the original totals. TCS is posted
				// without dividing. An edit logs a type 1 history row, reuses its lowest old slNo
				// and deletes lines, journal and payments first. The result counts the other
				// purchases sharing @pViaSrcId, or is 0.
				qry = "CREATE PROC " + dbo + "add_edit_purchaseMaster(@pSrcId INT,@pEntryNo VARCHAR(25),@pAmount FLOAT,@pPurchaseDate SMALLDATETIME, @pAccId SMALLINT,@pInterState CHAR(1)=0,@pDiscount FLOAT=0,@pExpenses FLOAT=0,@pPaid FLOAT=0,@pLocationId SMALLINT=1,@pPmode varchar(50)='CASH',@pcSales char(1)='N', @pTraysIn smallint=0,@pTraysOut smallint=0,@pAkount tinyint=1,@pAst float=0,@plmyuserId smallint,@plmyDateId int,@pCtId smallint=1,@pTaxesAsSum float=0, @pReceivedByEmpNo varchar(25),@pExpenses2 FLOAT=0,@pEntryNoName VARCHAR(25)='NA',@pPurchaseAcId smallint,@pFreightPaidAcId smallint=0,@pTcsPaidAcId smallint=0, @pLoadUnloadPaidId smallint=0,@pDiscountRcvdId smallint=0,@pCreditDays smallint=0,@pEntryNo2 VARCHAR(200)='NA',@pPage CHAR(3)='NA',@pTcs FLOAT=0, @pRounded FLOAT=0,@pCurrencyId smallint=0,@pExgRate FLOAT=1,@pViaSrcId INT=0,@pCoEntryNo VARCHAR(25)='NA',@pSaleValue float=0,@pRemarks VARCHAR(200)='NA',@pAdd char(1)) AS declare @pReceivedById smallint,@pSubFirmId smallint,@pRetValue tinyint;set @pReceivedById=0;set @pSubFirmId=0;set @pRetValue=0; declare @pSlNo smallint;set @pSlNo=(select case when max(slNo) is null then 1 else max(slNo)+1 end from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pPurchaseDate) declare @pFirmId smallint;SET @pFirmId=(SELECT entryValue from registryTable where fentry='defaultFirmId'); declare @pPmodeId smallint;set @pPmodeId=(select paymentModeId from paymentModes where paymentMode=@pPmode) if @pReceivedByEmpNo<>'-Select One-' Begin set @pReceivedById=(select employeeId from employees where employeeNo=@pReceivedByEmpNo) end if @pAdd='Y' begin set @pSlNo=(select case when max(slNo) is null then 1 else max(slNo)+1 end     from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pPurchaseDate) INSERT INTO purchaseMaster(srcId,entryNo,amount,purchaseDate,accId,usarId,interState,discount,expenses,paid,locationId,paymentModeId,cSales,traysIn, traysOut,account,ast,lmyuserId,lmydateId,taxesAsSum,ctId,receivedById,expenses2,creditDays,tcs,rounded,currencyId,exgRate,viaSrcId,entryNo2,salevalue,remarks) VALUES(@pSrcId,@pEntryNo,@pAmount/@pExgRate,@pPurchaseDate,@pAccId,@plmyuserId,@pInterState,@pDiscount/@pExgRate,@pExpenses/@pExgRate,@pPaid/@pExgRate, @pLocationId,@pPmodeId,@pcSales,@ptraysIn,@ptraysOut,@pAkount,@pAst/@pExgRate,@plmyuserId,@plmydateId,@pTaxesAsSum/@pExgRate,@pCtId,@pReceivedById, @pExpenses2/@pExgRate,@pCreditDays,@pTcs/@pExgRate,@pRounded/@pExgRate,@pCurrencyId,@pExgRate,@pViaSrcId,@pCoEntryNo,@pSaleValue,@pRemarks) if @pEntryNoName<>'NA' update locations set entryvalue=@pCoEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end  else BEGIN insert into transEditHistory select @pSrcId,@pPage,@pEntryNo,@pEntryNo2,amount,@pAmount,1,@plmyUserId,@plmyDateId,   convert(varchar,purchaseDate,103) + ' - ' + convert(varchar,getdate(),103) from purchaseMaster WHERE srcId=@pSrcId; set @pSlNo=(select min(slNo) from journal j WHERE j.srcid=@pSrcId);DELETE from purchaseSub WHERE srcId=@pSrcId;DELETE from purchaseSub2 WHERE srcId=@pSrcId; DELETE from journal2 WHERE journalId in(select journalId from journal WHERE srcId=@pSrcId);DELETE from journal WHERE srcId=@pSrcId; DELETE from purchaseMaster2 WHERE srcId=@pSrcId;DELETE from tranPaymentSub WHERE srcId=@pSrcId; update purchaseMaster set amount=@pAmount/@pExgRate,purchaseDate=@pPurchaseDate,accId=@pAccId,interState=@pInterState,discount=@pDiscount/@pExgRate, expenses=@pExpenses/@pExgRate,paid=@pPaid/@pExgRate,paymentModeId=@pPmodeId,cSales=@pcSales,traysIn=@ptraysIn,traysOut=@ptraysOut,account=@pAkount, ast=@pAst/@pExgRate,lmyuserId=@plmyuserId,lmydateId=@plmydateId,taxesAsSum=@pTaxesAsSum/@pExgRate,receivedById=@pReceivedById,expenses2=@pExpenses2/@pExgRate, creditDays=@pCreditDays,tcs=@pTcs/@pExgRate,rounded=@pRounded/@pExgRate,currencyId=@pCurrencyId,exgRate=@pExgRate,viaSrcId=@pViaSrcId,entryNo2=@pCoEntryNo, salevalue=@pSaleValue,remarks=@pRemarks WHERE srcId=@pSrcId END INSERT INTO journal VALUES(@pPurchaseAcId,@pAccId,@pSrcId,@pAmount/@pExgRate,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 select max(journalId),@pAmount,@pExgRate from journal; end if @pExpenses>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pFreightPaidAcId,@pAccId,@pSrcId,@pExpenses/@pExgRate,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 select max(journalId),@pExpenses,@pExgRate from journal; end end if @pExpenses2>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pLoadUnloadPaidId,1,@pSrcId,@pExpenses2/@pExgRate,@pSlNo,@plmyuserId,@pLocationId,@pLoadUnloadPaidId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 select max(journalId),@pExpenses2,@pExgRate from journal; end end if @pDiscount>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pAccId,@pDiscountRcvdId,@pSrcId,@pDiscount/@pExgRate,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 select max(journalId),@pDiscount,@pExgRate from journal; end end if @pPaid>0 and @pAccId>1 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pAccId,1,@pSrcId,@pPaid/@pExgRate,@pSlNo,@plmyuserId,@pLocationId,1,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 select max(journalId),@pPaid,@pExgRate from journal; end end if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO purchaseMaster2(srcId,amount,discount,expenses,ast,paid,taxesAsSum,expenses2,tcs,rounded) values(@pSrcId,@pAmount,@pDiscount, @pExpenses,@pAst,@pPaid,@pTaxesAsSum,@pExpenses2,@pTcs,@pRounded) end if @pTcs>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pTcsPaidAcId,@pAccId,@pSrcId,@pTcs,@pSlNo,@plmyuserId,@pLocationId,@pAccId,@pAkount,@pLmyDateId,@pFirmId,@pSubFirmId) end if @pPaid>0 begin insert into tranPaymentSub values(@pSrcId,@pPaid,@pSrcId,'SP') end if @pViaSrcId<>0 begin set @pRetValue=(select count(*) from purchaseMaster where viaSrcId=@pViaSrcId and srcId<>@pSrcId) end if @pRetValue is null select 0 else select @pRetValue";
				checkAndRemoveProc("add_edit_purchaseMaster", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// @pEn2 'Y' treats the parameter as entryNo2 and takes the first matching
				// purchase's entryNo. Money columns come from purchaseMaster when exgrate is 1 and
				// from purchaseMaster2 otherwise. The supplier is inner-joined from customers, so
				// a purchase whose accId has no customers row is not returned. Only rows with the
				// given ctId match.
				qry = "CREATE PROC " + dbo + "select_purchaseMasterDetails_on_entryNo(@pEntryNo VARCHAR(25),@pCtId smallint=1,@pAccount smallint=1,@pEn2 CHAR(1)='N') AS if @pEn2='Y' begin set @pEntryNo=(select top 1 entryNo from purchasemaster where entryNo2=@pEntryNo) end SELECT pm.srcId,pm.entryNo,case when pm.exgrate=1 then pm.amount else pm2.amount end 'total',convert(varchar,purchaseDate,103) 'purchaseDate',s.customer,usarId, pm.interState,case when pm.exgrate=1 then pm.discount else pm2.discount end 'discount',case when pm.exgrate=1 then pm.expenses else pm2.expenses end 'expenses', case when pm.exgrate=1 then pm.paid else pm2.paid end 'paid',pm.locationId,pd.paymentMode,case when pm.exgrate=1 then pm.ast else pm2.ast end 'ast', case when pm.exgrate=1 then pm.taxesAsSum else pm2.taxesAsSum end 'taxesAsSum',e.employeeNo,employee + case when lastName='NA' then '' Else ''+ lastName end 'employee', case when pm.exgrate=1 then pm.expenses2 else pm2.expenses2 end 'expenses2',pm.accId,pm.account,s.stateId,case when pf.srcId is null then 'NA' else pf.ffilename end 'ffilename', creditDays,adress,localStNo,case when pm.exgrate=1 then pm.tcs else pm2.tcs end 'tcs',case when pm.exgrate=1 then pm.rounded else pm2.rounded end 'rounded',pm.currencyId,c.abvr,pm.exgrate,pm.entryNo2,pm.remarks FROM purchaseMaster pm JOIN customers s on pm.accId=s.accId LEFT JOIN purchaseFile pf on pm.srcId=pf.srcId LEFT JOIN purchaseMaster2 pm2 ON pm.srcId=pm2.srcId LEFT JOIN paymentModes pd ON pd.paymentModeId=pm.paymentModeId LEFT JOIN currencies c ON pm.currencyId=c.currencyId LEFT JOIN employees e on pm.receivedById=e.employeeId WHERE entryNo=@pEntryNo and pm.ctId=@pCtId";
				checkAndRemoveProc("select_purchaseMasterDetails_on_entryNo", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Lists items whose group code starts with @pIgCode. @pRtp picks the price: 1 to 4
				// the matching sub-item tier, 5 the MRP, 6 the master prA; wrate does the same
				// from the master, and any other @pRtp gives null. A null @pInventory2 copies
				// @pInventory1. Each group's schedule is its latest one dated on or before @pDate,
				// matched through a text key of igId and dd/mm/yy, and a group with none is
				// dropped by the inner join. itemOrderBy 'N' sorts by name, 'C' or 'M' by group
				// code then itemId or MRP, and any other value returns nothing.
				qry = "ALTER PROC itemDetails_on_igCode_for_lvw(@pIgCode VARCHAR(6),@pLocationId smallint,@pDc TINYINT,@pRtp tinyint=1,@pInventory1 char(1),@pInventory2 char(1)=NULL,@pDate smalldatetime) AS if @pInventory2 is null set @pInventory2=@pInventory1; declare @pUseLastPr char(1); set @pUseLastPr=(select entryValue from registrytable where fentry='useLastPr'); declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); IF @pOrderBy='N' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit',im.ruRatio,cy.code AS cyCode, CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' + convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW', CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',case when cs.rate is null then 0 else cs.rate end 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs   FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId   join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId)) sw  ON ig.igId=sw.igId    JOIN schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId  LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE ig.igcode LIKE @pIgCode + '%' and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2) ORDER BY im.item ELSE IF @pOrderBy='C' or @pOrderBy='M' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit',im.ruRatio,cy.code AS cyCode, CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' + convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW', CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',case when cs.rate is null then 0 else cs.rate end 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId  join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId)) sw  ON ig.igId=sw.igId   JOIN schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE  ig.igcode LIKE @pIgCode + '%' and ik.locationId=@pLocationId  and cy.inventory in(@pInventory1,@pInventory2) ORDER BY igCode,case when @pOrderBy='C' then im.itemId else ib.mrp end";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns the same columns for one exact group code and item id and ignores the
				// ordering setting. As in every item lookup here, registry useLastPr '1' shows prA
				// as the purchase rate instead of pr.
				qry = "ALTER PROC itemDetails_on_igCode_itemId(@pIgCode VARCHAR(6),@pItemId INT,@pLocationId smallint,@pDc TINYINT,@pRtp tinyint=1,@pInventory1 char(1),@pInventory2 char(1)=NULL,@pDate smalldatetime) AS if @pInventory2 is null set @pInventory2=@pInventory1;  declare @pUseLastPr char(1); set @pUseLastPr=(select entryValue from registrytable where fentry='useLastPr') SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,  im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +   convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW',  CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',case when cs.rate is null then 0 else cs.rate end 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId)) sw  ON ig.igId=sw.igId  join schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in  (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE ig.igcode=@pIgCode AND im.itemId=@pItemId and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2)";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Matches the sub item's partNo exactly and sorts by itemId, so several items
				// sharing a part number all come back.
				qry = "ALTER PROC itemDetails_on_CatelogCode(@pCatelogCode VARCHAR(50),@pLocationId smallint,@pDc TINYINT,@pRtp tinyint=1,@pInventory1 char(1),@pInventory2 char(1)=NULL,@pDate smalldatetime) AS if @pInventory2 is null set @pInventory2=@pInventory1;  declare @pUseLastPr char(1); set @pUseLastPr=(select entryValue from registrytable where fentry='useLastPr') SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +   convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW',  CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',case when cs.rate is null then 0 else cs.rate end 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsSub ib JOIN itemsMaster im on ib.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId)) sw  ON ig.igId=sw.igId  join schedules s ON sw.scheduleId=s.scheduleId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in  (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE ib.partNo=@pCatelogCode and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2) order by im.itemId";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns one batch of a product at a location, looked up by batch number. Retail
				// rates come from the batch's sp tiers and wholesale rates from its spw tiers; 5
				// selects MRP or MWP and 6 the master prA. mrpSale is taken from the item's group.
				qry = "ALTER PROC " + dbo + "select_batchId_on_itemId_IgId_batchNo(@pProdId INT,@pLocationId INT,@pBatchNo VARCHAR(20),@pDc smallint=2,@pRtp tinyint=1) AS SELECT batchId,batchNo,substring(CONVERT(varchar,expiryDate,3),4,5) 'expiry', CASE WHEN im.ruRatio=1 then convert(varchar,ibk.stockA) ELSE convert(varchar,ibk.stockA/im.ruRatio) + '/' + convert(varchar,ibk.stockA-(im.ruRatio*(ibk.stockA/im.ruRatio))) END 'stockA', CASE WHEN @pDc=2 THEN convert(varchar,CAST(case when @pRtp=1 then ibk.sp1 when @pRtp=2 then ibk.sp2 when @pRtp=3 then ibk.sp3 when @pRtp=4 then ibk.sp4 when @pRtp=5 then ibk.mrp when @pRtp=6 then im.pra end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pRtp=1 then ibk.sp1 when @pRtp=2 then ibk.sp2 when @pRtp=3 then ibk.sp3 when @pRtp=4 then ibk.sp4 when @pRtp=5 then ibk.mrp when @pRtp=6 then im.pra end AS DECIMAL(12,3))) END 'rate', CASE WHEN @pDc=2 THEN convert(varchar,CAST(case when @pRtp=1 then ibk.spw1 when @pRtp=2 then ibk.spw2 when @pRtp=3 then ibk.spw3 when @pRtp=4 then ibk.spw4 when @pRtp=5 then ibk.mwp when @pRtp=6 then im.pra end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pRtp=1 then ibk.spw1 when @pRtp=2 then ibk.spw2 when @pRtp=3 then ibk.spw3 when @pRtp=4 then ibk.spw4 when @pRtp=5 then ibk.mwp when @pRtp=6 then im.pra end AS DECIMAL(12,3))) END 'wrate', case when @pDc=2 then convert(varchar,CAST(ibk.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ibk.mrp AS DECIMAL(12,3))) end 'mrp',     discountR,discountW, CASE WHEN m.code IS NULL THEN 'NA' ELSE m.code END 'code', CASE WHEN im.ruRatio=1 then convert(varchar,ibk.opstockA) ELSE convert(varchar,ibk.opstockA/im.ruRatio) + '/' + convert(varchar,ibk.opstockA-(im.ruRatio*(ibk.opstockA/im.ruRatio))) END 'opStockA', case when @pDc=2 then convert(varchar,CAST(ibk.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(ibk.mwp AS DECIMAL(12,3))) end 'mwp',ig.mrpSale FROM itemsBatchStock ibk join itemsMaster im on ibk.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId LEFT join makers m on ibk.makerId=m.makerId  WHERE ibk.prodId=@pProdId AND locationId=@pLocationId and batchNo=@pBatchNo";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// @pCount 'N' lists batches, earliest expiry first; any other value returns only
				// how many batches pass the same filters. A batch must expire on or after
				// @pCutOffDate, differ from @pExcludeDf, and have stockA above @pMinStock ×
				// ruRatio. With the default −1000 and ruRatio 12 the bound is −12000.
				qry = "ALTER PROC " + dbo + "select_batchNos_on_itemId_IgId(@pProdId INT,@pLocationId INT,@pCutOffDate smalldatetime,@pDc smallint,@pCount char(1)='N',@pExcludeDf varchar(2)='NA',@pMinStock int=-1000,@pRtp tinyint=1) AS declare @pEntries smallint IF @pCount='N' BEGIN    SELECT 0 'S#', batchId,batchNo,substring(CONVERT(varchar,expiryDate,3),4,5) 'expiry',case WHEN im.ruRatio=1 then convert(varchar,ibk.stockA) ELSE convert(varchar,convert(int,ibk.stockA/im.ruRatio)) + '/' + convert(varchar,ibk.stockA-(im.ruRatio*(convert(int,ibk.stockA/im.ruRatio)))) END 'stockA', CASE WHEN @pDc=2 THEN convert(varchar,CAST(case when @pRtp=1 then ibk.sp1 when @pRtp=2 then ibk.sp2 when @pRtp=3 then ibk.sp3 when @pRtp=4 then ibk.sp4 when @pRtp=5 then ibk.mrp when @pRtp=6 then im.pra end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pRtp=1 then ibk.sp1 when @pRtp=2 then ibk.sp2 when @pRtp=3 then ibk.sp3 when @pRtp=4 then ibk.sp4 when @pRtp=5 then ibk.mrp when @pRtp=6 then im.pra end AS DECIMAL(12,3))) END 'rate', CASE WHEN @pDc=2 THEN convert(varchar,CAST(case when @pRtp=1 then ibk.spw1 when @pRtp=2 then ibk.spw2 when @pRtp=3 then ibk.spw3 when @pRtp=4 then ibk.spw4 when @pRtp=5 then ibk.mwp when @pRtp=6 then im.pra end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pRtp=1 then ibk.spw1 when @pRtp=2 then ibk.spw2 when @pRtp=3 then ibk.spw3 when @pRtp=4 then ibk.spw4 when @pRtp=5 then ibk.mwp when @pRtp=6 then im.pra end AS DECIMAL(12,3))) END 'wrate', case when @pDc=2 then convert(varchar,CAST(ibk.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ibk.mrp AS DECIMAL(12,3))) end 'mrp',discountR,discountW, CASE WHEN m.code IS NULL THEN 'NA' ELSE m.code END 'code', case WHEN im.ruRatio=1 then convert(varchar,ibk.opstockA) ELSE convert(varchar,convert(int,ibk.opstockA/im.ruRatio)) + '/' + convert(varchar,ibk.opstockA-(im.ruRatio*(convert(int,ibk.opstockA/im.ruRatio)))) END 'opStockA', case when @pDc=2 then convert(varchar,CAST(ibk.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(ibk.mwp AS DECIMAL(12,3))) end 'mwp',ig.mrpSale FROM itemsBatchStock ibk join itemsMaster im on ibk.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId LEFT join makers m on ibk.makerId=m.makerId WHERE ibk.prodId=@pProdId AND locationId=@pLocationId and expiryDate>=@pCutOffDate and batchNo<>@pExcludeDf and ibk.stockA>@pMinStock*im.ruRatio  order by expiryDate asc END ELSE  BEGIN  set @pEntries=(SELECT count(*) FROM itemsBatchStock ibk join itemsMaster im on ibk.prodId=im.prodId WHERE ibk.prodId=@pProdId AND locationId=@pLocationId and expiryDate>=@pCutOffDate and batchNo<>@pExcludeDf and ibk.stockA>@pMinStock*im.ruRatio) IF @pEntries is null set @pEntries=0   select @pEntries END";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// im.item is matched with LIKE and no wildcards are added here, so the caller's
				// pattern decides between exact and partial matches. In the 'N' ordering the cess
				// column is the raw rate, null when none applies; in the 'C' or 'M' ordering it is
				// 0 instead.
				qry = "ALTER PROC itemDetails_on_item(@pItem VARCHAR(75),@pLocationId smallint,@pDc TINYINT,@pRtp tinyint=1,@pInventory1 char(1),@pInventory2 char(1)=NULL,@pDate smalldatetime,@pMrp float=0) AS if @pInventory2 is null set @pInventory2=@pInventory1; declare @pUseLastPr char(1);set @pUseLastPr=(select entryValue from registrytable where fentry='useLastPr'); declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); IF @pOrderBy='N' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +   convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW', CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',cs.rate 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId))sw ON ig.igId=sw.igId  join schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId jOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in  (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE im.item like @pItem and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2) order by im.item ELSE IF @pOrderBy='C' or @pOrderBy='M' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +   convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW',  CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',case when cs.rate is null then 0 else cs.rate end 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId))sw ON ig.igId=sw.igId  join schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE im.item like @pItem and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2) ORDER BY igCode,case when @pOrderBy='C' then im.itemId else ib.mrp end";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Same as itemDetails_on_item with an added exact match of the sub item's MRP
				// against @pMrp. Both are float values, so they must be equal to match; a near
				// value is not enough.
				qry = "CREATE PROC " + dbo + "itemDetails_on_item_mrp(@pItem VARCHAR(75),@pLocationId smallint,@pDc TINYINT,@pRtp tinyint=1,@pInventory1 char(1),@pInventory2 char(1)=NULL,@pDate smalldatetime,@pMrp float=0) AS if @pInventory2 is null set @pInventory2=@pInventory1; declare @pUseLastPr char(1);set @pUseLastPr=(select entryValue from registrytable where fentry='useLastPr'); declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); IF @pOrderBy='N' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +   convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW', CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',cs.rate 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId))sw ON ig.igId=sw.igId  join schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId jOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in  (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE im.item like @pItem and ib.mrp=@pMrp and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2) order by im.item ELSE IF @pOrderBy='C' or @pOrderBy='M' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' +   convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) END 'stock',  case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.sp4 WHEN @pRtp=5 THEN ib.mrp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'rate',  case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',  case when ib.discount>0 then ib.discount when ig.discount>0 then ig.discount else cy.discount end 'discountR',su.unit 'sUnit',im.medical,su.upn,case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,2)))   else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.sp4 WHEN @pRtp=5 THEN im.mwp WHEN @pRtp=6 THEN im.pra END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',pu.upn 'pUpn',  case when @pDc=2 then convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,2))) else convert(varchar,CAST(case when @pUseLastPr='1' then im.prA else im.pr end AS DECIMAL(12,3))) end 'pr',  cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust,  case when @pDc=2 then convert(varchar,CAST(im.prLc AS DECIMAL(12,2))) else convert(varchar,CAST(im.prLc AS DECIMAL(12,3))) end 'landingCost',  convert(varchar,CAST(s.salesTax AS DECIMAL(12,2))) 'salesTax',isf.shelflocation,ik.reOrder/im.ruRatio 'Reorder', case when im.discount>0 then im.discount when ig.discount>0 then ig.discount else cy.discount end 'discountW', CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode',case when im.sizeId=0 then'NA' else sz.sise end 'sise', case when ib.discountM>0 then ib.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMr',case when im.discountM>0 then im.discountM when ig.discountM>0 then ig.discountM else cy.discountM end 'discountMw', case when ib.discountM3>0 then ib.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMr3',case when im.discountM3>0 then im.discountM3 when ig.discountM3>0 then ig.discountM3 else cy.discountM3 end 'discountMw3',case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free else ig.free end 'wFree',case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree',cs.rate 'cess',ib.sp2 'sp2',im.sp2 'wp2',im.bagRatio,im.discountRs 'discountWRs',ib.discountRs FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId))sw ON ig.igId=sw.igId  join schedules s ON sw.scheduleId=s.scheduleId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId LEFT JOIN (select IgId,rate from itemCessRate where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from itemCessRate where wef<=@pDate group by igId))cs on im.igId=cs.igId LEFT JOIN itemsShelflocations isf ON ik.shelflocationId=isf.shelflocationId LEFT JOIN units pu ON im.unitId=pu.unitId LEFT JOIN units su ON ib.unitId=su.unitId  LEFT join makers mk on im.makerId=mk.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId WHERE im.item like @pItem and ib.mrp=@pMrp and ik.locationId=@pLocationId and cy.inventory in(@pInventory1,@pInventory2) ORDER BY igCode,case when @pOrderBy='C' then im.itemId else ib.mrp end";
				checkAndRemoveProc("itemDetails_on_item_mrp", dbo);
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// When runStartupForm is set, regTableEntry is recorded in registrytable with
				// value '1' inside the same transaction, so the row commits only together with
				// everything else.
				if (runStartupForm)
				{
					qry = "INSERT INTO registrytable values(@pFEntry,'1')";
					cmdT.CommandText = qry;
					// Passed as a parameter rather than spliced into the SQL text, so any key text
					// is accepted. Null becomes an empty string, because a parameter whose value
					// is null is treated as not supplied and the command would fail.
					cmdT.Parameters.AddWithValue("@pFEntry", regTableEntry ?? "");
					try
					{
						cmdT.ExecuteNonQuery();
					}
					finally
					{
						// Clearing in finally removes the parameter from the shared cmdT even when
						// the insert throws, so the catch block's command and any later use of
						// cmdT carry no leftover @pFEntry.
						cmdT.Parameters.Clear();
					}
				}

                // The commit is the last step, so anything that throws before it leaves none of
                // the transaction's work in place. The early column additions and the two
                // statements sent with the flag query ran before the transaction and are not
                // affected.
                tr.Commit();

			}
			catch (Exception ee)
			{
				// tr is null when the failure happened before BeginTransaction, and then there is
				// nothing to roll back.
				if (tr != null)
					tr.Rollback();
				// 'Q' followed by the exception message replaces the initial 'Y'.
				result = "Q" + ee.Message.ToString();

				// Logs the full exception text with every apostrophe removed, so the text cannot
				// close the SQL string literal early. The insert runs after the rollback and
				// outside any try, so an exception here leaves the method instead of reaching the
				// return below.
				qry = "INSERT INTO configureDatabaseErrMsg values(1,'" +
					ee.ToString().Replace("'", "") + "')";
				cmdT.CommandText = qry; cmdT.ExecuteNonQuery();

				// Returns straight away, so the failure text is what the caller receives.
				return result;
			}

            #endregion

            // Reached only when the try block completed, so result still holds 'Y'.
            return result;
        }

    }
}
