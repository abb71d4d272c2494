/*
 * Resets a company database to starter data from a cleanup form, and lets the user choose which
 * reference-number series, master tables and summary types to keep. The main reset button runs
 * four stages in turn, each in its own transaction on the shared DbModule.con connection through
 * the shared command cmdT. A failing stage is rolled back and reported, and the later stages still
 * run. It then fills grid g3 with reference-number entries, which btnRefList3 turns into deletes
 * and inserts on locations. The other buttons save the Y-marked rows of grids g10 and g11 through
 * stored procedures, and the KeyPress filters keep those grid cells to a single Y or N.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class CleanUpData : Form
    {
        /// <summary>
        /// Runs the full reset. Each checkbox decides which parts of a stage run. The stage order
        /// matters: stages 11 and 11A must both insert their locationId 1 rows before 11A copies
        /// them to locationId 2.
        /// </summary>
        void btnOk4_Click(object sender, EventArgs e)
        {
            string sqlQry = "";



            // These hold the main window and its status strip, which are looked up to reach the
            // shared progress bar.
            Form f1; StatusStrip ss;


            // A failed lookup is swallowed, so mainPgbar keeps whatever it referenced before. Item
            // index 3 of the status strip is taken to be the progress bar.
            try
            {
                f1 = Application.OpenForms["MainForm"];
                ss = (StatusStrip)f1.Controls["statusStrip"];

                mainPgbar = (ToolStripProgressBar)(ss.Items[3]);
            }
            catch (Exception)
            {

            }

            // Progress runs on a 0–200 scale: 25 at the start and 180 after stage 10.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            // Stage 10 (company details) gets its own transaction. cmdT must be enlisted in it
            // before any command runs on the connection.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {

                // With the box unchecked this transaction commits with no changes, and the stage
                // message still shows.
                if (chkResetCompay.Checked)
                {
                    // Deletes every companyTable row except those whose fentry starts with
                    // 'distributor', then inserts fixed placeholder values for the company header
                    // keys. It overwrites every companyTableSms entryvalue with one fixed string.
                    // It also rebuilds captionsSub with the same caption keys for ids 1, 2 and 3,
                    // and id 1 also gets receiptCaption.
                    sqlQry = "delete from companyTable where fentry not like 'distributor%';" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('companyName','XYZ CENTRE','XYZ CENTRE');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('secondLine','XYZ BUILDING','XYZ BUILDING');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('thirdLine','PH:999999999 MOB:999999999','PH:999999999 MOB:999999999');" +
                     "Insert into companyTable (fentry,entryValue,nentryValue)  values ('dealerName','MANAGER','MANAGER');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('gstTinNo','NA','NA');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('cstNo','NA','NA');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('serviceTaxNo','NA','NA');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('dealsIn','NA','NA');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('placeId','1','1');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('stateId','5','5');" +
                    "Insert into companyTable (fentry,entryValue,nentryValue)  values ('working','Y','Y');" +
                     "Insert into companyTable (fentry,entryValue,nentryValue)  values ('zeroLine','NA','NA');" +
                    "insert into companyTable values('bankDetails','A/c No:xxxxxxxxxxxxx  Bank:SBI,Kollam Main,  IFSC:SBIN0070054','A/c No:xxxxxxxxxxxxx  Bank:SBI,Kollam Main,  IFSC:SBIN0070054');" +
                    "update companyTableSms set entryvalue='wjBBUrayBA/7UUcTZlsFc53GxTsWbUuEeDB1yaXstcGuAFu0BerWeXeIcuFPt+6Y';" +
                    "delete from captionsSub;" +
                    "insert into captionsSub values('companyName','XYZ MEDICAL CENTRE',1,'NA');" +
                    "insert into captionsSub values('receiptCaption','STATEMENT OF REMITTANCE',1,'NA');" +
                    "insert into captionsSub values('secondLine','XYZ BUILDING',1,'NA');" +
                    "insert into captionsSub values('thirdLine','PH:0000-000000 MOB:0000000000',1,'NA');" +
                    "insert into captionsSub values('zeroLine','NA',1,'NA');" +
                    "insert into captionsSub values('companyName','XYZ MEDICAL CENTRE',2,'NA');" +
                    "insert into captionsSub values('secondLine','XYZ BUILDING',2,'NA');" +
                    "insert into captionsSub values('thirdLine','PH:0000-000000 MOB:0000000000',2,'NA');" +
                    "insert into captionsSub values('zeroLine','NA',2,'NA');" +
                    "insert into captionsSub values('companyName','XYZ MEDICAL CENTRE',3,'NA');" +
                    "insert into captionsSub values('secondLine','XYZ BUILDING',3,'NA');" +
                    "insert into captionsSub values('thirdLine','PH:0000-000000 MOB:0000000000',3,'NA')" +
                    "insert into captionsSub values('zeroLine','NA',3,'NA');";


                    // The whole batch goes to the server as one command text, so one failing
                    // statement fails the stage and the catch rolls it all back.
                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();

                }

                // The bar is set before the commit, so it reads 180 even if the commit then fails.
                mainPgbar.Value = 180;
                trans.Commit();
                System.Windows.Forms.MessageBox.Show("OK [Stage 10]..");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }


            // Stage 11 begins a new transaction on the same command, so a rollback here leaves
            // stage 10's committed work in place.
            trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {
                if (chkResetRefNos.Checked)
                {
                    // Replaces the two locations (1 and 2) and empties the locations numbering
                    // table before the new series are inserted.
                    sqlQry = "DELETE FROM locationMaster;" +
                    "Insert into locationMaster(locationId,location,faddress)  values(1,'OFFICE/PHARMA','HO/PHARMACY/STORE');" +
                    "Insert into locationMaster(locationId,location,faddress)  values(2,'HOSPITAL','HOSPITAL');" +
                    "DELETE FROM locations;";

                    // The delete runs first as its own command, so the inserts below start from an
                    // empty locations table.
                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();

                    // Each row is (fentry, starting value, locationId, caption, typeId). All rows
                    // go to locationId 1, and typeId is 1 or 2 depending on the series.
                    sqlQry = "INSERT INTO locations " +
                    " VALUES('BillNo','A0',1,'BILL NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('jRefNo','J0',1,'JOURNAL REF NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('EstimateNo','E0',1,'ESTIMATE NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('BillNoWs','W0',1,'WHOLESALE BILL NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('PatientNo','100',1,'PATIENT NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('uRpatientNo','T100',1,'UNREG PATIENT NO',2);" +
                    "INSERT INTO locations " +
                    " VALUES('labRefNo','100',1,'LAB REF NO',2);" +
                    "INSERT INTO locations " +
                    " VALUES('serviceNo','100',1,'SERVICE NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('stockReceiptNo','100',1,'STOCK RECEIPT NO',2);" +
                    "INSERT INTO locations " +
                    " VALUES('TransferNo','100',1,'STOCK TRANSFER NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('birthRegnNo','100',1,'BIRTH REG NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('DeathRegisterNo','100',1,'DEATH REG NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('IPNo','100',1,'IP NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('IRNo','100',1,'IR NO',1);" +
                    "INSERT INTO locations " +
                    " VALUES('employeeNo','110',1,'EMPLOYEE NO',2);" +
                    "INSERT INTO locations " +
                    " VALUES('tEmployeeNo','100001',1,'TEMP EMPLOYEE NO',2);" +
                    "INSERT INTO locations " +
                    " VALUES('PolicyNo','100',1,'POLICY NO',1);";

                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();

                }

                trans.Commit();
                System.Windows.Forms.MessageBox.Show("OK.. Stage [11. Reference Nos]");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());

            }

            // Stage 11A runs whether or not the reference-number box is checked.
            trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {

                // Empties these six tables on every reset, with no checkbox guard.
                sqlQry = "delete from tranPaymentSub;delete from attendanceMaster;delete from attendanceSub;delete from vehicles;delete from closingStock;delete from transEditHistory";
                cmdT.CommandText = sqlQry;
                cmdT.ExecuteNonQuery();

                // More location 1 series are added, and the locationId 2 copies are built from the
                // rows stages 11 and 11A inserted.
                if (chkResetRefNos.Checked)
                {
                    // These are more starting values for location 1, in the same column order as
                    // stage 11. Some series start with a letter prefix, such as 'C100' or 'R100'.
                    sqlQry = "INSERT INTO locations " +
                        " VALUES('prescriptionNo','100',1,'PRESCRIPTION NO',1);" +
                        "INSERT INTO locations " +
                        " VALUES('loanNo','100',1,'LOAN NO',1);" +
                        "INSERT INTO locations " +
                        " VALUES('loanRePayNo','100',1,'LOAN REPAY NO',1);" +
                        "INSERT INTO locations " +
                        " VALUES('surgeryRefNo','100',1,'SERVICE NO',1);" +
                        "INSERT INTO locations " +
                        " VALUES('creditNoteNo','100',1,'SALES RETURN REF NO',1);" +
                        "INSERT INTO locations " +
                        " VALUES('debitNoteNo','100',1,'PURCHASE RETURN REF NO',1);" +
                        "INSERT INTO locations " +
                        " VALUES('custNo','C100',1,'CUSTOMER REF NO',2);" +
                        "INSERT INTO locations " +
                        " VALUES('suppNo','S100',1,'SUPPLIER NO',2);" +
                        "INSERT INTO locations " +
                        " VALUES('consumptionNo','C100',1,'RAW MATERIAL TO MFG UNIT REF#',2);" +
                        "INSERT INTO locations " +
                        " VALUES('finProductsNo','F100',1,'FINISHED PRODUCTS REF#',2);" +
                        "INSERT INTO locations " +
                        " VALUES('purOr6derNo','P100',1,'PURCHASE ORDER NO',2);" +
                        "INSERT INTO locations " +
                        " VALUES('purInvoiceNo','P100',1,'PURCHASE INVOICE NO',2);" +
                        "INSERT INTO locations " +
                        " VALUES('careOfCode','100',1,'SALES C/o Agent Code',2);" +
                        "INSERT INTO locations " +
                        " VALUES('receiptNo','R100',1,'RECEIPT NO',2);" +
                        "INSERT INTO locations " +
                        " VALUES('voucherNo','V100',1,'VOUCHER NO',2);" +
                        "insert into locations VALUES('cylReceiptNo','CR100',1,'CYLINDER RECEIPT REF NO',1);" +
                        "insert into locations VALUES('cylReturnNo','CU100',1,'CYLINDER RETURN REF NO',1);";



                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();

                    //inserting amendnos for whole locations tables
                    sqlQry = "insert into locations select fentry,'B'+entryvalue 'entryvalue',2 ,particulars,typeId from locations WHERE locationId=1;" +
                            "UPDATE locations set entryvalue='100' WHERE fentry in ('PatientNo','labRefNo','serviceNo','birthRegnNo','DeathRegisterNo','IPNo','IRNo','PolicyNo','prescriptionNo','loanNo','loanRePayNo','surgeryRefNo') and locationId=2;" +
                            "UPDATE locations set entryvalue='T100' WHERE fentry='uRpatientNo' and locationId=2;" +
                            "UPDATE locations set entryvalue='110' WHERE fentry='employeeNo' and locationId=2;" +
                            "UPDATE locations set entryvalue='100001' WHERE fentry='tEmployeeNo' and locationId=2;" +
                            "UPDATE servicebillheader set entryvalue='B100'";


                    // Copies each locationId 1 row to locationId 2 with 'B' put in front of its
                    // value, so 'A0' becomes 'BA0' and '100' becomes 'B100'. The UPDATEs then set
                    // the listed series at location 2 back to their plain starts: PatientNo goes
                    // from 'B100' to '100', and uRpatientNo from 'BT100' to 'T100'. Series not
                    // listed, such as BillNo, keep the B prefix.
                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();
                }

                trans.Commit();
                System.Windows.Forms.MessageBox.Show("OK.. Stage [11A. Reference Nos]");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());

            }



            // Stage 12 covers registry flags, menus and user logins.
            trans = DbModule.con.BeginTransaction();
            cmdT.Transaction = trans;
            try
            {
                // Whatever this box's state, the user updates below always run.
                if (chkResetRefNos.Checked)
                {

                    // Sets both the hospital and medicalStore flags to 1 first. Without inventory
                    // they stay at 1 whatever the pharmacy and hospital boxes say, and only the
                    // inventory branch sets them back to 0.
                    sqlQry = "update registryTable set entryvalue='1' where fentry='hospital';update registryTable set entryvalue='1' where fentry='medicalStore';update registrytable set entryvalue='*' where fentry='dfCustomerLetter'";
                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();
                    // Without inventory the app runs in the medical mode. Menu entry 11154 gets
                    // the tablet/capsule/syrup caption and customerFull becomes 0.
                    if (!chkInventory.Checked)
                    {
                        sqlQry = "" + "update menubarParent set formname='Add/Edit Group Names[Tab/Capsule/Syrup];Commodities;6;menu' where displayorder=11154;" +

                        "update registrytable set entryvalue='0' where fentry='customerFull';";
                        // Adds statements to the batch text, which runs as one command after the
                        // if/else.
                        if (chkPharmacy.Checked)
                        {
                            sqlQry = sqlQry + "update registrytable set entryvalue='1' where fentry='medicalStore';";
                        }

                        if (chkHospitalFull.Checked)
                        {
                            sqlQry = sqlQry + "update registrytable set entryvalue='1' where fentry='medicalStore';" +
                                "update registrytable set entryvalue='1' where fentry='hospital';"; ;
                        }


                        // This setting is written through DbModule while the registry batch is
                        // still waiting to run.
                        DbModule.UpdateAppSettings("showPatientDetails", "1");

                    }
                    else
                    {
                        // Inventory mode puts the plain group caption on menu 11154, relabels the
                        // sales form menus 10413 and 10415, clears both medical flags and sets
                        // customerFull to 1.
                        sqlQry = "update menubarParent set formname='Add/Edit Group Names;Commodities;6;menu' where displayorder=11154;" +
                        "update menubarParent set submenua='R/Sales [Form 8B]' where displayorder=10413;" +
                        "update menubarParent set submenua='W/Sales [Form 8]' where displayorder=10415;" +
                        "update registrytable set entryvalue='0' where fentry='medicalStore';" +
                        "update registrytable set entryvalue='0' where fentry='hospital';" +
                        "update registrytable set entryvalue='1' where fentry='customerFull';";

                    }
                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();
                    // The svcMgmnt flag is turned off in every reset that has the reference-number
                    // box checked.
                    sqlQry = "update registrytable set entryvalue='0' where fentry='svcMgmnt';";
                    cmdT.CommandText = sqlQry;
                    cmdT.ExecuteNonQuery();
                    // Removes every menubar row. The stage message asks the user to build the
                    // menubar again before leaving this form.
                    if (chkMenubar.Checked)
                    {
                        sqlQry = "delete from menubar;";
                        cmdT.CommandText = sqlQry;
                        cmdT.ExecuteNonQuery();
                    }

                }

                // Resets the names and stored password values of users 111, 2 and 3, even when the
                // reference-number box is unchecked.
                sqlQry = "update users set usar='111',pazword='yTDvLUtQRh8=' where userid=111;" +
             "update users set usar='admin',pazword='sydJTKYq5Ug=' where userid=2;" +
             "update users set usar='staff',pazword='neS+qwlPiOQ=' where userid=3;";
                cmdT.CommandText = sqlQry;
                cmdT.ExecuteNonQuery();

                trans.Commit();
                System.Windows.Forms.MessageBox.Show("OK.. Stage [12. Registry] [Menubar Removed, Build Menubar b4 closing this Page]");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());

            }
            // Loads the reference-number grid only after the stages above have run, so column 5
            // reflects the rebuilt locations table.
            if (chkResetRefNos.Checked)
            {
                try
                {

                    //fill refNos
                    g3.RowCount = 300; g3.ColumnCount = 7;

                    // Column 0 holds a 1-based serial and column 3 is left empty for the Y/N
                    // choice; column 5 marks the numbers location 1 has (Y), which the list
                    // button removes unless they are chosen again.
                    cmdR.CommandText = "select_masterEntries_for_cleanup";
                    // cmdR is a separate command with no transaction set here, and it reads after
                    // all the stage transactions have ended.
                    cmdR.Parameters.Clear();
                    SqlDataReader rd3 = cmdR.ExecuteReader();
                    // i starts at -1 so the first row read fills grid row 0 and its serial shows
                    // 1.
                    int i = -1;
                    DataGridViewRow r;
                    // Fills one grid row per row read. Reading more rows than the 300 preset grid
                    // rows throws, and the empty catch swallows it.
                    while (rd3.Read())
                    {
                        i = i + 1;
                        // The sl3, en3, pr3, yn3, ev3, ynh3 and tph3 column indexes tie each grid
                        // column to a procedure field. btnRefList3 reads the same indexes back.
                        r = g3.Rows[i]; r.Cells[sl3].Value = (i + 1).ToString(); r.Cells[en3].Value = rd3["fentry"].ToString();
                        r.Cells[pr3].Value = rd3["particulars"].ToString(); r.Cells[yn3].Value = ""; r.Cells[ev3].Value = rd3["entryValue"].ToString();
                        r.Cells[ynh3].Value = rd3["yn"].ToString(); r.Cells[tph3].Value = rd3["typeId"].ToString();

                    }
                    // Trims the grid to the rows read plus one. For 40 rows read, i ends at 39 and
                    // RowCount becomes 41. With no rows it becomes 1.
                    rd3.Close(); g3.RowCount = i + 2;
                }
                catch (Exception)
                {

                }
            }



            // Hides the bar whatever happened in the stages.
            mainPgbar.Visible = false;


        }
        /// <summary>
        /// Rebuilds the masters3Local list inside one transaction. If any insert fails, the clear
        /// is rolled back too.
        /// </summary>
        void btnMasters3LOK_Click(object sender, EventArgs e)
        {
            DataGridViewRow r; int i = 0;
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // Clears the list first, so the rows marked Y become its whole content.
                cmdW.CommandText = "clear_masters3Local_and_reset";
                cmdW.Parameters.Clear();
                cmdW.ExecuteNonQuery();

                // Prepares one VarChar parameter once, then reuses it for each table name.
                cmdW.CommandText = "insert_masters3Local_on_tablename";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pTableName", SqlDbType.VarChar);

                // Stops before the last row, so the grid's spare blank row is not read.
                for (int k = 0; k < g10.RowCount - 1; k++)
                {
                    r = g10.Rows[k];
                    // Counts a row only if its column 3 starts with Y in any case. Null or empty
                    // cells are skipped before ToString is used.
                    if (r.Cells[3].Value != null && r.Cells[3].Value.ToString() != "" && r.Cells[3].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        cmdW.Parameters[0].Value = r.Cells[2].Value.ToString(); cmdW.ExecuteNonQuery(); i = i + 1;

                    }
                }

                // The number shown is the count of table names inserted.
                trans.Commit(); System.Windows.Forms.MessageBox.Show("OK.." + "[" + i.ToString() + "]");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                // Any error whose text contains "PK" or "UQ" is shown as a duplicate entry, and
                // every other error shows its own message.
                if (ex.ToString().Contains("PK") || ex.ToString().Contains("UQ"))
                {
                    System.Windows.Forms.MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }

            }
        }
        /// <summary>
        /// Attaches the Y/N key filter to the editor control each time a g10 cell enters edit mode.
        /// </summary>
        void g10_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // A failure while attaching is ignored, and the cell then edits without the
                // filter.
                e.Control.KeyPress += new KeyPressEventHandler(g10_KeyPress);

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Limits g10 editing to a single Y or N in columns 3 and up.
        /// </summary>
        void g10_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Uppercases the key first, so a typed y or n is stored as Y or N.
                e.KeyChar = (Char.Parse(e.KeyChar.ToString().ToUpper()));
                // Codes 78, 89 and 8 are N, Y and Backspace. Since && binds tighter than ||, a key
                // is blocked if it is none of these, or if the cell already holds more than one
                // character, or if the column is before 3. If the cell value is null, ToString
                // throws, the catch skips the block, and the key goes through.
                if (e.KeyChar != 78 && e.KeyChar != 89 && e.KeyChar != 8 || g10.CurrentCell.Value.ToString().Length > 1 || g10.CurrentCell.ColumnIndex < 3)
                {
                    e.Handled = true;
                }

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Acts only when the click leaves the box checked. Unchecking it does nothing.
        /// </summary>
        void chkRemoveAcCustomers_Click(object sender, EventArgs e)
        {
            if (chkRemoveAcCustomers.Checked)
            {
                try
                {
                    // DBCC CHECKIDENT with RESEED sets the current identity value of accounts to
                    // 100, so later rows get numbers counted from there. Any error is ignored.
                    cmdT.CommandText = "dbcc checkident('accounts', reseed, 100)";
                    cmdT.ExecuteNonQuery();
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Does the same for g11 as g10_EditingControlShowing, attaching its own key filter.
        /// </summary>
        void g11_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g11_KeyPress);

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Uses the same Y/N filter as g10, but editing is allowed from column 2.
        /// </summary>
        void g11_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = (Char.Parse(e.KeyChar.ToString().ToUpper()));

                // Blocks a key that is not N, Y or Backspace, any key once the value is longer
                // than one character, and any key in columns 0–1.
                if (e.KeyChar != 78 && e.KeyChar != 89 && e.KeyChar != 8 || g11.CurrentCell.Value.ToString().Length > 1 || g11.CurrentCell.ColumnIndex < 2)
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Saves the transaction summary types marked Y in g11 inside one transaction, and shows
        /// how many were saved.
        /// </summary>
        void btnOK11_Click(object sender, EventArgs e)
        {
            DataGridViewRow r; int i = 0;
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            try
            {
                // The first call runs without parameters, before the per-row loop.
                cmdW.CommandText = "clear_tranSummaryEntry_and_reset";
                cmdW.Parameters.Clear();
                cmdW.ExecuteNonQuery();

                // The parameter list is not cleared before @pTypeId is added, so @pTypeId is
                // parameter 0. The parameters are cleared just above.
                cmdW.CommandText = "clear_tranSummaryEntry_and_reset";
                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt);

                // Skips the spare last row as in the masters3 loop, reading the Y/N flag from
                // column 2 and the type id from column 0.
                for (int k = 0; k < g11.RowCount - 1; k++)
                {
                    r = g11.Rows[k];
                    // The condition has the same null and empty checks as g10, and a row counts
                    // when it starts with Y in any case.
                    if (r.Cells[2].Value != null && r.Cells[2].Value.ToString() != "" && r.Cells[2].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        cmdW.Parameters[0].Value = r.Cells[0].Value.ToString(); cmdW.ExecuteNonQuery(); i = i + 1;

                    }
                }

                trans.Commit(); System.Windows.Forms.MessageBox.Show("OK.." + "[" + i.ToString() + "]");
            }
            catch (Exception ex)
            {
                trans.Rollback();
                if (ex.ToString().Contains("PK") || ex.ToString().Contains("UQ"))
                {
                    System.Windows.Forms.MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                }

            }
        }

        /// <summary>
        /// Applies the Y/N choices in g3 to the locations table in two passes. Any error is
        /// swallowed with no message.
        /// </summary>
        void btnRefList3_Click(object sender, EventArgs e)
        {
            DataGridViewRow r; int i = 0; string qry = "";
            int pIdx = 0;
            try
            {

                //-------------------saving stage
                cmdT.Parameters.Clear();
                i = 0;
                // First pass: builds one batch of deletes. Each delete has its own numbered
                // parameter, @pFentry0, @pFentry1 and so on, so a single command can carry all of
                // them.
                for (; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    // Convert.ToString gives "" for a null cell, so an untouched Y/N cell counts
                    // the same as N.
                    if (Convert.ToString(r.Cells[yn3].Value).Equals("") || Convert.ToString(r.Cells[yn3].Value).Equals("N"))
                    {
                        if (Convert.ToString(r.Cells[ynh3].Value).Equals("Y"))
                        {
                            // Only series marked Y in ynh3 (already present at location 1) are
                            // deleted. The WHERE has no locationId, so rows of that fentry at
                            // every location go. For example, loanNo left blank with ynh3 Y
                            // becomes "delete ... fentry=@pFentry0" with value loanNo.
                            qry = qry + "delete from locations where fentry=@pFentry" + pIdx.ToString() + ";";
                            cmdT.Parameters.AddWithValue("@pFentry" + pIdx.ToString(), r.Cells[en3].Value.ToString());
                            pIdx = pIdx + 1;
                        }
                    }
                }

                // When nothing was marked for removal the batch is empty and no command is sent.
                if (!qry.Equals(""))
                {
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                }

                // Second pass: the four parameters are created once and refilled for each row
                // added.
                cmdW.CommandText = "add_location_refnos_from_cleanUp";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pEntry", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar);
                cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt);

                i = 0;
                // A row marked Y and present already (ynh3 Y) is left alone by both passes.
                for (; i < g3.RowCount - 1; i++)
                {
                    r = g3.Rows[i];
                    // Adds only series chosen Y that are not yet present. The grid's starting
                    // value, caption and type are passed, and the type text is converted to
                    // SmallInt.
                    if (Convert.ToString(r.Cells[yn3].Value).Equals("Y") && Convert.ToString(r.Cells[ynh3].Value).Equals(""))
                    {
                        cmdW.Parameters[0].Value = r.Cells[en3].Value.ToString(); cmdW.Parameters[1].Value = r.Cells[ev3].Value.ToString();
                        cmdW.Parameters[2].Value = r.Cells[pr3].Value.ToString(); cmdW.Parameters[3].Value = r.Cells[tph3].Value.ToString();

                        cmdW.ExecuteNonQuery();
                    }
                }

                // Shown only if both passes finished without an exception.
                System.Windows.Forms.MessageBox.Show("OK..");
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Does the same for g3 as g10_EditingControlShowing, attaching its own key filter.
        /// </summary>
        void g3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g3_KeyPress);

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same Y/N filter as the other grids, but only the yn3 column takes input.
        /// </summary>
        void g3_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = (Char.Parse(e.KeyChar.ToString().ToUpper()));

                // Blocks a key that is not N, Y or Backspace, any key once the cell already holds
                // more than one character, and any key outside column yn3.
                if (e.KeyChar != 78 && e.KeyChar != 89 && e.KeyChar != 8 || g3.CurrentCell.Value.ToString().Length > 1 || (g3.CurrentCell.ColumnIndex != yn3))
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }

        }
        /// <summary>
        /// Turns the menu parent table into a store/inventory layout after three Yes answers. No
        /// transaction is used here.
        /// </summary>
        void btnRemoveMenuParent_Click(object sender, EventArgs e)
        {
            string qry;




            // The bar appears before the questions and is hidden at the end even if the user
            // answers No.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

            // A No at any of the three prompts skips every change.
            if (System.Windows.Forms.MessageBox.Show("Remove Un-usable Menubar Parent Entry [click for Inventory only] Continue with Remove?", "[Remove Un-usable Menubar Parent Entry!!]", System.Windows.Forms.MessageBoxButtons.YesNo,
                   System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                if (System.Windows.Forms.MessageBox.Show("Remove Un-usable Menubar Parent Entry [click for Inventory only] Are You Sure to Remove?", "[Remove Un-usable Menubar Parent Entry!!]", System.Windows.Forms.MessageBoxButtons.YesNo,
                         System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (System.Windows.Forms.MessageBox.Show("Remove Un-usable Menubar Parent Entry [click for Inventory only] Are You ABSOLUTELY SURE to REMOVE?", "[Remove Un-usable Menubar Parent Entry!!]", System.Windows.Forms.MessageBoxButtons.YesNo,
                             System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {

                        // Deletes the hospital-side top-level menus listed by name, then renames
                        // Pharmacy to Store in menu names that match the LIKE pattern.
                        qry = "delete from MENUBARPARENT where mainmenu in('Registration','Phone/Online Booking','Casualty','ICU','OP Room','In Patients','Dr Helper','Laboratory','Radiology','Minor Procedures','Other Tests','Operation Theatre','Anaesthesia','Discharges','Rooms & Allotment','Insurance','Duty Register','Reports - Patients','Birth Register','Death Register','Cash Counter');" +
                            "update MENUBARPARENT set mainmenu=replace(mainmenu,'Pharmacy','Store') where mainmenu like 'Pharmacy%;'";
                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
                        mainPgbar.Value = 125;

                        // The order matters. Replacing 'Pharma' first turns 'Pharmacy Sales' into
                        // 'Storecy Sales', and the next statement turns that into 'Store Sales'.
                        // Form names have 'Pharmacy' replaced by 'Store' directly.
                        qry = "update MENUBARPARENT set mainmenu=replace(mainmenu,'Pharma','Store') where mainmenu like '%Pharma%';" +
                            "update MENUBARPARENT set mainmenu=replace(mainmenu,'Storecy','Store') where mainmenu like '%Store%';" +
                            "update MENUBARPARENT set formname=replace(formname,'Pharmacy','Store') where formname like '%Pharmacy%';";

                        cmdT.CommandText = qry; cmdT.ExecuteNonQuery();
                        mainPgbar.Value = 195;


                        System.Windows.Forms.MessageBox.Show("OK..");


                    }
                }

            }
            // Hides the bar on every path, including when the user answers No.
            mainPgbar.Visible = false;

        }
    }
}
