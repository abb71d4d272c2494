/*
 * Copies item data from an Access file or a second SQL Server database into the database behind
 * DbModule.con, and builds menu bar and permission rows from the g2 and g4 rows on this form. Each
 * import runs in phases: commodities, item groups, item masters, then sub items. Each phase has
 * its own transaction, so a phase that fails is rolled back and reported, and the later phases
 * still run. After the item phases, plain SQL batches on cmdT add stock, opening-stock and batch
 * rows for every item master and delete rows whose item no longer exists. cmdT runs only while no
 * transaction is pending on the shared connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Windows.Forms;
using CDO;
using System.Management;

namespace Welsaren {
    public partial class CleanUpData : Form {

        /// <summary>
        /// Runs the Access import on one click, from top to bottom. The groupIds map built in the
        /// group phase is read by both item phases, so the group phase must come before them.
        /// </summary>
        private void btnReadAccess_Click(object sender, EventArgs e)
        {
            SqlTransaction tR = null;
            SqlCommand cmdTagle = new SqlCommand();
            OleDbDataReader odR = null;
            SqlCommand cmdU = new SqlCommand();
            OleDbCommand odCmd = new OleDbCommand();
            OleDbConnection accessConnection;
            int rowCounter;

            try
            {
                // The Jet 4.0 OLE DB provider loads only in a 32-bit process. This connection is
                // used only for reading, through odCmd.
                accessConnection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + @"e:\db12015-2016.mdb" + @";");
                accessConnection.Open();
                // DbModule.con must already be open, because commands on it are executed here
                // without opening it.
                cmdTagle.Connection = DbModule.con;
                cmdTagle.CommandType = CommandType.StoredProcedure;
                cmdU.Connection = DbModule.con;
                cmdU.CommandType = CommandType.StoredProcedure;
                odCmd.Connection = accessConnection;
                // Both tables are reseeded to 0 so the ids created below count up from 1. Items
                // are moved to the new group ids through the map filled while the groups are
                // copied. Errors here are swallowed and the
                // copy carries on.
                cmdT.CommandText = "dbcc checkident('commodities', reseed, 0);dbcc checkident('itemsGroup', reseed, 0)";
                cmdT.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            #region Commodity
            try {
                tR = DbModule.con.BeginTransaction();
                // SqlClient rejects a command on a connection with a pending local transaction
                // unless the command's Transaction is set to that transaction, so this assignment
                // is repeated each time a transaction is begun.
                cmdTagle.Transaction = tR;
                cmdTagle.CommandText = "add_edit_commodity";
				cmdTagle.Parameters.Clear();
				// The parameters are built once before the loop. Each row changes only @pCommodity
				// and @pCode, at positions 1 and 2, so the fixed values stay the same for every
				// commodity.
				cmdTagle.Parameters.Add("@pCyId", SqlDbType.SmallInt).Value=0;
				cmdTagle.Parameters.Add("@pCommodity", SqlDbType.VarChar);
				cmdTagle.Parameters.Add("@pCode", SqlDbType.VarChar);
				cmdTagle.Parameters.Add("@pProfit", SqlDbType.Float).Value=0;
				cmdTagle.Parameters.Add("@pCcMust",SqlDbType.VarChar).Value="N";
				cmdTagle.Parameters.Add("@pInventory",SqlDbType.VarChar).Value="Y";
                odCmd.CommandText = "SELECT * FROM groupNames order by gnId";
                // The reader is on the Access connection, so it can stay open while cmdTagle runs
                // inserts on the SQL connection for each row.
                odR = odCmd.ExecuteReader();
                while (odR.Read())
                {
                    cmdTagle.Parameters[1].Value = odR["groupName"].ToString();
                    // The code is the first three characters, so "Tablets" gives "Tab". A group
                    // name shorter than three characters is used whole.
                    cmdTagle.Parameters[2].Value = odR["groupName"].ToString().Substring(0, Math.Min(3, odR["groupName"].ToString().Length));
                    cmdTagle.ExecuteNonQuery();
                }
                odR.Close();
                // Commits only after every row is written. One failing row rolls back all
                // commodities, a message box shows the error, and the method goes on to the group
                // phase.
                tR.Commit();
                MessageBox.Show("Commodity, OK..");
            }
            catch (Exception ex) {
                tR.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            #endregion
            string igId = "0";
            // Maps the old Access igId, as text, to the id returned by add_edit_itemsGroup. For
            // example, if old group "7" is the third group copied after the reseed, the map may
            // hold "7" → "3". A repeated old igId keeps the last id written.
            Dictionary<string, string> groupIds = new Dictionary<string, string>();
            // This call is outside the try, so if it fails the exception leaves the handler and no
            // later phase runs.
            tR = DbModule.con.BeginTransaction();
            cmdTagle.Transaction = tR;
            try
            {
                odCmd.CommandText = "SELECT * FROM itemsGroup order by igId";
                odR = odCmd.ExecuteReader();
                rowCounter = 0;
                while (odR.Read())
                {
                    rowCounter++;
                    cmdTagle.CommandText = "add_edit_itemsGroup";
                    cmdTagle.Parameters.Clear();
                    cmdTagle.Parameters.Add("@pIgId", SqlDbType.SmallInt).Value = 0;
                    cmdTagle.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = odR["itemGroup"].ToString();
                    cmdTagle.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = odR["igCode"].ToString();
                    cmdTagle.Parameters.Add("@pDiscount", SqlDbType.Float).Value = 0;
                    cmdTagle.Parameters.Add("@pCyId", SqlDbType.SmallInt).Value = 1;
                    cmdTagle.Parameters.Add("@pMedical", SqlDbType.TinyInt).Value = 1;
                    cmdTagle.Parameters.Add("@pTaxOnMrp", SqlDbType.TinyInt).Value = 1;
                    cmdTagle.Parameters.Add("@pBhMust", SqlDbType.Char).Value = "Y";
                    // ExecuteScalar returns the first column of the first row from the procedure,
                    // and that value is taken as the new group id. A null result makes ToString
                    // throw, which rolls back the whole group phase.
                    igId=cmdTagle.ExecuteScalar().ToString();
                    groupIds[odR["igId"].ToString()] = igId;

                    // Every copied group gets one schedulesWef row, with the new group id,
                    // schedule 1 and a fixed effective-from value. The command text is switched
                    // back and the parameters are rebuilt on the next row.
                    cmdTagle.CommandText = "add_edit_schedulesWef";
                    cmdTagle.Parameters.Clear();
                    cmdTagle.Parameters.Add("@pIgId", SqlDbType.SmallInt).Value = igId;
                    cmdTagle.Parameters.Add("@pScheduleId", SqlDbType.SmallInt).Value = 1;
                    cmdTagle.Parameters.Add("@pWef", SqlDbType.SmallDateTime).Value = "2005-04-01";
                    cmdTagle.ExecuteNonQuery();
                }
                odR.Close();
                tR.Commit();
                MessageBox.Show("itemsGroup, OK.." + rowCounter.ToString() + " entries..");
            }
            catch (Exception ex)
            {
                tR.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            tR = DbModule.con.BeginTransaction();
            cmdTagle.Transaction = tR;
            string unit;
            try
            {
                cmdTagle.CommandText = "add_edit_itemsMaster";
                cmdTagle.Parameters.Clear();
                // As with commodities, the parameter list is built once. Per row only positions 1
                // to 5 (item id, name, group, unit, ratio) are overwritten, and the rest keep
                // these values.
                cmdTagle.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = "Y";
                cmdTagle.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdTagle.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdTagle.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdTagle.Parameters.Add("@pUnit", SqlDbType.VarChar);
                cmdTagle.Parameters.Add("@pRuRatio", SqlDbType.Float);
                cmdTagle.Parameters.Add("@pPr", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pMwp", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSp1", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pDiscount", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSp2", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSp3", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSize", SqlDbType.VarChar).Value="NA";
                cmdTagle.Parameters.Add("@pColor", SqlDbType.VarChar).Value="NA";
                cmdTagle.Parameters.Add("@pType",SqlDbType.VarChar).Value="NA";
                cmdTagle.Parameters.Add("@pMaker", SqlDbType.VarChar).Value = "NA";
                cmdTagle.Parameters.Add("@pPrA", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value=1;
                cmdTagle.Parameters.Add("@pCoCommissionRate", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSchDrug", SqlDbType.TinyInt).Value=0;
                cmdTagle.Parameters.Add("@pExFromRol", SqlDbType.TinyInt).Value=0;
                cmdTagle.Parameters.Add("@pExempted",SqlDbType.TinyInt).Value=0;
                cmdTagle.Parameters.Add("@pMedical",SqlDbType.TinyInt).Value=1;
                cmdTagle.Parameters.Add("@pStockOk", SqlDbType.TinyInt).Value = 0;
                // Every item is written with the location of the current login, not a value taken
                // from the Access row.
                cmdTagle.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdTagle.Parameters.Add("@pBrandId", SqlDbType.SmallInt).Value = 0;
                cmdTagle.Parameters.Add("@pContent", SqlDbType.VarChar).Value = "NA";
                cmdTagle.Parameters.Add("@pEleCode", SqlDbType.VarChar).Value = "NA";
                cmdTagle.Parameters.Add("@pWarranty", SqlDbType.VarChar).Value = "NA";
                odCmd.CommandText = "SELECT * FROM itemsMaster order by igId";
                odR = odCmd.ExecuteReader();
                rowCounter = 0;
                unit = "";
                while (odR.Read())
                {
                    rowCounter++;
                    unit = "PIECE";
                    // Int32.Parse throws on a null or non-numeric unitId, which rolls back the
                    // whole item master phase. Ids 1 and 3 map to PIECE and 2 maps to DOZEN. A
                    // match on pih gives HOURS and a match on rmh gives TIMES. Any other id keeps
                    // the PIECE default set just above.
                    if (Int32.Parse(odR["unitId"].ToString()) == 1)
                    {
                        unit = "PIECE";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == 2)
                    {
                        unit = "DOZEN";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == 3)
                    {
                        unit = "PIECE";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == pih)
                    {
                        unit = "HOURS";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == rmh)
                    {
                        unit = "TIMES";
                    }
                    // itemId comes straight from the old row. igId is remapped to the id made by
                    // add_edit_itemsGroup for the old group; an item whose old group was not
                    // copied gets 0, points at no group, and the orphan step
                    // later deletes it.
                    cmdTagle.Parameters[1].Value = odR["itemId"].ToString();
                    cmdTagle.Parameters[2].Value = odR["item"].ToString();
                    cmdTagle.Parameters[3].Value = groupIds.ContainsKey(odR["igId"].ToString()) ? groupIds[odR["igId"].ToString()] : "0";
                    cmdTagle.Parameters[4].Value = unit;
                    // ruRatio is passed as text into a Float parameter. It is converted when the
                    // command runs, so a non-numeric ratio fails that row and rolls back the
                    // phase.
                    cmdTagle.Parameters[5].Value = odR["ruRatio"].ToString();
                    cmdTagle.ExecuteNonQuery();
                }
                odR.Close();
                tR.Commit();
                MessageBox.Show("Items Master, OK.." + rowCounter.ToString() + " entries..");
            }
            catch (Exception ex)
            {
                tR.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            tR = DbModule.con.BeginTransaction();
            cmdTagle.Transaction = tR;
            try
            {
                // Sub items follow the same pattern as item masters, in a separate transaction,
                // with only item id, group and unit set per row. Prices stay zero.
                cmdTagle.CommandText = "add_edit_itemsSub";
                cmdTagle.Parameters.Clear();
                cmdTagle.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = "Y";
                cmdTagle.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdTagle.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdTagle.Parameters.Add("@pUnit", SqlDbType.VarChar);
                cmdTagle.Parameters.Add("@pMrp", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSp1", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pDiscount", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSp2", SqlDbType.Float).Value=0;
                cmdTagle.Parameters.Add("@pSp3", SqlDbType.Float).Value=0;
                odCmd.CommandText = "SELECT * FROM itemsSub order by igId";
                odR = odCmd.ExecuteReader();
                rowCounter = 0;
                unit = "";
                while (odR.Read())
                {
                    rowCounter++;
                    unit = "PIECE";
                    // These are separate ifs, not one chain. For unitId 2, the second if sets
                    // DOZEN; the third test fails, and its else-chain then compares 2 with 7, 9,
                    // pih and rmh, and any match replaces DOZEN.
                    if (Int32.Parse(odR["unitId"].ToString()) == 1)
                    {
                        unit = "PIECE";
                    }
                    if (Int32.Parse(odR["unitId"].ToString()) == 2)
                    {
                        unit = "DOZEN";
                    }
                    if (Int32.Parse(odR["unitId"].ToString()) == 3)
                    {
                        unit = "PIECE";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == 7)
                    {
                        unit = "BOX";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == 9)
                    {
                        unit = "DAY";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == pih)
                    {
                        unit = "HOURS";
                    }
                    else if (Int32.Parse(odR["unitId"].ToString()) == rmh)
                    {
                        unit = "TIMES";
                    }
                    cmdTagle.Parameters[1].Value = odR["itemId"].ToString();
                    // The group id is remapped through groupIds in the same way as for item
                    // masters, so sub rows keep the same item id and group pairing as their master
                    // rows.
                    cmdTagle.Parameters[2].Value = groupIds.ContainsKey(odR["igId"].ToString()) ? groupIds[odR["igId"].ToString()] : "0";
                    cmdTagle.Parameters[3].Value = unit;
                    cmdTagle.ExecuteNonQuery();
                }
                odR.Close();
                tR.Commit();
                MessageBox.Show("Items SUB, OK.." + rowCounter.ToString() + " entries..");
            }
            catch (Exception ex)
            {
                tR.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            string startYy, endYy;
            int finYear;
            // The last two digits of the start year and of the following year are joined into the
            // finyear value, so 23 and 24 give "2324". Substring(2, 2) needs a year of at least
            // four digits.
            finYear = CModule.beginFinYear.Year; startYy = finYear.ToString().Substring(2, 2); 
            endYy=CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2); 
            string strFinYear,sqlQry;

            strFinYear = startYy + endYy; 
            // Adds one itemsStock row, one itemsopstock row and one itemsbatchStock row, with
            // batch "NA", for each itemsMaster row at location 1 with zero quantities. It then
            // adds an opening-stock row for every row in itemsbatchstock. The finyear is placed
            // into the SQL text as a number.
            sqlQry = "insert into itemsStock select itemId,igId,1,0,0,0,0,0,0,0,0 from itemsMaster;" +
                     "insert into itemsopstock(finyear,itemId,igId,locationId,opstocka) select " + strFinYear + ",itemId,igId,1,0 from itemsMaster;" +
                     "insert into itemsbatchStock(itemId,igId,locationid,opstocka,opstock,stock,stocka,damageA,damage, batchNo,expirydate,mrp,sp1,discountR,makerId,discountW,remotebatchId,origin,srcId,mwp,spw1) select itemId,igId,1,0,0,0,0,0,0,'NA','2031-12-31',0,0,0,0,0,0,'O',0,0,0 from itemsMaster;" +
                     "insert into itemsbatchOpstock select " + strFinYear + ",batchId,opstocka from itemsbatchstock;";
             // This runs after all three transactions have ended, so cmdT needs no Transaction.
             // There is no try around these batches, so an exception here leaves the handler.
             cmdT.CommandText = sqlQry;
             cmdT.ExecuteNonQuery();
             MessageBox.Show("Items Location/Batch/VsLocation, OK..");
             // Item masters whose igId is not in itemsgROUP are deleted first. Other tables are
             // then pruned by the text key itemId:igId, for example "12:3". The colon keeps item 1
             // in group 23 ("1:23") apart from item 12 in group 3 ("12:3").
             sqlQry = "DELETE from itemsMaster WHERE igId not in(select igId from itemsgROUP);" +
                    "DELETE from itemsSub where  convert(varchar,itemId)+':'+convert(varchar,igId) NOT in (select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsMaster);" +
                    "DELETE from itemsStock where  convert(varchar,itemId)+':'+convert(varchar,igId) NOT in (select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsMaster);" +
                    "DELETE from itemsopStock where  convert(varchar,itemId)+':'+convert(varchar,igId) NOT in (select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsMaster);" +
                    "DELETE from itemsbatchStock where  convert(varchar,itemId)+':'+convert(varchar,igId) NOT in (select convert(varchar,itemId)+':'+convert(varchar,igId) from itemsMaster);";
             cmdT.CommandText = sqlQry;
             cmdT.ExecuteNonQuery();
             MessageBox.Show("Orphan data from Master/sub.Items Location/Batch/VsLocation, removed OK..");
             // If any unitId in itemsMaster or itemsSub is NULL, the NOT IN test matches nothing
             // and no unit is deleted.
             cmdT.CommandText = "delete from units where unitId not in (select unitId from itemsMaster union select unitId from itemsSub)";
             cmdT.ExecuteNonQuery();
             MessageBox.Show("Orphan data from UNITS TABLE REMOVED, OK..");
		 

    		 // This warning is shown at the end of every run, whatever the earlier phases
    		 // reported.
    		 MessageBox.Show("Access Commoties cyId/May not tally with SQL Commoties cyId, [ITENTITY ISSUE]..","[IMPORTANT]");
    		}
		
		/// <summary>
		/// Filters keys typed into g2's editing control, once g2_EditingControlShowing has attached
		/// it.
		/// </summary>
		private void g2_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // The typed character is replaced by its uppercase form, so typing "y" puts "Y"
                // into the cell.
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                // A key is swallowed unless it is N, Y or backspace (8), the current cell value
                // has at most one character, and the cell is in column 4. Keys in every other
                // column are swallowed. A null cell value throws into the empty catch, which
                // leaves the key unhandled.
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || (g2.CurrentCell.Value.ToString().Length > 1 || g2.CurrentCell.ColumnIndex != 4))
                {
                    e.Handled = true;
                }
            } catch (Exception ) { }
        }
		
		/// <summary>
		/// Attaches the key filter to each editing control that g2 shows, so cell edits go through
		/// g2_KeyPress.
		/// </summary>
		private void g2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            try {
                e.Control.KeyPress += new KeyPressEventHandler(g2_KeyPress);
            } catch (Exception ) { }
        }
		
		/// <summary>
		/// Rebuilds menu bar entries from g2's rows in one transaction: remove entries that are no
		/// longer ticked, insert newly ticked ones, write permissions, then delete invalid user
		/// permissions.
		/// </summary>
		private void btnBuildMenubar_Click(object sender, EventArgs e) {
            string cmndtext="";
			DataGridViewRow r;
            SqlTransaction nt;
            int i, upd=0;
            bool isBillWsReq=false;
			// Answering No stops before any transaction is begun.
			if (MessageBox.Show("Have You Put Tick against Backup Menu?", "Menubar Buiding!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
            // The deletes, inserts and permission writes all share nt, so a failure anywhere
            // undoes every change made by this click.
            nt = DbModule.con.BeginTransaction();
    		cmdW.Transaction =nt;
            try {
            	cmdW.CommandText = "delete_menuBar_on_displayOrder";
    			cmdW.Parameters.Clear();
    			cmdW.Parameters.Add("@pDisplayOrder", SqlDbType.Int);
				// Stops one row short of RowCount, so the last grid row is never read. Rows with
				// the ynh column set to Y and the yn column set to N or blank are removed by
				// display order (the dy column).
				for (i=0; i<g2.RowCount-1; i++) {
	    			r = g2.Rows[i];
	    			// Only the yn cell is checked for null. A null ynh cell throws on ToString and
	    			// rolls back the build.
	    			if(r.Cells[yn].Value!=null && r.Cells[ynh].Value.ToString().Equals("Y")) {
		    			if(r.Cells[yn].Value.ToString().Equals("N") || r.Cells[yn].Value.ToString().Equals("")) {
			    			cmdW.Parameters[0].Value = r.Cells[dy].Value.ToString();
							cmdW.ExecuteNonQuery(); 
				}	}	}
				// Parameters are rebuilt for the insert procedure, because the delete loop used a
				// single @pDisplayOrder.
				cmdW.CommandText = "insert_menubar";
        		cmdW.Parameters.Clear();
				cmdW.Parameters.Add("@pMainmenu", SqlDbType.VarChar);
				cmdW.Parameters.Add("@pSubmenuA", SqlDbType.VarChar);
				cmdW.Parameters.Add("@pDisplayOrder", SqlDbType.Int);
				cmdW.Parameters.Add("@pFormname", SqlDbType.VarChar);
				cmdW.Parameters.Add("@pToolBarId", SqlDbType.Int);
				cmdW.Parameters.Add("@pMenuBarId", SqlDbType.Int);
				cmdW.Parameters.Add("@pPermissionId", SqlDbType.SmallInt);
				// Adds ticked rows (the yn column is Y) whose ynh column is N or blank. Cell
				// positions map to the parameter order. A null in any cell read here throws and
				// rolls back the whole build, including the deletions above.
				for (i=0; i<g2.RowCount-1; i++) {
	    			r = g2.Rows[i];
	    			if(r.Cells[yn].Value!=null && r.Cells[yn].Value.ToString().Equals("Y")) {
		    			if(r.Cells[ynh].Value.ToString().Equals("N") || r.Cells[ynh].Value.ToString().Equals("")) {
			    			cmdW.Parameters[0].Value = r.Cells[mm].Value.ToString();
			    			cmdW.Parameters[1].Value = r.Cells[sm].Value.ToString();
			    			cmdW.Parameters[2].Value = r.Cells[dy].Value.ToString();
			    			cmdW.Parameters[3].Value = r.Cells[fn].Value.ToString();
			    			cmdW.Parameters[4].Value = r.Cells[tbh].Value.ToString();
			    			cmdW.Parameters[5].Value = r.Cells[mbh].Value.ToString();
			    			cmdW.Parameters[6].Value = r.Cells[pih].Value.ToString();
							cmdW.ExecuteNonQuery(); 
							upd++;
                            // A row whose dy cell is "10415" sets the flag that triggers the
                            // locations insert after the transaction.
                            if (r.Cells[dy].Value.ToString() == "10415")
                                isBillWsReq = true;
				}	}	}
				
				// Permissions use the pih cell as id, the pn cell as text and the rmh cell as
				// remarks.
				cmdW.CommandText = "add_Permissionss_from_cleanUp";
                cmdW.Parameters.Clear();
    			cmdW.Parameters.Add("@pPermissionId", SqlDbType.SmallInt);
    			cmdW.Parameters.Add("@pPermission", SqlDbType.VarChar);
    			cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar);
			for (i=0; i<g2.RowCount-1; i++) {
    			r = g2.Rows[i];
    			// Only ticked rows with a non-empty permission text (the pn column) are written.
    			if(r.Cells[yn].Value!=null && r.Cells[yn].Value.ToString().Equals("Y") && !r.Cells[pn].Value.ToString().Equals("")) {
    			    			cmdW.Parameters[0].Value = r.Cells[pih].Value.ToString();
    			    			cmdW.Parameters[1].Value = r.Cells[pn].Value.ToString();
			    			cmdW.Parameters[2].Value = r.Cells[rmh].Value.ToString();
							cmdW.ExecuteNonQuery(); 
			}	}
				// Runs after the permission rows are written, inside the same transaction, with no
				// parameters.
				cmdW.CommandText = "delete_invalid_userPermissions";
				cmdW.Parameters.Clear();
				cmdW.ExecuteNonQuery(); 
                    nt.Commit();   MessageBox.Show("OK..");
            } 
            catch (Exception ex) {
                // The message asks the user to reopen the page, because g2's rows may no longer
                // match what is stored once the changes are rolled back.
                nt.Rollback(); MessageBox.Show(ex.Message.ToString(), "[Error: Close & Open this Page Again!!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
            // Runs after nt has ended, so cmdT needs no transaction. The flag is kept whether nt
            // was committed or rolled back, and any error from this insert is ignored.
            if (isBillWsReq)
            {
                try
                {
                    cmndtext = "insert into locations select * from locationsparent where fentry='BillNoWs'";
                    cmdT.CommandText = cmndtext;
                    cmdT.ExecuteNonQuery();
                }
                catch (Exception) { }
            }
		}
      #region Action
		/// <summary>
		/// When a cell is left and column 4 of the current row holds more than one character, only
		/// its first character is kept, in uppercase, so "yes" becomes "Y". A null value throws and
		/// is ignored.
		/// </summary>
		private void g2_CellLeave(object sender, DataGridViewCellEventArgs e) {
            try {
                if (g2.CurrentRow.Cells[4].Value.ToString().Length > 1) {
                    g2.CurrentRow.Cells[4].Value = g2.CurrentRow.Cells[4].Value.ToString().Substring(0, 1).ToUpper();
                }
            } catch (Exception ) { }
        }
      #endregion
		
	private void chkInventory2_CheckedChanged(object sender, EventArgs e) {
            Int32 i, j; 
            cmdR.CommandText = "create_menuBar_from_menuBarParent_for_clean_up";     
    		cmdR.Parameters.Clear();   
     		cmdR.Parameters.Add("@pInv", SqlDbType.Char).Value="Y";
    		SqlDataReader odR = cmdR.ExecuteReader();
		i = -1;
		while(odR.Read()) {
			// Each returned value ticks only the first g2 row whose column 3 matches it. As in the
			// other loops, the last row is skipped.
			for (j = 0; j < g2.RowCount - 1; j++) {
				if(g2.Rows[j].Cells[3].Value.ToString().Equals(odR[0].ToString())) {
					g2.Rows[j].Cells[4].Value="Y"; break;
			}	}
		}
		odR.Close();
        }
		
		/// <summary>
		/// Copies item masters and sub items from the source database into DbModule.con, then seeds
		/// stock and batch rows, in the same phase order as the Access import but with no group
		/// phase.
		/// </summary>
		private void btnReadSqlServer_Click(object sender, EventArgs e) {
            // The source connection string is read from the cleanUpSourceConnection app setting.
            // Opening it fails before any transaction is begun.
            SqlConnection sqlConn2 = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["cleanUpSourceConnection"]);
            sqlConn2.Open();
            SqlCommand cmdQ = new SqlCommand(); cmdQ.Connection = DbModule.con;cmdQ.CommandType = CommandType.StoredProcedure;  
            SqlCommand cmdY = new SqlCommand(); cmdY.Connection = DbModule.con;cmdY.CommandType = CommandType.StoredProcedure;  
    		  
            SqlCommand SQLcmd1 = new SqlCommand(); SQLcmd1.Connection = sqlConn2; 
            SqlDataReader sqlCmdReader1 = null;
            SqlTransaction tR;
            int rowCounter;string unit;
				//*******************************Inserting Records for Items Master
				tR = DbModule.con.BeginTransaction(); cmdQ.Transaction = tR;
				try {
				  cmdQ.CommandText = "add_edit_itemsMaster";
					cmdQ.Parameters.Clear();
					cmdQ.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = "Y";
					cmdQ.Parameters.Add("@pItemId", SqlDbType.Int);
					cmdQ.Parameters.Add("@pItem", SqlDbType.VarChar);
					cmdQ.Parameters.Add("@pIgId", SqlDbType.Int);
					cmdQ.Parameters.Add("@pUnit", SqlDbType.VarChar);
					cmdQ.Parameters.Add("@pRuRatio", SqlDbType.Float);
					cmdQ.Parameters.Add("@pPr", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pMwp", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSp1", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pDiscount", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSp2", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSp3", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSize", SqlDbType.VarChar).Value="NA";
					cmdQ.Parameters.Add("@pColor", SqlDbType.VarChar).Value="NA";
					cmdQ.Parameters.Add("@pType",SqlDbType.VarChar).Value="NA";
					cmdQ.Parameters.Add("@pMaker", SqlDbType.VarChar).Value = "NA";
					cmdQ.Parameters.Add("@pPrA", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value=1;
					cmdQ.Parameters.Add("@pCoCommissionRate", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSchDrug", SqlDbType.TinyInt).Value=0;
					cmdQ.Parameters.Add("@pExFromRol", SqlDbType.TinyInt).Value = 0;
                    cmdQ.Parameters.Add("@pExempted",SqlDbType.TinyInt).Value=0;
					cmdQ.Parameters.Add("@pMedical",SqlDbType.TinyInt).Value=1;
					cmdQ.Parameters.Add("@pStockOk", SqlDbType.TinyInt).Value = 0;
					cmdQ.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdQ.Parameters.Add("@pBrandId", SqlDbType.SmallInt).Value = 0;
                    cmdQ.Parameters.Add("@pContent", SqlDbType.VarChar).Value = "NA";
                    cmdQ.Parameters.Add("@pEleCode", SqlDbType.VarChar).Value = "NA";
                    cmdQ.Parameters.Add("@pWarranty", SqlDbType.VarChar).Value = "NA";
                    SQLcmd1.CommandText = "SELECT * FROM itemsMaster order by igId";
                    sqlCmdReader1 = SQLcmd1.ExecuteReader();
                    rowCounter = 0;unit = "";
                    while (sqlCmdReader1.Read())
                    {
                        rowCounter++;
  						// Unit mapping for this source: 2 → PIECE, 4 → KG, 5 → LITTER. Every other
  						// id, including 1, gives PACKET.
  						unit = "PACKET";
						if(Int32.Parse(sqlCmdReader1["unitId"].ToString()) == 2) {
							unit = "PIECE";
						} 
						else if (Int32.Parse(sqlCmdReader1["unitId"].ToString()) == 4) {
							unit = "KG";
						}
						else if (Int32.Parse(sqlCmdReader1["unitId"].ToString()) == 5) {
							unit = "LITTER";
						} 
                        cmdQ.Parameters[1].Value = sqlCmdReader1["itemId"].ToString();
                        cmdQ.Parameters[2].Value = sqlCmdReader1["item"].ToString();
                        // igId is copied as it is, with no remapping, so the target must already
                        // hold groups with the same ids.
                        cmdQ.Parameters[3].Value = sqlCmdReader1["igId"].ToString();
							cmdQ.Parameters[4].Value = unit;
							cmdQ.Parameters[5].Value = sqlCmdReader1["ruRatio"].ToString();
							cmdQ.ExecuteNonQuery();
                    }
                    sqlCmdReader1.Close();
                    tR.Commit();
                MessageBox.Show("Items Master, OK.." + rowCounter.ToString() + " entries..");
				}
				catch (Exception ex) {
		          tR.Rollback();
                  MessageBox.Show(ex.Message.ToString());
				}
				tR = DbModule.con.BeginTransaction();cmdQ.Transaction = tR;
				try {
					cmdQ.CommandText = "add_edit_itemsSub";
         			cmdQ.Parameters.Clear();
	      			cmdQ.Parameters.Add("@pInsert", SqlDbType.Char, 1).Value = "Y";
	      			cmdQ.Parameters.Add("@pItemId", SqlDbType.Int);
	      			cmdQ.Parameters.Add("@pIgId", SqlDbType.Int);
	      			cmdQ.Parameters.Add("@pUnit", SqlDbType.VarChar);
					cmdQ.Parameters.Add("@pMrp", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSp1", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pDiscount", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSp2", SqlDbType.Float).Value=0;
					cmdQ.Parameters.Add("@pSp3", SqlDbType.Float).Value=0;
			        SQLcmd1.CommandText = "SELECT * FROM itemsSub order by igId";
                    sqlCmdReader1 = SQLcmd1.ExecuteReader();
                    rowCounter = 0; unit = "";
                    while (sqlCmdReader1.Read())
                    {
                        rowCounter++; 
							cmdQ.Parameters[1].Value = sqlCmdReader1["itemId"].ToString();
							cmdQ.Parameters[2].Value = sqlCmdReader1["igId"].ToString();
							cmdQ.Parameters[3].Value = unit;
							cmdQ.ExecuteNonQuery();
                    }
                    sqlCmdReader1.Close();
                    tR.Commit();
                MessageBox.Show("Items SUB, OK.." + rowCounter.ToString() + " entries..");
				}
				catch (Exception ex) {
		          tR.Rollback();
                  MessageBox.Show(ex.Message.ToString());
				}
                string s1, s2;int s;
                s = CModule.beginFinYear.Year; s1 = s.ToString().Substring(2, 2);
                s2 = CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2);
                // These inserts run after both transactions have ended. They give each itemsMaster
                // row a stock row and an opening-stock row at location 1, with the finyear built
                // as in the Access import.
                cmdT.CommandText = "INSERT INTO itemsStock(itemId,igId,locationId) select itemId,igId,1 FROM itemsMaster;" +
                                    "insert into itemsopstock(finyear,itemId,igId,locationId,opstocka) select " + s1 + s2 + ",itemId,igId,1,0 from itemsMaster;";
                                                                 
                cmdT.ExecuteNonQuery();
                s1 = CModule.beginFinYear.Year.ToString().Substring(2, 2); 
                s2 = CModule.beginFinYear.AddYears(1).Year.ToString().Substring(2, 2); 
                s2 = s1 + s2; 
              // expiryDate is the server's current date plus 15*365 = 5475 days.
              cmdT.CommandText = "INSERT INTO itemsBatchStock(itemId,igId,locationId,stockA,batchNo,expiryDate,mrp,sp1,discountR,makerId,discountW) select itemId,igId,1,0 AS opStockA,'NA' AS batchNo,getDate()+(15*365) AS expiryDate,0 as mrp,0 as sp1,0 as discountR,0 as makerId,0 as discountW FROM itemsMaster;" +
                                    "insert into itemsbatchOpstock select " + s2 + ",batchId,opstocka from itemsbatchstock;";      
                  cmdT.ExecuteNonQuery();
                  MessageBox.Show("Items Stock/Batch, OK..");
	}	
	
	/// <summary>
	/// Writes one permission for each g4 row, except the last, whose column 3 is Y in either case
	/// and whose column 2 is not empty. Columns 1, 2 and 4 supply id, text and remarks. All rows
	/// share one transaction.
	/// </summary>
	void btnPermission_Click(object sender, EventArgs e) {
              SqlTransaction tR; tR = DbModule.con.BeginTransaction();cmdW.Transaction = tR;
              DataGridViewRow r;
              try 
              {
        			cmdW.CommandText = "add_Permissionss_from_cleanUp";
                               cmdW.Parameters.Clear();
    			cmdW.Parameters.Add("@pPermissionId", SqlDbType.SmallInt);
    			cmdW.Parameters.Add("@pPermission", SqlDbType.VarChar);
    			cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar);
        			for (int i=0; i<g4.RowCount-1; i++) {
	        			r = g4.Rows[i];
	              // A null cell in column 2 or 3 throws and rolls back every permission written by
	              // this click.
	              if(r.Cells[3].Value.ToString().ToUpper().Equals("Y") && (!r.Cells[2].Value.ToString().Equals(""))) {
	              			cmdW.Parameters[0].Value = r.Cells[1].Value.ToString();
				cmdW.Parameters[1].Value = r.Cells[2].Value.ToString();
				cmdW.Parameters[2].Value = r.Cells[4].Value.ToString();
                        cmdW.ExecuteNonQuery(); 
          }	}	
                     tR.Commit();MessageBox.Show("OK..");
                } catch (Exception ex) {
                    tR.Rollback(); MessageBox.Show(ex.Message.ToString());
                }
		}
		
		/// <summary>
		/// Blanks column 3 on every g4 row but the last, so a following btnPermission_Click writes
		/// nothing until rows are marked again.
		/// </summary>
		void btnClear2_Click(object sender, EventArgs e) {
              for (int i=0; i<g4.RowCount-1; i++) {
	          		g4.Rows[i].Cells[3].Value = ""; 
        	}	
	
		}
    
    }
}
