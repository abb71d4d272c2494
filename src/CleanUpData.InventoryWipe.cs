/*
 * Wipes and reseeds chosen areas of the application's SQL Server database from a cleanup form.
 * btnOk_Click runs three stages in a fixed order, each in its own transaction on DbModule.con, and
 * sends every batch through the shared command cmdT. Checkboxes decide which groups of statements
 * run in each stage. A stage that fails rolls back only itself and shows the error, and the stages
 * after it still run. Checkbox handlers carry one selection over to the boxes that depend on it,
 * and the close buttons shut the form, one of them also freeing its slot in CModule.displayorder.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Welsaren
{
    public partial class CleanUpData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the three stages in order and reports each one in a message box. A stage whose
        /// boxes are all unchecked still opens and commits an empty transaction and still shows its
        /// OK message.
        /// </summary>
        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            String strTmp = "";
            String strFinYear;
            int finYear = CModule.beginFinYear.Year;
            // Builds a four-character financial-year code from the last two digits of the begin
            // year and of the year after it: for a begin year of 2030 this gives "30" + "31" =
            // "3031". The code is pasted unquoted into later INSERT ... SELECT statements, so SQL
            // reads it as the number 3031. Substring(2, 2) needs a year of at least four digits,
            // or it throws before any transaction starts.
            strFinYear = finYear.ToString().Substring(2, 2) + CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2);

            try
            {
                // Takes the progress bar as the fourth item of the status strip on the open form
                // called "MainForm". Any failure in this lookup is swallowed, and mainPgbar keeps
                // whatever it held before.
                System.Windows.Forms.Form frm = Application.OpenForms["MainForm"];
                System.Windows.Forms.StatusStrip statusStrip = (System.Windows.Forms.StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (System.Windows.Forms.ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception)
            {
            }
            // The bar is shown at 25 of 200 while the stages run and is hidden again at the end of
            // the method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // BeginTransaction needs DbModule.con to be open already. cmdT must be given the
            // transaction because SqlClient will not run a command on a connection with a pending
            // local transaction unless the command's Transaction is set to it.
            var trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {
                // Each string runs as one multi-statement batch. If any statement in it fails,
                // control jumps to the catch and the whole of stage 1 is rolled back, including
                // batches that had already run.
                if (chkInventoryMaster.Checked == true)
                {
                    strTmp = "delete from commodities;delete from itemsGroup;delete from itemcessrate;delete from itemsMaster;delete from itemsSub;delete from schedulesWef;delete from smsMaster;delete from itemsRemarks;delete from itemsshelflocations;delete from itemsStock;delete from itemsopStock;delete from itemsbatchStock;delete from itemsBatchOpStock;delete from brandNames;delete from treatmentsCatDoc;delete from itemsXtraNames;delete from contents;delete from makers;delete from colors;delete from generics;delete from units;delete from itemsVsSupplier;delete from bundlemaster;delete from bundleSub;delete from smsSub;delete from buildingMaster";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // Tables with a cutoff such as typeId>6 keep their rows numbered 1 to 6 and
                    // lose only the rows added after them.
                    strTmp = "delete from buildingSvcSub;delete from buildingTypes where typeId>6;delete from serviceTypes where svctypeId>6;delete from projectTypes where projtypeId>6;delete from carriers;delete from worktypes where typeId>6;delete from villages;delete from lsgbodies;delete from teamMaster;delete from paymentRequestMaster;delete from paymentRequestSub;delete from PrCheckingSub;delete from journalSub;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // On a table that has held rows, reseeding to 0 makes the next inserted row
                    // take identity 1. The four type tables are reseeded to 6, so new rows
                    // continue at 7, right after the rows that were kept. The inserts below rely
                    // on these fixed ids.
                    strTmp = "dbcc checkident('commodities', reseed, 0);dbcc checkident('itemsGroup', reseed, 0);dbcc checkident('brandNames', reseed, 0);dbcc checkident('itemsbatchStock', reseed, 0);dbcc checkident('contents', reseed, 0);dbcc checkident('makers', reseed, 0);dbcc checkident('colors', reseed, 0);dbcc checkident('generics', reseed, 0);dbcc checkident('units', reseed, 0);dbcc checkident ('bundlemaster', reseed, 0);dbcc checkident('smsMaster', reseed, 0);dbcc checkident('carriers', reseed,0);dbcc checkident('buildingTypes', reseed, 6);dbcc checkident ('serviceTypes', reseed, 6);dbcc checkident('worktypes', reseed, 6);dbcc checkident ('projectTypes', reseed, 6);dbcc checkident('villages', reseed, 0);dbcc checkident ('lsgbodies', reseed, 0);dbcc checkident('teamMaster', reseed, 0);dbcc checkident ('paymentRequestMaster', reseed, 6);";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // Rebuilds the defaults in the order written, so after the reseed GENERAL
                    // becomes commodity 1 and the twelve units take ids 1 to 12. For example,
                    // STRIP is the sixth unit and gets id 6.
                    strTmp = "insert into commodities(commodity,code,profit,ccmust,inventory,discount,discountM) values('GENERAL','GN',0,'N','Y',0,0);Insert into colors(colour) values('GREEN'); Insert into colors(colour) values('YELLOW');Insert into colors(colour) values('ORANGE');Insert into colors(colour) values('RED');INSERT INTO generics(generic) VALUES('GENERIC 1');INSERT INTO units(unit,upn) VALUES('PIECE','pc');INSERT INTO units(unit,upn) VALUES('DOZEN','dz');INSERT INTO units(unit,upn) VALUES('KG','kg');INSERT INTO units(unit,upn) VALUES('GM','gm');INSERT INTO units(unit,upn) VALUES('ML','ml');INSERT INTO units(unit,upn) VALUES('STRIP','sp');INSERT INTO units(unit,upn) VALUES('BOX','bx');INSERT INTO units(unit,upn) VALUES('MG','mg');INSERT INTO units(unit,upn) VALUES('NO','no');INSERT INTO units(unit,upn) VALUES('LITRE','lr');INSERT INTO units(unit,upn) VALUES('PACKET','pk');INSERT INTO units(unit,upn) VALUES('METER','mr')";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();
                    // Pharmacy or full-hospital setups also get four dosage-form commodities,
                    // which take ids 2 to 5 after GENERAL.
                    if ((chkPharmacy.Checked || chkHospitalFull.Checked) == true)
                    {
                        strTmp = "insert into commodities(commodity,code,profit,ccmust,inventory) values('TABLETS','TAB',0,'N','Y');insert into commodities(commodity,code,profit,ccmust,inventory) values('INJECTIONS','INJ',0,'N','Y');insert into commodities(commodity,code,profit,ccmust,inventory) values('CAPSULES','CAP',0,'N','Y');insert into commodities(commodity,code,profit,ccmust,inventory) values('SYRUP','SYP',0,'N','Y')";
                        cmdT.CommandText = strTmp;
                        cmdT.ExecuteNonQuery();
                    }
                }

                // Clears items, their stock and extra lookups, but keeps commodities, itemsGroup
                // and units. Instead of deleting the groups, it resets each group's lastItemId to
                // 0, which is why its reseed list leaves those three tables out.
                if ((chkProduct.Checked) == true)
                {
                    strTmp = "delete from itemsMaster;delete from itemsSub;update itemsgroup set lastItemId=0;delete from smsMaster;delete from itemsRemarks;delete from itemsshelflocations;delete from itemsStock;delete from itemsopStock;delete from itemsbatchStock;delete from brandNames;delete from treatmentsCatDoc;delete from itemsXtraNames;delete from contents;delete from makers;delete from colors;delete from generics;delete from itemsVsSupplier;delete from bundlemaster;delete from bundleSub;delete from smsSub;delete from buildingMaster";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // This is the same second batch as in the inventory master wipe, so both
                    // options clear the building, village, team and payment-request tables.
                    strTmp = "delete from buildingSvcSub;delete from buildingTypes where typeId>6;delete from serviceTypes where svctypeId>6;delete from projectTypes where projtypeId>6;delete from carriers;delete from worktypes where typeId>6;delete from villages;delete from lsgbodies;delete from teamMaster;delete from paymentRequestMaster;delete from paymentRequestSub;delete from PrCheckingSub;delete from journalSub;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    strTmp = "dbcc checkident('brandNames', reseed, 0);dbcc checkident('itemsbatchStock', reseed, 0);dbcc checkident('contents', reseed, 0);dbcc checkident('makers', reseed, 0);dbcc checkident('colors', reseed, 0);dbcc checkident('generics', reseed, 0);dbcc checkident ('bundlemaster', reseed, 0);dbcc checkident('smsMaster', reseed, 0);dbcc checkident('carriers', reseed,0);dbcc checkident('buildingTypes', reseed, 6);dbcc checkident ('serviceTypes', reseed, 6);dbcc checkident('worktypes', reseed, 6);dbcc checkident ('projectTypes', reseed, 6);dbcc checkident('villages', reseed, 0);dbcc checkident ('lsgbodies', reseed, 0);dbcc checkident('teamMaster', reseed, 0);dbcc checkident ('paymentRequestMaster', reseed, 6);";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();
                }

                // Loads a small sample catalogue. Its hard-coded ids (cyId 2, igId 2 to 12) only
                // line up if commodities and itemsGroup were emptied and reseeded earlier in this
                // stage, which the inventory master option does.
                if (chkRefillInventoryData.Checked == true)
                {
                    // When the four dosage-form commodities were not inserted above, they are
                    // added here. dfCommodityId is then set to 2, the id TABLETS gets when it
                    // follows GENERAL as commodity 1.
                    if (!(chkPharmacy.Checked || chkHospitalFull.Checked))
                    {
                        strTmp = "insert into commodities(commodity,code,profit,ccmust,inventory) values('TABLETS','TAB',0,'N','Y');insert into commodities(commodity,code,profit,ccmust,inventory) values('INJECTIONS','INJ',0,'N','Y');insert into commodities(commodity,code,profit,ccmust,inventory) values('CAPSULES','CAP',0,'N','Y');insert into commodities(commodity,code,profit,ccmust,inventory) values('SYRUP','SYP',0,'N','Y')";
                        cmdT.CommandText = strTmp;
                        cmdT.ExecuteNonQuery();
                        strTmp = "update registrytable set entryvalue='2' where fentry='dfCommodityId'";
                        cmdT.CommandText = strTmp;
                        cmdT.ExecuteNonQuery();
                    }

                    // Twelve groups, all under commodity 2. Inserted in this order they take
                    // itemsGroup ids 1 to 12, and the item inserts below refer to them through
                    // igId.
                    strTmp = "insert into itemsGroup(itemGroup,igCode,cyId) values('AVIL','AV',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('CIPLOX','CPX',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('AUGMENTIN','AUG',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('ALERID','ALD',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('DROXYL','DRX',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('RANTAC','RNT',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('OMEZ D','OZ',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('DICLORAN ','DCR',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('DOLO','DL',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('STUGERON','STG',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('PARACETAMOL','PR',2);" +
                        "insert into itemsGroup(itemGroup,igCode,cyId) values('DAPSONE','DP',2)";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // itemId is numbered within a group, not across the table, so (1, igId 2) and
                    // (1, igId 4) are separate items. igId 2 is the second group inserted above,
                    // and groups 1 and 3 get no items.
                    strTmp = "insert into itemsMaster(itemId,item,igId)values(1,'CIPLOX 500',2);" +
                        "insert into itemsMaster(itemId,item,igId)values(2,'CIPLX 600',2);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'ALERID 10MG',4);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'DROXYL 500',5);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'RANTAC 150',6);" +
                        "insert into itemsMaster(itemId,item,igId)values(2,'RANTAC 140',6);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'OMEZ D',7);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'DICLORAN 50',8);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'DOLO 650',9);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'STUGERON 25',10);" +
                        "insert into itemsMaster(itemId,item,igId)values(3,'STUGERON 25',10);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'PRACETAMOL500',11);" +
                        "insert into itemsMaster(itemId,item,igId)values(5,'PARACETAMOL650',11);" +
                        "insert into itemsMaster(itemId,item,igId)values(1,'DAPSONE 100',12);" +
                        "insert into itemsMaster(itemId,item,igId)values(2,'DAPSONE 200',12)";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // Gives every item a sub row, plus stock rows at locations 1 and 2: for each
                    // location a stock row, an opening-stock row for strFinYear set to 0, and a
                    // batch row with batch 'NA'. Location 1 batch rows get zero prices and an
                    // expiry 15 × 365 days ahead, which the update further down overwrites. The
                    // last statement copies every batch row of both locations into
                    // itemsbatchOpstock. It has no column list, so it depends on that table's
                    // column order.
                    strTmp = "insert into itemsSub(itemId,igId) select itemId,igId from itemsMaster;" +
                        "insert into itemsstock(itemId,igId,locationId) select itemId,igId,1 from itemsMaster;" +
                        "insert into itemsopstock(finyear,itemId,igId,locationId,opstocka) select " + strFinYear + ",itemId,igId,1,0 from itemsMaster;" +
                        "INSERT INTO itemsBatchStock(itemId,igId,locationId,stockA,batchNo,expiryDate,mrp,sp1,discountR,makerId,discountW) select itemId,igId,1 'locationId',0 AS opStockA,'NA' AS batchNo,getDate()+(15*365) AS expiryDate,0 as mrp,0 as sp1,0 as discountR,0 as makerId,0 as discountW  FROM itemsMaster;" +
                        "insert into itemsstock(itemId,igId,locationId) select itemId,igId,2 'locationId' from itemsMaster;" +
                        "insert into itemsopstock(finyear,itemId,igId,locationId,opstocka) select " + strFinYear + ",itemId,igId,2,0 from itemsMaster;" +
                        "insert into itemsBatchstock(itemId,igId,locationId,batchNo) select itemId,igId,2,'NA' AS batchNo from itemsMaster;" +
                        "insert into itemsbatchOpstock select " + strFinYear + ",batchId,opstocka from itemsbatchstock;";
                        

                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // Each item gets two treatmentsCatDoc rows, one with 6 and one with 8 in the
                    // third column, both with 'C' in the fourth. The insert is positional, so it
                    // follows that table's column order.
                    strTmp = "insert into treatmentsCatDoc select igId,itemId,6,'C' from itemsMaster;" +
                        "insert into treatmentsCatDoc select igId,itemId,8,'C' from itemsMaster;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // Every group, including those with no items, gets schedule 1 with one fixed
                    // start value.
                    strTmp = "INSERT INTO schedulesWef(IgId,scheduleId,wef) select igId,1 'scheduleId','2012-04-01' as wef from itemsGroup;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // A final pass sets defaults on every row of the refilled tables. Each item
                    // gets unitId 6 and ratio 1, stock and damage counts are zeroed, and all batch
                    // rows get one fixed expiry that replaces the one computed earlier.
                    strTmp = "update commodities set profit=0,ccMust='N',inventory='Y';" +
                        "update itemsGroup set lastItemId=0,discount=0,stockN=0,stockK=0,coCommissionRate=0,medical=1,taxOnMrp=0,bhMust='Y';" +
                        "update itemsMaster set unitId=6,ruRatio=1,pr=0,mwp=0,sp1=0,discount=0,sp2=0,sp3=0,sizeId=0,colorId=0,typeId=10,makerId=0,schemeMinimum=0,free=0,prA=0,account=1,coCommissionRate=0,schDrug=0,exFromRol=0,exempted=0,medical=1,stockOk=0,brandId=0,contentId=0,warrantyId=0,eleCodeId=0;" +
                        "update itemsSub SET unitId=6,mrp=0,sp1=0,discount=0,sp2=0,sp3=0,schemeMinimum=0,free=0;" +
                        "update itemsStock set opStockA=0,opStock=0,stockA=0,stock=0,damageA=0,damage=0,reorder=0,shelfLocationId=0;" +
                        "update itemsBatchstock set opStockA=0,opStock=0,stockA=0,stock=0,damageA=0,damage=0,expiryDate='2031-12-31',mrp=0,sp1=0,discountR=0,MakerId=0,discountW=0,remoteBatchId=0,origin='O',srcId=0;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                }
                // Commits only if every statement of the chosen options succeeded. Otherwise the
                // catch rolls back all of stage 1 and shows only the error text, and stage 2 still
                // runs afterwards.
                trans.Commit();
                MessageBox.Show("OK [Stage 1]..");
            }
            catch (System.Exception ex)
            {
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }

            // Opens a new transaction for stage 2. cmdT must be pointed at it again because the
            // previous transaction is finished.
            trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {
                // Removes sales, purchase, transfer, receipt, issue, return, order, consumption,
                // production, journal and prescription rows, then zeroes item stock. itemsOpStock
                // is emptied and rebuilt with one row per item: strFinYear, prodId, location 1 and
                // 0. This insert is also positional.
                if (chkInventoryData.Checked == true)
                {
                    strTmp = "delete from salesMaster;" +
                            "delete from salesSub;" +
                            "delete from saleRemarks;" +
                            "delete from purchaseMaster;" +
                            "delete from purchaseSub;" +
                            "delete from purchaseMaster2;" +
                            "delete from purchaseSub3;" +
                            "delete from purchaseSub3;" +
                            "delete from pordersub2;" +
                            "delete from transfermaster;" +
                            "delete from transferSub;" +
                            "delete from receiptMaster;" +
                            "delete from receiptSub;" +
                            "delete from materialIssueMaster;" +
                            "delete from materialIssueSub;" +
                            "delete from salesReturnMaster;" +
                            "delete from materialReturnMaster;" +
                            "delete from materialReturnSub;" +
                            "delete from salesReturnSub;" +
                            "delete from pOrderSub2;" +
                            "delete from purReturnMaster;" +
                            "delete from purReturnSub;" +
                            "delete from pOrderMaster;" +
                            "delete from pOrderSub;" +
                            "delete from careOfs;" +
                            "delete from consumptionMaster;" +
                            "delete from consumptionSub;" +
                            "delete from finishedProductsMaster;" +
                            "delete from finishedProductsSub;" +
                            "delete from journal;" +
                            "delete from journal2;" +
                            "delete from journal3;" +
                            "delete from sources;" +
                            "delete from cashNames;" +
                            "delete from prescriptionMaster;" +
                            "delete from prescriptionSub;" +
                            "update itemsStock set opstock=0,opstocka=0,stock=0,stocka=0;" +
                            "update itemsOpStock set opstocka=0;" +
                            "delete from itemsOpStock;" +
                            "insert into itemsOpStock select " + strFinYear + ",prodId,1,0 from itemsMaster;";

                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // For emptied tables that have held rows, reseeding to 0 restarts document
                    // numbers at 1. sources is reseeded to 100, so its next row gets 101.
                    strTmp = "dbcc checkident('transferMaster', reseed, 0);dbcc checkident('receiptMaster', reseed, 0);dbcc checkident('materialIssueMaster', reseed, 0);dbcc checkident('pOrderMaster', reseed, 0);dbcc checkident('WoPurchaseRequestMaster', reseed, 0);dbcc checkident('careOfs', reseed, 0);dbcc checkident('journal', reseed, 0);dbcc checkident('sources', reseed, 100);dbcc checkident('consumptionMaster', reseed, 0);dbcc checkident('finishedProductsMaster', reseed, 0);dbcc checkident('materialReturnMaster', reseed, 0);dbcc checkident('prescriptionMaster', reseed, 0);";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();


                    // Clears the work-order purchase and material request tables together with
                    // their checking, approval and passing sub tables. The two master tables are
                    // reseeded right after, so new requests start again from 1.
                    strTmp = "delete from WoPurchaseRequestMaster;delete from WoPurchaseRequestSub;" +
                        "delete from WoPurchaseRequestCheckingSub;delete from WoPurchaseRequestOverCheckingSub;" +
                        "delete from WoPurchaseRequestApprovalSub;delete from WoPurchaseRequestPassingSub;" +
                        "delete from WoMaterialRequestMaster;delete from WoMaterialRequestSub;" +
                        "delete from WoMaterialRequestCheckingSub;" +
                        "delete from WoMaterialRequestOverCheckingSub;delete from WoMaterialRequestPassingSub;" +
                        "delete from WoMaterialRequestStoreApprovalSub;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    strTmp = "dbcc checkident('WoMaterialRequestMaster', reseed, 0);dbcc checkident('WoPurchaseRequestMaster', reseed, 0);";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();
                }
               
                trans.Commit();
                MessageBox.Show("OK [Stage 2]..");
            }
            catch (System.Exception ex)
            {
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }


            // Stage 3 has its own transaction, so the HR and place resets commit or roll back
            // separately from the inventory stages.
            trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {
                if (chkHrMaster.Checked == true)
                {
                    // Each lookup keeps its built-in rows up to a fixed id and drops the rest.
                    // cities, places and degreeSpecifics are emptied entirely. The reseed that
                    // follows uses the same cutoffs, so new rows continue straight after the kept
                    // ones.
                    strTmp = "delete from designations where designationId>20;delete from qualifications where qualificationId>20;delete from experiences where experienceId>1;delete from cities;delete from places;delete from departments where deptId>10;delete from hrDivisions where divisionId>4;delete from religions WHERE religionId>4;delete from specialisations where specialisationId>1;delete from sections WHERE sectionId>1;delete from relations WHERE relationId>10;delete from duties where dutyId>1;delete from session where sessionId>3;delete from degreeSpecifics;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // For example, designations keeps ids 1 to 20 and is reseeded to 20, so the
                    // LABOUR designation inserted next gets 21. degreeSpecifics is emptied but
                    // reseeded to 3, so its next row starts after 3.
                    strTmp = "dbcc checkident('designations',reseed,20);dbcc checkident('qualifications',reseed,20);dbcc checkident('experiences', reseed, 1);dbcc checkident('cities', reseed, 1);dbcc checkident ('places', reseed, 1);dbcc checkident ('departments', reseed, 10);dbcc checkident('hrDivisions', reseed, 4);dbcc checkident('religions', reseed, 4);dbcc checkident ('specialisations', reseed, 1);dbcc checkident('sections', reseed, 1);dbcc checkident ('relations', reseed, 10)dbcc checkident('duties', reseed, 1);dbcc checkident ('session', reseed, 3);dbcc checkident ('degreeSpecifics', reseed, 3)";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // The designations insert has no column list and gives four values, so it
                    // depends on that table's column order.
                    strTmp = "update experiences set experience= '3 Years India' where experienceId=1;insert into designations values('LABOUR','LABOUR','L',33)";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();

                    // Clears strTmp so the place block builds its text from an empty string.
                    strTmp = "";
                }

                // Keeps country 1 and place-of-birth entry 1, empties states, cities and places,
                // and reseeds all five tables to 1 before refilling them.
                if (chkPlaceCity.Checked == true)
                {
                    strTmp = "delete from countries where countryId>1;delete from states;delete from cities;delete from places;delete from pobs where pobId>1;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();
                    strTmp = "dbcc checkident('countries', reseed, 1);dbcc checkident ('states', reseed, 1);dbcc checkident('cities', reseed, 1);dbcc checkident ('places', reseed, 1);dbcc checkident('pobs', reseed, 1);";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();


                    // Country 1 is kept and renamed, and countries was reseeded to 1, so UAE
                    // becomes 2 and KSA 3. These match the countryId values given to the states.
                    // States, reseeded to 1 too, give KERALA 2 and DUBAI 3 for the places and cities.
                    strTmp = "update countries set country= 'INDIA' where countryId=1;insert into countries(country) values('UAE');insert into countries(country) values('KSA');insert into states(fstate,countryId) values('KERALA',1);insert into states(fstate,countryId) values('DUBAI',2);insert into states(fstate,countryId) values('RIYADH',3);insert into places(place,stateId) values('KOCHI',2);insert into places(place,stateId) values('DUBAI',3);insert into cities(city,stateId) values('KOCHI',2);insert into cities(city,stateId) values('DUBAI',3);update pobs set pob='OTHERS' where pobId=1;";
                    cmdT.CommandText = strTmp;
                    cmdT.ExecuteNonQuery();
                    strTmp = "";
                }
                // The message tells the user to run the separate second step, then close and
                // restart the program.
                trans.Commit();
                MessageBox.Show("OK [Stage 3] [Now Click OK [2], after Close & Restart]");
            }
            catch (System.Exception ex)
            {
                trans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }

            // Hides the bar once all three stages have finished, whether or not any of them
            // failed.
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Tag is read as text with ';' separators, and the part after the first ';' is parsed as a
        /// number. The loop sets the first CModule.displayorder entry equal to that number to 0. If
        /// Tag has no ';', nothing is cleared. If Tag is null or that part is not numeric, the
        /// exception message is shown and the form still closes.
        /// </summary>
        private void btnclose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string[] arrTagFormId = this.Tag.ToString().Split(';');
                for (int I = 0; I < CModule.displayorder.Length; I++)
                {
                    if ((arrTagFormId.Length > 1))
                    {
                        if ((CModule.displayorder[I] == int.Parse(arrTagFormId[1])))
                        {
                            CModule.displayorder[I] = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

            Close();
        }

        /// <summary>
        /// Checking the master option also checks chkInventoryData, so stage 2 runs together with
        /// the master wipe. Unchecking it leaves chkInventoryData as it is.
        /// </summary>
        private void chkInventoryMaster_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((chkInventoryMaster.Checked == true))
            {
                chkInventoryData.Checked = true;
            }
        }

        /// <summary>
        /// Selecting HR master also selects chkEmployeeData. Setting Checked from code raises
        /// CheckedChanged, so if chkEmployeeData_CheckedChanged is attached it goes on to check
        /// chkHrData too.
        /// </summary>
        private void chkHrMaster_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((chkHrMaster.Checked == true))
            {
                chkEmployeeData.Checked = true;
            }
        }

        /// <summary>
        /// This is the last link of the HR chain: employee data pulls in chkHrData. Only checking
        /// carries over; clearing a box does not.
        /// </summary>
        private void chkEmployeeData_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((chkEmployeeData.Checked == true))
            {
                chkHrData.Checked = true;
            }
        }

        /// <summary>
        /// Reacts to chkRemoeServiceMasterData, not to a box named after the handler. Whenever this
        /// runs while that box is checked, chkRemoeServicePatientData is checked as well.
        /// </summary>
        private void chkServiceMaster_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((chkRemoeServiceMasterData.Checked == true))
            {
                chkRemoeServicePatientData.Checked = true;
            }
        }

        /// <summary>
        /// Checking lab master removal also checks lab patient data, but unchecking it does not
        /// clear that box.
        /// </summary>
        private void chkRemoveLabMasterData_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if ((chkRemoveLabMasterData.Checked == true))
            {
                chkLabPatientData.Checked = true;
            }
        }

        /// <summary>
        /// Closes without clearing the CModule.displayorder entry that btnclose_Click clears.
        /// </summary>
        private void btnClose_Click_1(System.Object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
