/*
 * Runs one stage of a database upgrade as a series of guarded blocks. Each block asks
 * registryTable whether its marker entry exists, and only when it is absent does it run its schema
 * and data statements through the shared command cmdT and then insert the marker, so a block that
 * has finished is skipped on later runs. The blocks run in order, and the first failure returns at
 * once, so the blocks after it are not attempted. On failure the message is returned with a "Q"
 * prefix and the full exception text is written to configureDatabaseErrMsg. "Y" comes back when
 * every block either succeeded or was already marked.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    //Holds all major methods used to perform interactions with database
    public static partial class DbModule
    {
        #region INSTALLATION-database configuration process
        /// <summary>
        /// Returns "Y" on success, or "Q" followed by the exception message for the first failure.
        /// Callers can tell the two apart by the first character.
        /// </summary>
        private static string configureDatabase11()
        {
            // ret stays "Y" unless a catch overwrites it. The outer catch checks for that value
            // before replacing it.
            string ret = "Y"; string sQuery = "";

            try
            {

                #region right_click_retail_sales_menu_action_to_Form8B
                // The count comes back as a string, so "0" means the marker row is missing. Any
                // other value skips the block, which lets this method run again without repeating
                // work.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='retailSalesFORM8BOk02'") == "0")
                {

                    try
                    {
                        // This block changes no schema. The registry row is the whole change and
                        // works as a flag that other code can read.
                        sQuery = "INSERT INTO registrytable values('retailSalesFORM8BOk02','1')";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ret = "Q" + ex.Message.ToString();
                        // Single quotes are stripped because the text is spliced into a quoted SQL
                        // literal, where a quote would end the string early. For example, "can't"
                        // is stored as "cant".
                        sQuery = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();
                        return ret;
                    }

                }
                #endregion

                #region update_current_stock_procedure
                // No transaction is used here. The procedure and its marker go in as two separate
                // commands, and each one takes effect on its own.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='procUpdateCurrentStockOk'") == "0")
                {

                    try
                    {
                        // Sets the batch stock to the given value rather than adding to it. The
                        // marker goes in by itself: in the same batch it was part of the body.
                        sQuery = "create proc update_current_stock_itemsbatchstock(@pBatchId int,@pStock float) as update itemsbatchstock set stocka=@pStock where batchId=@pBatchId";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();
                        cmdT.CommandText = "INSERT INTO registrytable values('procUpdateCurrentStockOk','1')";
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ret = "Q" + ex.Message.ToString();
                        sQuery = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();
                        return ret;
                    }

                }
                #endregion


                #region Pharma_10_Ok : Missing rate in NEW Prescription PROD REGISTRATION
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='Pharma_10_Ok'") == "0")
                {
                    // Setting cmdT.Transaction is required because SqlClient rejects commands on a
                    // connection that has a pending local transaction unless the command is
                    // enlisted in it.
                    SqlTransaction trans = con.BeginTransaction(); cmdT.Transaction = trans;

                    try
                    {
                        #region stored procedure

                        // Returns the salesTax of the newest schedule for the item group whose wef
                        // is on or before the transaction date. With one schedule effective before
                        // the date and one after it, the later one is filtered out and the earlier
                        // one's rate is returned. When no row qualifies, the procedure returns 0
                        // instead of NULL.
                        sQuery = "create proc get_taxRate_on_itemGroup_tranDate(@pitemGroup varchar(75),@pTranDate smalldatetime) AS DECLARE @pRetValue float SET @pRetValue =(select top 1 salesTax from itemsGroup ib join schedulesWef sw ON ib.igId=sw.igId  join schedules s on sw.scheduleId=s.scheduleId where ib.itemGroup=@pitemGroup and sw.wef<=@pTranDate order by wef desc) IF @pRetValue is null SET @pRetValue=0 select @pRetValue";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();

                        #endregion

                        // Two statements in one batch, both inside the transaction. customerFull
                        // is set to '1' and the marker is written together with it.
                        sQuery = "update registrytable set entryvalue='1' where fentry='customerFull';INSERT INTO registryTable VALUES ('Pharma_10_Ok','1')";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();

                        // The commit makes the procedure, the customerFull change and the marker
                        // permanent as one unit.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rolling back also undoes the CREATE PROC, so with the marker absent the
                        // next run retries the whole block from the start.
                        trans.Rollback();
                        ret = "Q" + ex.Message.ToString();
                        sQuery = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = sQuery;
                        cmdT.ExecuteNonQuery();
                        return ret;
                    }

                }
                #endregion

                #region Pharma_11_Ok : settings,chemical content,care of,myregistration,district,updated error
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='Pharma_11_Ok'") == "0")
                {
                    // Everything in this block shares one transaction. Either all of these
                    // settings, tables and procedures land together with the Pharma_11_Ok marker,
                    // or none of them do.
                    SqlTransaction trans = con.BeginTransaction(); cmdT.Transaction = trans;

                    try
                    {
                        #region stored procedure

                        // formname packs several values into one string separated by semicolons.
                        // Both menu tables are changed for the same displayorder 30567, so the two
                        // tables stay in step.
                        sQuery = "update menubar set formname='Inventory Settings;ImUserSettings2;6;menu',permissionId=6 where displayorder=30567;" +
                                 "update menubarParent set formname='Inventory Settings;ImUserSettings2;6;menu',permissionId=6 where displayorder=30567;" +
                                 "INSERT INTO registrytable values('showDeptInEmployee','0')";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();


                        // add_careOfs returns the id of an existing careOf with that name.
                        // Otherwise it takes the location's careOfCode plus one as the new code,
                        // inserts the row and writes the code back to locations. For example, a
                        // stored 41 gives the new row code 42 and leaves 42 in locations. It
                        // returns @@IDENTITY only when exactly one locations row was updated, and
                        // -1 otherwise.
                        sQuery = "alter PROC add_careOfs(@pCareOf varchar(50),@pLocationId smallint=1) AS DECLARE @pCareOfId int, " +
                                  " @pCareOfCode smallint begin set @pCareOfId=(select careOfId from careOfs where careOf=@pCareOf) "+
                                  " end IF @pCareOfId is null set @pCareOfId=0; " +
                                 " IF @pCareOfId = 0 BEGIN " +
	                                " begin set @pCareOfCode=(select entryvalue from locations where fentry='careOfCode' and locationId=@pLocationId)+1 end " +
	                                " INSERT INTO careOfs(careOf,careOfCode) values(@pCareOf,@pCareOfCode)   " +
	                                " UPDATE locations set entryvalue=@pCareOfCode where fentry='careOfCode'  and locationId=@pLocationId " +
	                                " IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 END ELSE select @pCareOfId";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();


                        // igid is the primary key, so each item group can hold at most one
                        // chemical and content entry.
                        sQuery = "create table ChemicalNames(igid smallint primary key ,chemical varchar(75),fcontent varchar(200),remarks varchar(200))";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // Works as an upsert keyed on igId: it inserts when no row has that igId
                        // and updates the existing row otherwise.
                        sQuery = "create proc add_edit_chemical_names(@pIgid smallint,@pChemical varchar(75),@pContent varchar(200),@premarks varchar(200))" +
                                 "AS" +
                                 " declare @pEntries int;" +
                                 " set @pEntries=(select count(igId)from chemicalnames where igId=@pIgId)" +
                                 " if @pIgId is null set @pIgId=0" +
                                 "  if @pEntries=0 " +
                                 "insert into ChemicalNames (igid,chemical,fcontent,remarks)" +
                                 "  values(@pIgid ,@pChemical,@pContent,@premarks ) else " +
                                 "   update ChemicalNames set chemical=@pChemical,fcontent=@pContent,remarks=@pRemarks  where igId=@pIgId";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        sQuery = "create proc delete__chemical_names(@pIgid smallint) as delete from ChemicalNames where igId=@pIgid";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // When @pChemical is 'Y', the search term is matched as a substring of the
                        // chemical column; any other value matches it against fcontent. @pDc=2
                        // rounds prices to two decimals, and any other value rounds to three.
                        // @pRtp picks the rate column: 1 to 3 select sp1 to sp3, and 4 selects
                        // mrp, or mwp for wrate. Stock is shown as a quotient and the part left
                        // over, joined by a colon; with integer columns, 25 units at ruRatio 10
                        // show as "2:5". The inner join on chemicalNames drops every item whose
                        // group has no chemical row.
                        sQuery = "CREATE PROC get_Items_list_on_Chemical_Or_Content(@pChemicalOrContent VARCHAR(50),@pChemical char(1)='Y',@pDc TINYINT,@pRtp tinyint=1, @pLocationId smallint,@pInventory1 char(1)='Y',@pInventory2 char(1)=NULL) AS if @pInventory2 is null set @pInventory2=@pInventory1; " +
                                 " if @pChemical='Y' SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode, im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +  convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stock', case when @pDc=2 then " +
                                 " convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.mrp END AS DECIMAL(12,2)))  else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.mrp END AS DECIMAL(12,3))) end 'rate', " +
                                 " case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', ib.discount,su.unit 'sUnit',im.medical,su.upn, case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.mwp END AS DECIMAL(12,2)))  else  convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.mwp END AS DECIMAL(12,3))) end 'wrate', case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end  'mwp', pu.upn 'pUpn', case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr', cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId, " +
                                 " CASE WHEN ib.partNo='NA' THEN '' ELSE ib.partNo END 'partNo',ig.bhMust,cn.chemical,cn.fcontent FROM itemsMaster im\t" +
                                 " JOIN itemsGroup ig ON im.igId=ig.igId JOIN itemsSub ib ON im.prodId=ib.prodId " +
                                 " join chemicalNames cn on ig.igId=cn.igId JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId JOIN units pu ON im.unitId=pu.unitId JOIN units su ON ib.unitId=su.unitId left join makers mk on im.makerId=mk.makerId " +
                                 " WHERE cn.chemical like '%'+@pChemicalOrContent+'%' and ik.locationId=@pLocationId ORDER BY ig.itemGroup,im.itemId" +
                                 " else SELECT ig.igId,im.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode,  im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode,CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +  convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stock', case when @pDc=2 then " +
                                 " convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.mrp END AS DECIMAL(12,2)))  else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.mrp END AS DECIMAL(12,3))) end 'rate', " +
                                 " case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', ib.discount,su.unit 'sUnit',im.medical,su.upn, case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.mwp END AS DECIMAL(12,2)))  else  convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.mwp END AS DECIMAL(12,3))) end 'wrate',  case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp',  pu.upn 'pUpn', case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr', cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId, " +
	                             " CASE WHEN ib.partNo='NA' THEN '' ELSE ib.partNo END 'partNo',ig.bhMust,cn.chemical,cn.fcontent" +
                                 " FROM itemsMaster im\t" +
	                             " JOIN itemsGroup ig ON im.igId=ig.igId JOIN itemsSub ib ON im.prodId=ib.prodId " +
                                 " join chemicalNames cn on ig.igId=cn.igId " +
	                             " JOIN commodities cy ON ig.cyId=cy.cyId JOIN itemsStock ik ON im.prodId=ik.prodId JOIN units pu ON im.unitId=pu.unitId JOIN units su ON ib.unitId=su.unitId  left join makers mk on im.makerId=mk.makerId " +
                                 "WHERE cn.fcontent like '%'+@pChemicalOrContent+'%' and ik.locationId=@pLocationId  ORDER BY ig.itemGroup,im.itemId";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // These statements adjust the master-table metadata and add a dfDistrictId
                        // registry entry with the value 1.
                        sQuery = "update masters2Frn set foreignKeyMainField='fstate' where tablename='cities'; "+
                                  "update masters2Frn set foreignTable='NA' where tablename='degreeSpecifics'; update masters2Local set editMin=23,deleteMin=23,foreignTable='employees' where tablename='designations'; delete from  masters2Frn where tablename='worksites'; " +
                                  "insert into registrytable values('dfDistrictId',1)";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();



                        // This registers districts as a master table whose foreign key points to
                        // states. The batch sets stateId on districts twice, and the later
                        // statement leaves every district with stateId 1. The deletions row lists
                        // ids, tables and messages as three semicolon lists of eight entries each,
                        // in matching order.
                        sQuery = "update masters2Frn set foreignTable='patients;customers' where tablename='states'; update masters2Frn set foreignTable='patients;customers' where tablename='places';" +
                                 "insert into masters2Frn(discription,tableName,keyField,mainField1,fieldSize1,foreignTable, editMin,deleteMin,notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2)" +
                                 " values('DISTRICT NAMES','districts','districtId','district',50,'customers',1,2, 'Name of District within the State[Kollam in Kerala,Dubai in Dubai]','Name of District within the State', 'stateId','fstate','states','Name of State');update districts set stateId=9; " +
                                 "update masters set foreignTable='NA' where tablename='surgeryNotes';update masters set editMin='1',deleteMin='4' where tableName='religions'; update districts set stateId=1;" +
                                 "insert into deletions(tableName,ids,foreignTable,msgs)" +
                                 " values('customers','accId;accId;accId;accId;accId;debitaccId;creditaccId;accId'," +
                                 "'salesMaster;salesReturnMaster;purchaseMaster;purReturnMaster;pOrderMaster;journal;journal;nonCashSources'," +
                                 "'Sale;Sales Return;Purchase;Purchase Return;Purchase Order;Payment;Payment;Payment-Check etc')"; 

                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();


                        // Removes the account, the customer row and both category links for one
                        // accId. All four are deleted by the same key.
                        sQuery = "ALTER PROC delete_customer(@pAccId INT) AS DELETE FROM accounts WHERE accId=@pAccId DELETE FROM customers WHERE accId=@pAccId DELETE FROM accountvscategory WHERE accId=@pAccId DELETE FROM customervscategory WHERE accId=@pAccId";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // The state name is resolved to an id through a scalar subquery. No match
                        // returns no rows, and more than one matching state makes the subquery
                        // raise an error.
                        sQuery = "CREATE PROC select_places_all_on_state(@pState varchar(50)) AS SELECT * FROM places where stateId=(select stateId from states where fstate=@pState) ORDER BY place";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // Same pattern as the procedure above, with the country name resolved to
                        // countryId.
                        sQuery = "create PROC select_states_all_on_country(@pCountry varchar(50))as SELECT * FROM states  where countryId=(select countryId from countries where country=@pCountry) ORDER BY fstate";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        sQuery = "CREATE PROC select_districts_all_on_state(@pState varchar(50)) AS SELECT * FROM districts where stateId=(select stateId from states where fstate=@pState) ORDER BY district";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        sQuery = "create PROC select_cities_all_on_state(@pState varchar(50)) AS SELECT * FROM cities  where stateId=(select stateId from states where fstate=@pState) ORDER BY city";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // This procedure gets or creates a district. It inserts the district only
                        // when no row has that name, then returns its id in either case. @pStateId
                        // is used only on insert, so an existing district keeps its own state.
                        sQuery = "CREATE proc district_Id_new_Existing(@pDistrict VARCHAR(50),@pStateId smallint)"+
                        "AS IF " +
                        "(select count(*) FROM districts where district=@pDistrict)=0 " +
                        "BEGIN     INSERT INTO DISTRICTS(DISTRICT,StateId)" +
                        "VALUES(@pDistrict,@pStateId)" +
                        "  END" +
                        "     SELECT districtId FROM districts where district=@pDistrict";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // The same get-or-create logic as for districts, applied to places. It is
                        // an ALTER, so the procedure must already exist or the transaction rolls
                        // back.
                        sQuery = "ALTER proc place_Id_new_Existing(@pPlace VARCHAR(50),@pStateId smallint)" +
                        "AS IF" +
                        " (select count(*) FROM places where place=@pPlace)=0" +
                        "  BEGIN" +
                        "    INSERT INTO PLACES(PLACE,StateId)" +
                        "VALUES(@pPlace,@pStateId) END " +
                        " SELECT placeId FROM places where place=@pPlace";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // Removes placeholder rows so they do not show up as real places or
                        // districts.
                        sQuery = "delete from places where place='-Select One-';delete from districts where district='-Select One-'";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // The new column gets its own batch because SQL Server compiles a whole
                        // batch before running it. A statement that refers to subserviceName in
                        // the same batch as the ALTER would fail to compile.
                        sQuery = "alter table services ADD subserviceName varchar(50)";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // Fills the new column with 'NA' and replaces NULL amounts with 0, so
                        // existing rows have values for the procedures below.
                        sQuery = "update services set subserviceName='NA';update services set amount=0 where amount is null";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // A @pServiceId of 0 means insert, and the new id comes back through
                        // @@IDENTITY, or -1 if no row went in. Any other id updates that service
                        // and echoes the id back. The group is looked up by name, so an unknown
                        // group name stores NULL in groupId.
                        sQuery = "ALTER PROC add_edit_serviceNames (@pServiceId smallint, @pServiceName VARCHAR(50),@pSubServiceName VARCHAR(50),@pServiceGroup varchar(50), @pBhId smallint,@pAmount float)AS " +
                                 "declare @pGroupId int set @pGroupId=(select groupId from serviceGroups where @pServiceGroup=serviceGroup) " +
                                 "if @pServiceId=0 begin  INSERT INTO services(serviceName,SubServiceName,groupId,bhId,amount)  " +
                                 "VALUES(@pServiceName,@pSubServiceName,@pGroupId,@pBhId,@pAmount)  " +
                                 "IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end else begin  update services set " +
                                 " serviceName=@pServiceName,SubServiceName=@pSubServiceName, groupId=@pGroupId,bhId=@pBhId,amount=@pAmount where serviceId=@pServiceId select @pServiceId " +
                                 "end";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();


                        // The constant 0 'S#' column gives callers a serial-number slot. Only
                        // services with an id of 20 or more are listed.
                        sQuery = "ALTER proc select_service_on_serviceGroup(@pServiceGroup varchar(50)) as select 0 'S#',serviceId,serviceName,entryValue,billHeader,s.groupId,sg.serviceGroup,amount'Amount',subserviceName FROM services s left join " +
                                 " serviceGroups sg on sg.groupId=s.groupId left join serviceBillHeader sb on s.bhId=sb.bhId " +
                                 "   WHERE serviceid>=20 and sg.serviceGroup=@pServiceGroup ORDER BY serviceName";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // Lists the sub-services attached to one service record by joining
                        // serviceSub to SUBservice on ssId.
                        sQuery = "ALTER proc get_serviceSub_on_srId(@pSrId int)AS " +
                                 " select 0 'S#', sb.ssId,ssName,advise,result,amount,cAmountRate from serviceSub sb " +
                                 " inner join SUBservice ss on sb.ssId=ss.ssId WHERE sb.srId=@pSrId";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();

                        // The marker is written last inside the transaction, so a failure in any
                        // earlier statement leaves it absent after the rollback.
                        sQuery = "INSERT INTO registryTable VALUES ('Pharma_11_Ok','1')";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();
                        #endregion
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        ret = "Q" + ex.Message.ToString();
                        sQuery = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = sQuery; cmdT.ExecuteNonQuery();
                        return ret;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The outer catch handles failures outside the inner handlers, such as the
                // registry lookup, BeginTransaction or the error-log insert itself. If an inner
                // handler already set a "Q" message, that first message is kept.
                if (ret == "Y")
                    ret = "Q" + ex.Message.ToString();
            }
            // This point is reached with "Y" when every block was skipped or committed, or with
            // the outer catch's message.
            return ret;
        }
        #endregion
    }
    
}
