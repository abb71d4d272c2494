/*
 * Records a manufacturing run ("Mfg Trip"): the raw materials it consumes, its expected output
 * and, once finished, the quantity put into stock. btnAddCon_Click handles both Add and Edit. It
 * validates the form and grid, then writes the consumption master, its lines, the trip row and,
 * for a finished run, a finished-products entry, all in one transaction that is retried up to
 * three times. btnConSearch_Click loads a run by Ref No into the form and grid and leaves its
 * srcId in btnRemoveCon.Tag, which btnRemoveCon_Click needs. Reads go through cmdR and writes
 * through cmdW and cmdT on DbModule.con, and the formLoaded flag keeps change handlers quiet while
 * fields are loaded.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelLibrary.BinaryDrawingFormat;
using ExcelLibrary.SpreadSheet;

namespace Welsaren
{
        public partial class BakeTripMaster : System.Windows.Forms.Form
        {
                        // Grid g1 columns: 0 serial, 1 itemId, 2 igId, 3 code, 4 item, 5 qty, 6 rate, 7
                        // amount, 8 stock shown, 9 ruRatio, 10 stock as "packs/broken", 11 unit. The fields
                        // stand in BakeTripMaster.cs and .2.


									private void btnAddCon_Click(object sender, System.EventArgs e)
									{
										// The same handler serves Add and Edit; every later branch
										// on sender == btnEditCon or btnAddCon picks the path, so
										// a click from any other button runs neither the remove
										// step nor the "Y" add flag.
										mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
										int i = 0, entryItems = 0, serialNo = 0, igId = 0, itemId = 0;
										float qty = 0;
										string batchId = "0";
										DataGridViewRow dgr;
										string amt = "0", msg="";
										string[] sp = null;
										// isTry is the date-time stamp saved as the last-modified
										// date id on the master rows; a value of "0" stops the
										// save before anything is written.
										string isTry = CModule.dateTimeId();
										string srcId = "0";
										string finSrcId = "0";
										string prType = "PR";
										// Purchase-rate source saved on the trip row: "PR" by
										// default, "LR" or "LC" when those options are ticked,
										// with LR checked first.
										if(optLastRate.Checked) { prType = "LR";} else if(optLc.Checked) { prType = "LC";}
										if(isTry.Equals("0"))
										{
												MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
												return;
										}
										
										try
										{
  										// Both checks run before any database work, so a missing
  										// Ref No or In Charge leaves the progress bar visible and
  										// nothing written.
  										if(txtEntryNo.Text.Trim().Equals("") || cmbEmpNo.Text.Equals("-Select One-"))
                          {
                          MessageBox.Show("Error!!! Ref No/[In Charge] Missing", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                          return;
                          }

											if(!cmbStatus.Text.Equals("Finished"))
											{
													 // float.Parse throws on empty or non-numeric text.
													 // The outer catch then shows the error and hides
													 // the progress bar.
													 if(float.Parse(txtFinQty.Text) == 0 || float.Parse(txtFinRate.Text) == 0)
                           {
                           MessageBox.Show("Error!!! Expected Finished Qty/Final Product Rate Missing..", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           return;
                           }
											}
											 // For a Finished run only the actual quantity to
											 // stock is required; the expected quantity and rate
											 // checks above are skipped.
											 if(cmbStatus.Text.Equals("Finished") && float.Parse(txtToStock.Text)== 0)
                       {
                       MessageBox.Show("Error!!! Actual Finished Qty Missing..", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                       return;
                       }
  										// Rows.Count-1 leaves out the grid's trailing new-entry
  										// row. Any non-empty quantity counts here, even zero,
  										// while the checks and writes below only use quantities
  										// above 0.
  										for(i=0; i<g1.Rows.Count-1; i++)
                         {
                         dgr = g1.Rows[i];
                         //Qty
                         if(dgr.Cells[5].Value != null && !dgr.Cells[5].Value.ToString().Equals(""))
                         		entryItems = entryItems + 1;
                         }

		            // Stock and pack checks apply while a run is Started or in progress, or when a
		            // run is added directly as Finished; editing an existing run into Finished
		            // skips them, because no consumption is rewritten on that path.
		            if(cmbStatus.Text.Equals("Started") || cmbStatus.Text.Equals("Work-in-Progress") || (sender == btnAddCon && cmbStatus.Text.Equals("Finished")))
		            {
		                  for(i=0; i<g1.Rows.Count-1; i++)
		                  {
		                  dgr = g1.Rows[i];
		                  if(dgr.Cells[5].Value != null && !dgr.Cells[5].Value.ToString().Equals("") && float.Parse(dgr.Cells[5].Value.ToString()) > 0)
		                      {
		                      amt = dgr.Cells[5].Value.ToString().Equals("")?"0":dgr.Cells[5].Value.ToString();

		                      // amt becomes the quantity in base units: entered quantity times
		                      // ruRatio (column 9), for example 2 packs at ratio 12 gives 24.
		                      amt = (float.Parse(amt) * float.Parse(dgr.Cells[9].Value.ToString())).ToString();

                          // Column 10 holds stock as "packs/broken". For "3/4" at ratio 12 the
                          // available quantity is 3*12+4 = 40, so 24 passes and 41 would be
                          // rejected.
                          sp = dgr.Cells[10].Value.ToString().Split('/');//for Ruratio
                          qty = float.Parse(sp[0]) * float.Parse(dgr.Cells[9].Value.ToString());
                          if(sp.Length > 1) qty = qty+ float.Parse(sp[1]);//Broken Qty

		                      // A base quantity of 0 also fails, so a row whose ratio is 0 is
		                      // rejected here.
		                      if(float.Parse(amt) == 0 || qty < float.Parse(amt))
		                          {
				                        msg = " [Stock:" + dgr.Cells[10].Value.ToString() + " " + dgr.Cells[11].Value.ToString() + "]";
				                        MessageBox.Show("Invalid Quantity/Stock at S#:" + (i+ 1).ToString() + msg,"[Invalid Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Error);
								                return;
		                          }
		                       // For pack items the base quantity is multiplied by the ratio again
		                       // and rejected if the result prints with a decimal point: 0.01 at
		                       // ratio 12 gives 0.12, then 1.44, so it fails, while 2.5 gives 30
		                       // and then 360, so it passes.
		                       if(!dgr.Cells[9].Value.ToString().Equals("1"))
								              {
								              msg = (float.Parse(amt)* float.Parse(dgr.Cells[9].Value.ToString())).ToString();
								              if(msg.Contains(".")) //pack exact quantities
								              	{
										              msg = "For Pack " + dgr.Cells[9].Value.ToString() + ", Qty " + amt + " is incorrect.. [ See Help in Purchases for Valid Qty entry]";
										              MessageBox.Show(msg,"Invalid Quantity at S#" + (i+ 1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  return;
								              	}
								              }
		                      }
		                  }

		                  // Reached only on the consumption path above, so a run edited to
		                  // Finished needs no quantities in the grid.
		                  if(entryItems == 0)
		                  	{
		                    msg = "No Raw Material Seleted for Mfg Process.  Type Qty against atleast one Item..";
		                    MessageBox.Show(msg,"Raw Material Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
		                  	}
		            }

										// ##EDIT
									if(sender == btnEditCon)
										{
										// Edit finds the existing run by Ref No, with quotes
										// doubled for the SQL text; a result of "0" is treated as
										// no such run and stops the save.
										srcId = DbModule.getSingleFieldT("consumptionMaster", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
										if(srcId.Equals("0")) { MessageBox.Show("Error!!! Invalid Ref No", "Ref No Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;}
										}
	
										if(cmbStatus.Text.Equals("Finished"))
										{
										sp = DbModule2.getIgIdItemId(lblItem.Tag.ToString()).Split(';');
										cmdR.CommandText = "get_batchId_on_batchNo";
		                cmdR.Parameters.Clear();
		                // The batch is looked up by the product's prodId, the login location and
		                // batch number "NA", outside any transaction, before the write loop
		                // starts.
		                cmdR.Parameters.Add("@pProdId", SqlDbType.Int).Value = DbModule.getSingleFieldT("itemsMaster", "prodId", "igId=" + sp[0] + " and itemId=" + sp[1]);
		                cmdR.Parameters.Add("@pLocationId", SqlDbType.Int).Value = DbModule.loginLocationId;
		                cmdR.Parameters.Add("@pBatchNo", SqlDbType.VarChar, 20).Value = "NA";
		                batchId = cmdR.ExecuteScalar().ToString();
										}

										// The confirmation comes after all checks and lookups, so
										// answering No leaves nothing written.
										if(askB4SavingIm)
										{
          							if(MessageBox.Show("Continue with Saving?", "[Mfg Trip]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                      return;
										}

										// Up to three attempts, each in a fresh transaction; done
										// is set only after a commit, and the break after a commit
										// also leaves the loop.
										int tries = 1;
										bool done=false;
                while(tries<=3 && !done)
                {
		                  if(sender == btnAddCon && chkAuto.Checked)
		                  	{
		                  		// On auto numbering a new Ref No is taken on every attempt, so a
		                  		// retry after a duplicate-number failure saves under the next
		                  		// number rather than the one that clashed.
		                  		txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);
					                  if(txtEntryNo.Text.Trim().Equals("") || txtEntryNo.Text.Trim().Equals("0"))
					                      {
					                      MessageBox.Show("Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]", "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
					                      return;
					                      }

		                  	}

											//Begin Transaction
											SqlTransaction transaction = DbModule.con.BeginTransaction();
											// Every cmdW call below joins this transaction, so a
											// failure anywhere rolls back the stock changes, the
											// lines and the master together.
											cmdW.Transaction = transaction;
											try
											{
                        if(cmbStatus.Text.Equals("Started") || cmbStatus.Text.Equals("Work-in-Progress") || (sender == btnAddCon && cmbStatus.Text.Equals("Finished")))
                        {
													// On Edit the old consumption is put back into stock
													// before the master and lines are written again, so
													// its quantities are not taken out twice.
													if(sender == btnEditCon) //--Remove
													{
														cmdW.CommandText = "update_stock_on_consumption_remove";
														cmdW.Parameters.Clear();
														cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
														cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
														cmdW.ExecuteNonQuery();
													}

													// Returns the run's srcId: on Add srcId is "0" going
													// in and the new id comes back; on Edit the
													// looked-up id is passed. The lines and trip row
													// below are keyed by it.
													cmdW.CommandText= "add_edit_consumptionMaster";
													cmdW.Parameters.Clear();
													cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
													cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
													cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
													cmdW.Parameters.Add("@pAmount",	SqlDbType.Float).Value =(txtTotal.Text.Equals(""))?"0":txtTotal.Text;
													cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
													cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = (cmbEmpNo.Text.Equals("-Select One-"))? "NA" :cmbEmpNo.Text;
													cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
													cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = isTry;
													cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("-Remarks-"))? "NA" :txtRemarks.Text;
													cmdW.Parameters.Add("@pTime", SqlDbType.VarChar).Value = (txtTime.Text.Equals(""))? "00:00" :txtTime.Text;
													srcId = cmdW.ExecuteScalar().ToString();
													
													mainPgbar.Value = 100;
													// Parameters are added once and then set by position
													// in the loop: 0 srcId and 6 locationId stay fixed,
													// while 1 to 5, 7 and 8 change per row.
													cmdW.CommandText = "add_consumptionSub_edit_itemsBatchStock_edit_itemstock";
													cmdW.Parameters.Clear();
													cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
													cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
													cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
													cmdW.Parameters.Add("@pQuantity", SqlDbType.Float);
													cmdW.Parameters.Add("@pRate", SqlDbType.Float);
													cmdW.Parameters.Add("@pSlNo", SqlDbType.Int);
													cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
													cmdW.Parameters.Add("@pBatchId", SqlDbType.Int);
													cmdW.Parameters.Add("@pduration", SqlDbType.Float);
	
													// serialNo counts only rows with a quantity above 0,
													// so saved lines are numbered 1, 2, 3 with no gaps
													// even when grid rows are skipped.
													for(i=0; i<g1.Rows.Count-1; i++)
														  {
														  dgr = g1.Rows[i];
														  //Qty
														  if(dgr.Cells[5].Value != null && !dgr.Cells[5].Value.ToString().Equals("") && float.Parse(dgr.Cells[5].Value.ToString()) > 0)
														  		{
														  		serialNo = serialNo + 1;
														  		amt = "0";
														  		itemId = int.Parse(dgr.Cells[1].Value.ToString());
														  		igId = int.Parse(dgr.Cells[2].Value.ToString());
						
						              	// The saved quantity is in base units (quantity times
						              	// ruRatio); the rate from column 6 is saved as entered,
						              	// with "0" used when it is empty.
						              	amt = (float.Parse(dgr.Cells[5].Value.ToString()) * float.Parse(dgr.Cells[9].Value.ToString())).ToString();
														  		
														  		cmdW.Parameters[1].Value = itemId;
														  		cmdW.Parameters[2].Value = igId;
														  		cmdW.Parameters[3].Value = amt;
														  		cmdW.Parameters[4].Value = (dgr.Cells[6].Value.ToString().Equals(""))?"0":dgr.Cells[6].Value.ToString();
														  		cmdW.Parameters[5].Value = serialNo;
														  		cmdW.Parameters[7].Value = "0";
														  		cmdW.Parameters[8].Value = "0";//no duration on baking category
														
														  		//Add Stock as (key)batchId varies
														  		cmdW.ExecuteNonQuery();
														  		}
														 }
														

														// Written after the lines, with the status, finish
														// date and expected quantity; @pAdd tells the
														// procedure whether this is the first save of the
														// run ("Y") or an edit ("N").
														cmdW.CommandText = "add_edit_mfgTripMaster";
														cmdW.Parameters.Clear();
														cmdW.Parameters.Add("@pConSrcId", SqlDbType.Int).Value = srcId;
														cmdW.Parameters.Add("@pMfgTrip", SqlDbType.VarChar).Value = cmbMfgTrip.Text;
														cmdW.Parameters.Add("@pCutoff", SqlDbType.Float).Value = (lblCutOff.Tag.ToString().Equals(""))? "0" : lblCutOff.Tag.ToString();
														cmdW.Parameters.Add("@pPrType", SqlDbType.VarChar).Value = prType;
														cmdW.Parameters.Add("@pRate", SqlDbType.Float).Value = (txtFinRate.Text.Equals(""))? "0" : txtFinRate.Text;
														cmdW.Parameters.Add("@pRateType", SqlDbType.SmallInt).Value = cmbRateType.Text;
														cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus.Text;
														cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpFinishDate.Value.ToLongDateString();
														cmdW.Parameters.Add("@pStatusTime", SqlDbType.VarChar).Value = (txtFinishTime.Text.Equals(""))? "00:00" : txtFinishTime.Text;
														cmdW.Parameters.Add("@pFinQty", SqlDbType.Float).Value = (txtFinQty.Text.Equals(""))? "0" : txtFinQty.Text;
														cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == btnAddCon)? "Y" : "N";
														cmdW.ExecuteNonQuery();

														//--Ref No--
										    if(sender == btnAddCon && chkAuto.Checked)
										    	{
													// Stores the Ref No just used as the location's last
													// consumption number, inside the same transaction,
													// so a rollback does not advance the sequence.
													cmdW.CommandText = "update_entryNo_on_locationId";
													cmdW.Parameters.Clear();
													cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar).Value = "consumptionNo";
													cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
													cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
													cmdW.ExecuteNonQuery();
										    	}
                        } //end if Started or Wip

				// When an existing run is edited to Finished, the block above is skipped and srcId
				// is still the id looked up by Ref No; when a run is added directly as Finished it
				// is the new master id.
				if(cmbStatus.Text.Equals("Finished"))
				{
															// Always inserts a new finished-products master
															// (srcId 0) under the same Ref No and returns its id
															// in finSrcId for the line and trip update below.
															cmdW.CommandText= "add_edit_finishedProductsMaster";
															cmdW.Parameters.Clear();
															cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
															cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
															cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
															cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = (cmbEmpNo.Text.Equals("-Select One-"))? "NA" :cmbEmpNo.Text;
															cmdW.Parameters.Add("@pAmount",	SqlDbType.Float).Value =(txtTotal.Text.Equals(""))?"0":txtTotal.Text;
															cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFinishDate.Value.ToLongDateString();
															cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
															cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = isTry;
															cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = (txtRemarks.Text.Equals("-Remarks-"))? "NA" :txtRemarks.Text;
															cmdW.Parameters.Add("@pTime", SqlDbType.VarChar).Value = (txtFinishTime.Text.Equals(""))? "00:00" :txtFinishTime.Text;
															finSrcId =cmdW.ExecuteScalar().ToString();
															// The finished product goes into stock as one line:
															// quantity from "Qty to Stock", the final rate, the
															// batch found before the loop, and an expiry 20
															// years after the system date.
															cmdW.CommandText= "add_finishedProductsSub_add_edit_itemsBatchStock_add_edit_itemstock";
															cmdW.Parameters.Clear();
															cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = finSrcId;
															cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = sp[1];
															cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value =  sp[0];
															cmdW.Parameters.Add("@pQuantity", SqlDbType.Float).Value = (txtToStock.Text.Equals(""))? "0" : txtToStock.Text;
															cmdW.Parameters.Add("@pRate", SqlDbType.Float).Value = (txtFinRate.Text.Equals(""))? "0" : txtFinRate.Text;
															cmdW.Parameters.Add("@pSlNo", SqlDbType.Int).Value = 1;
															cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
															cmdW.Parameters.Add("@pBatchId", SqlDbType.Int).Value = batchId;
															cmdW.Parameters.Add("@pBatchNo", SqlDbType.VarChar).Value = "NA";
															cmdW.Parameters.Add("@pExpiryDate", SqlDbType.SmallDateTime).Value =CModule.systemDate.AddYears(20);
															cmdW.ExecuteNonQuery();

															// Links the trip row to its finished-products entry
															// and records the actual quantity and the Finished
															// status.
															cmdW.CommandText = "update_mfgTripMaster";
															cmdW.Parameters.Clear();
															cmdW.Parameters.Add("@pConSrcId", SqlDbType.Int).Value = srcId;
															cmdW.Parameters.Add("@pFinSrcId", SqlDbType.Int).Value = finSrcId;
															cmdW.Parameters.Add("@pFinQty2", SqlDbType.Float).Value = (txtToStock.Text.Equals(""))? "0" : txtToStock.Text;
															cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = cmbStatus.Text;
															cmdW.Parameters.Add("@pStatusDate", SqlDbType.SmallDateTime).Value = dtpFinishDate.Value.ToLongDateString();
															cmdW.Parameters.Add("@pStatusTime", SqlDbType.VarChar).Value = (txtFinishTime.Text.Equals(""))? "00:00" : txtFinishTime.Text;
															cmdW.ExecuteNonQuery();

															
										    }//end if Finished
										    // After the commit the run can no longer be added,
										    // edited or removed from this screen until the form is
										    // loaded again; only Print stays enabled.
										    done=true;
												transaction.Commit();
												mainPgbar.Visible = false;
												MessageBox.Show("OK..");
										    // Fills in the next auto number after the one just
										    // stored.
										    if(sender == btnAddCon && chkAuto.Checked)
										    	{txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId); }

												// Refreshes the finished product's stock label from
												// sp, which still holds the finished item's igId and
												// itemId.
												if(cmbStatus.Text.Equals("Finished"))
												  {
													cmdR.CommandText = "get_currStock_unit_on_itemId_igId";
													cmdR.Parameters.Clear();
													cmdR.Parameters.Add("@pItemId", SqlDbType.Int).Value = sp[1];
													cmdR.Parameters.Add("@pIgId", SqlDbType.Int).Value = sp[0];
													cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
													lblCurrStock.Text = "Stock:" + cmdR.ExecuteScalar().ToString();
													}
										    
												btnAddCon.Enabled = false;
												btnEditCon.Enabled=false;
												btnRemoveCon.Enabled = false;
												btnPrint.Enabled =true; 
	
										    break;	
										    
											}
                     catch(Exception ex)
                     		{
                     		// On Add srcId goes back to "0" so the next attempt inserts a new
                     		// master instead of reusing an id from the rolled-back one.
                     		done=false;
                        transaction.Rollback();
                        if(sender == btnAddCon) srcId="0";
                        tries++;
                        // Only the second failure reaches this block; a third failure makes tries
                        // 4 and the loop ends without another message.
                        if(tries==3)
                        	{
                        	// An error text containing "UQ" is treated as a duplicate Ref No;
                        	// answering No sets tries to 4 to stop retrying, and Yes lets one more
                        	// attempt run.
                        	if(ex.ToString().Contains("UQ"))
                        		{
                        		msg ="Duplicate Ref#:" + txtEntryNo.Text + "\n [To Change this Sequence, Settings->Bill/Receipt No]\n [Also Ensure Logged into proper Location]";
		                        if(MessageBox.Show(msg + "\nContinue to Save?", "Duplicate Ref No!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
		                        	tries=4;
	                        	}
	                        else
                          MessageBox.Show(ex.Message.ToString());
	                        
	                        
                        	}
											}//end catch
                }
                }
								catch(Exception ex) { mainPgbar.Visible = false; MessageBox.Show(ex.Message.ToString()); }
									}
										
								/// <summary>
								/// Shows the chosen employee's name. It does nothing while
								/// formLoaded is false, which btnConSearch_Click uses to set the
								/// number without a lookup; lookup errors leave the label
								/// unchanged.
								/// </summary>
								private void cmbEmpNo_SelectedIndexChanged(object sender, System.EventArgs e)
              {
               if(!cmbEmpNo.Text.Equals("-Select One-") && formLoaded)
               	{
                try
                {
                  cmdR.CommandText = "select_employee_on_employeeNo";
                  cmdR.Parameters.Clear();
                  cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                  lblEmpNo.Text= cmdR.ExecuteScalar().ToString();
                }
                catch(Exception) { }
               	}
              }
							
								/// <summary>
								/// Removes the run loaded by Ref No, in one transaction: its raw material
								/// goes back into stock as Edit puts it back, then its lines, trip row and
								/// master are deleted.
								/// </summary>
								private void btnRemoveCon_Click(object sender, System.EventArgs e)
								{
								// Tag holds the srcId set by a search; with no search done it is
								// null and nothing is removed.
								if(btnRemoveCon.Tag == null) { MessageBox.Show("Error!!! Invalid Ref No", "Ref No Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return;}
								if(MessageBox.Show("Remove this Mfg Trip?", "[Mfg Trip]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
									return;
								SqlTransaction transaction = DbModule.con.BeginTransaction();
								// Both commands must join the transaction because the stock update
								// and the deletes run on different command objects.
								cmdW.Transaction = transaction; cmdT.Transaction = transaction;
								try
								{
									// Uses the same stock reversal as Edit, so the run's raw
									// material returns to stock before its rows are gone.
									cmdW.CommandText = "update_stock_on_consumption_remove";
									cmdW.Parameters.Clear();
									cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = btnRemoveCon.Tag.ToString();
									cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
									cmdW.ExecuteNonQuery();
									// Lines and the trip row are deleted before the master they
									// point to.
									cmdT.CommandText = "delete from consumptionSub where srcId=@pSrcId;delete from mfgTripMaster where conSrcId=@pSrcId;delete from consumptionMaster where srcId=@pSrcId";
									cmdT.Parameters.Clear();
									cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = btnRemoveCon.Tag.ToString();
									cmdT.ExecuteNonQuery();
									transaction.Commit();
								}
								catch(Exception ex)
								{
									transaction.Rollback();
									MessageBox.Show(ex.Message.ToString());
									return;
								}
								finally { cmdW.Transaction = null; cmdT.Transaction = null; }
								MessageBox.Show("OK..");
								// Clears the form after a successful removal; after an error the
								// method returns first and the form keeps the loaded run.
								btnClear_Click(sender, e);
								}

								private void btnConSearch_Click(object sender, System.EventArgs e)
								{
								mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
								DataGridViewRow dgr;
								string srcId = "0";
								int a = -1;
								SqlDataReader sr = null;
								string purRateType = "PR";
								string amt="0";
								string[] sp = null;
								float qty = 0;
                   // Only a click on the search button itself loads anything; a call with any
                   // other sender does nothing.
                   if(sender == btnConSearch)
                   	{
                   	try
                     {
                      cmdR.CommandText = "select_consumptionMasterDetails_on_entryNo";
                  		cmdR.Parameters.Clear();
                  		cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
											sr = cmdR.ExecuteReader();
											// If no master row matches, srcId stays "0" and the
											// trip and grid loading below is skipped.
											if(sr.Read())
												{
												txtTotal.Text = string.Format(fmtStr, sr["total"]);
												dtpDate.Text = sr["fdate"].ToString();
												txtTime.Text = sr["ftime"].ToString();
												srcId = sr["srcId"].ToString();
												txtRemarks.Text = (sr["remarks"].ToString().Equals("NA"))? "" : sr["remarks"].ToString();
												// formLoaded is turned off around setting the
												// employee number so cmbEmpNo_SelectedIndexChanged
												// skips its lookup; the name is then taken from the
												// same row.
												formLoaded = false;
												cmbEmpNo.Text = sr["employeeNo"].ToString();
												formLoaded = true;
												lblEmpNo.Text = sr["employee"].ToString();
												}
											sr.Close();

									mainPgbar.Value = 100;
											
                  if(!srcId.Equals("0"))
                  	{
										cmdR.CommandText = "get_mfgTripMaster_details_on_SrcId";
                		cmdR.Parameters.Clear();
                		cmdR.Parameters.Add("@pConSrcId", SqlDbType.VarChar).Value = srcId;
                		cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
										
                		sr = cmdR.ExecuteReader();
                		if(sr.Read())
	                			{	
	                			// The cut-off is kept in Tag with two decimals and saved from
	                			// there as @pCutoff, while the label shows the raw value.
	                			lblCutOff.Tag = string.Format("{0:0.00}", float.Parse(sr["cutoff"].ToString()));
		                    	lblCutOff.Text = sr["cutoff"].ToString() + " % of Total";
		                    	lblItem.Text ="[" + sr["code"].ToString() + "] " + sr["item"].ToString() + "/" + sr["unit"].ToString();
		                    	// The item code kept in Tag is what btnAddCon_Click later turns
		                    	// into the finished product's igId and itemId.
		                    	lblItem.Tag = sr["code"].ToString();
		                    	lblCurrStock.Text = "Stock:" + sr["CurStock"].ToString() + "/" + sr["unit"].ToString();
		                    	formLoaded = false;
		                      txtFinQty.Text = string.Format("{0:0.00}", float.Parse(sr["finQty"].ToString()));
												txtFinRate.Text = string.Format(fmtStr, float.Parse(sr["rate"].ToString()));
												cmbMfgTrip.Text = sr["mfgTrip"].ToString();
		                    	purRateType = sr["prType"].ToString();
		                    	cmbRateType.Text = sr["rateType"].ToString();
		                    	dtpFinishDate.Text = sr["statusDate"].ToString();
		                    	formLoaded = true;
		                    	txtFinishTime.Text = sr["statusTime"].ToString();
		                    	txtToStock.Text = string.Format("{0:0.00}", float.Parse(sr["finQty2"].ToString()));
		                    	cmbRateType.Tag = sr["wsRates"].ToString();
		                    	cmbStatus.Text = sr["fstatus"].ToString();
	                			}
	                		sr.Close();
                		// Raw materials come from the trip's definition, using the saved
                		// purchase-rate type, so the grid lists every material of the trip and not
                		// only those saved with a quantity.
                		cmdR.CommandText = "get_mfgTripParentSub_details";
				            cmdR.Parameters.Clear();
				            cmdR.Parameters.Add("@pMfgTrip", SqlDbType.VarChar).Value = cmbMfgTrip.Text;
				            cmdR.Parameters.Add("@pPurRate", SqlDbType.VarChar).Value = purRateType;
				            cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
				                
				            sr = cmdR.ExecuteReader();
                		a = -1;
				            while(sr.Read())
	                			{
	                			a = a + 1;
	                			// Rows are filled by position from 0, so g1 must already hold at
	                			// least as many rows as the reader returns; otherwise the indexer
	                			// throws and the catch ends the load without a message.
	                			dgr = g1.Rows[a];
					         			dgr.Cells[0].Value = (a+ 1).ToString();
					         			dgr.Cells[2].Value = sr["igId"].ToString();
					         			dgr.Cells[1].Value = sr["itemId"].ToString();
												dgr.Cells[3].Value = sr["code"].ToString();
					         			dgr.Cells[4].Value = sr["item"].ToString();
					         			dgr.Cells[8].Value = sr["stockA"].ToString();
					         			// Column 8 keeps the stock as read, while column 10 starts
					         			// from the same value and has the saved consumption added
					         			// back below.
					         			dgr.Cells[10].Value = sr["stockA"].ToString(); //default
					         			dgr.Cells[9].Value = sr["ruRatio"].ToString();
					         			dgr.Cells[11].Value = sr["unit"].ToString();
	                			}
	                		sr.Close();
                  		cmdR.CommandText = "select_consumptionSubDetails_on_srcId_locationId";
                  		cmdR.Parameters.Clear();
                  		cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
										cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
										// Asks for 2 or 3 decimals depending on whether fmtStr is
										// the two-decimal format.
										cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}"))? 2 : 3;
										sr = cmdR.ExecuteReader();
											while(sr.Read())
												{
	                			for(a=0; a<g1.RowCount-1; a++)
	                    		{
		                    	dgr = g1.Rows[a];
		                    	// Each saved line is matched to its grid row by igId and itemId; a
		                    	// saved line with no matching row is skipped.
		                    	if(dgr.Cells[2].Value.ToString() == sr["igId"].ToString() && dgr.Cells[1].Value.ToString() == sr["itemId"].ToString())
		                        {
						         			dgr.Cells[5].Value = sr["quantity"].ToString();
						         			dgr.Cells[6].Value = sr["rate"].ToString();
						         			dgr.Cells[7].Value = string.Format(fmtStr,float.Parse(sr["quantity"].ToString())*float.Parse(sr["rate"].ToString()));
						         			amt = dgr.Cells[5].Value.ToString().Equals("")?"0":dgr.Cells[5].Value.ToString();
						         			amt = (float.Parse(amt) * float.Parse(dgr.Cells[9].Value.ToString())).ToString();
						         			sp = dgr.Cells[10].Value.ToString().Split('/');//for Ruratio
						         			qty = float.Parse(sp[0]) * float.Parse(dgr.Cells[9].Value.ToString());
														if(sp.Length > 1) qty = qty+ float.Parse(sp[1]);//Broken Qty
						         			// Adds the saved consumption back to the stock shown,
						         			// since Edit puts it back before writing again. "3/4"
						         			// at ratio 12 with a saved quantity of 2 gives
						         			// 3*12+4+2*12 = 64, written back as "64".
						         			qty = qty + float.Parse(amt);
						         			dgr.Cells[10].Value = qty.ToString();
						         			break;
		                        }
	                    		}
												}
										sr.Close();

											// Reruns the rate-type handler once the loaded rate
											// type and grid are in place.
											cmbRateType_SelectedIndexChanged(sender, e);
											
					                mainPgbar.Visible = false;
		                    // optDfRate is the default; LR or LC from the saved trip overrides it.
		                    optDfRate.Checked = true;
		                    if(purRateType.Equals("LR")){optLastRate.Checked = true;}else if(purRateType.Equals("LC")){optLc.Checked = true;}
		                    btnAddCon.Enabled = false;
		                    btnEditCon.Enabled = true;
		                    btnRemoveCon.Enabled = true;
		                    // The srcId stored here is what btnRemoveCon_Click deletes.
		                    btnRemoveCon.Tag = srcId;
				                cmbStatus.Enabled = true;
				                btnPrint.Enabled =true; 
				                
				                // A Finished run loads read-only: Edit and Remove are turned off,
				                // and only Print stays enabled.
				                if(cmbStatus.Text.Equals("Finished"))
	                    {
	                     btnEditCon.Enabled = false;
		                   btnRemoveCon.Enabled = false;
	                    }
				                
                  }//end if
								}
								catch(Exception) { if(sr != null && !sr.IsClosed) sr.Close(); }
								}//end search btn
								}
							  				
							  		/// <summary>
							  		/// Switches the form between the finishing fields and the
							  		/// in-progress fields.
							  		/// </summary>
							  		private void cmbStatus_SelectedIndexChanged(object sender, System.EventArgs e)
											{
										  if(cmbStatus.Text.Equals("Finished"))
												{
												//Enable Finish Date and Qty
												txtToStock.Enabled = true;
												dtpFinishDate.Enabled = true;
												txtFinishTime.Enabled = true;
                        // Suggests the expected quantity as the quantity to stock; it can be
                        // changed before saving.
                        txtToStock.Text = txtFinQty.Text;
                        lblToStock.Text = "*Qty to Stock";
                        
                        // The FINISH label appears only when cmbStatus.Tag is "0"; otherwise the
                        // Edit button keeps its text on this path.
                        if(cmbStatus.Tag.ToString().Equals("0"))
	                    	{
	                      btnEditCon.Text = "FINISH";
							        btnEditCon.BackColor = Color.LightGreen;
	                    	}
												}
											else
												{
												// Leaving Finished resets the quantity to stock to
												// 0.00, so a later switch back to Finished copies
												// the expected quantity again.
												txtToStock.Enabled = false;
												dtpFinishDate.Enabled = false;
												txtFinishTime.Enabled = false;
												btnEditCon.Text = "Edit";
									      btnEditCon.BackColor = Color.Transparent;
									      txtToStock.Text = "0.00";
                        lblToStock.Text = "Qty to Stock";
												}
											}

											/// <summary>
											/// Copies the clicked row into the edit boxes below the
											/// grid.
											/// </summary>
											private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
              {
                  try
                  {
                  // Skips header clicks (row -1) and the trailing new-entry row. An empty cell
                  // throws on ToString and the catch ignores the click.
                  if(e.RowIndex >=0 && e.RowIndex < g1.RowCount-1)
                    	{
                  		txtSl.Text = g1.CurrentRow.Cells[0].Value.ToString();
                    	txtCode.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    	txtQty.Text = g1.CurrentRow.Cells[5].Value.ToString();
                    	txtRate.Text = g1.CurrentRow.Cells[6].Value.ToString();
                    	txtAmount.Text = g1.CurrentRow.Cells[7].Value.ToString();
                      txtStock.Text = g1.CurrentRow.Cells[8].Value.ToString();
                      txtUnit.Text = g1.CurrentRow.Cells[11].Value.ToString();
                     
                   		// The clicked column is kept in columnNdx, and focus moves to the quantity
                   		// box for editing.
                   		columnNdx = e.ColumnIndex;
                   		txtQty.Focus();
                     	}
                  }
                  catch(Exception) { }
             	}
        }
}
