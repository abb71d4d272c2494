/*
 * Handles the recipe screens of a manufacturing process, where a master tab defines the finished
 * item, its cut-off percentage and its component quantities, and the main tab costs a run of that
 * process. The numeric boxes share one set of Enter, KeyPress, Leave and KeyUp handlers, picked by
 * comparing sender, and the quantity boxes push their text into column 5 of the current row of g1
 * or g2. Choosing a process loads its master row and then its component rows through the shared
 * command cmdR, whose parameters are cleared before each query. The flags searchActive and
 * formLoaded stop handlers from re-running while fields are filled in code. Every handler swallows
 * exceptions, so a failure stops partway with no message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace Welsaren {
	public partial class BakeTripMaster : System.Windows.Forms.Form {
		/// <summary>
		/// Builds the help text from labels on the form, with asterisks removed from their
		/// captions, so the steps use the same names the user sees on screen.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e) {
			string msg;
			msg="OBJECTIVE:\n(1) Use Raw Materials/Components, and Produce/Assemble New Products\n"+
			"(2) When Process Finished, Stock of Raw Materials/Components Decreases & Stock of New/Finished/Final Product Increases\n\n\n"+
			"As an example we assemble/produce a Tube Set of 40W\nProcess Name. Tube Set 40W Assembly\nFinal Product.  Tube Set 40W\nRaw Materials: 1 Frame, 2 holder, 1 Tube, 1 Ballast/Choke, 4 Mtr wire\n\n"+
			"STEP I:  Add Process Name.  (i) Click New Name, type in [Tube Set 40W Assembly]  "+
			"(ii) Click Add\n\n"+
			"STEP II:  Add Final Product as an Inventory Item.\n"+
			"(i) Refer to Group Names, type in [Assembled Produts],  Click Add\n"+
			"(ii) Refer to Brand Names, select [Assembled Produts] under Group Name.\n"+
			"    and Type in [Tube Set] under Category/Brand Name, Click Add\n"+
			"(iii) Refer to Product Names, select [Assembled Produts] under Group Name.\n"+
			"    select [Tube Set] under Category/Brand Name\n"+
			"    and Type in [Tube Set 40W] under Product Name, Click Add\n\n"+
			"STEP III:  Add Raw Materials/Components as an Inventory Items.\n"+
			"(i) Refer to Group Names, type in [Raw Materials,  Click Add\n"+
			"(ii) Refer to Brand Names, select [Raw Materials] under Group Name.\n"+
			"    and Type in [Frame] under Category/Brand Name, Click Add\n"+
			"(iii) Refer to Product Names, select [Raw Materials] under Group Name.\n"+
			"    select [Frame] under Category/Brand Name\n"+
			"    and Type in [Frame Ordinary, or anything] under Product Name, Click Add\n"+
			"[REPEAT STEPS III.2 & III.3 for other components]\n\n"+
			"STEP IV: In Master Page,\n"+
			"(i)  Under "+lblMfgTrip2.Text.Replace("*","")+", Select Process Name\n"+
			"(ii) Under Code, Select code of Final Product, Type Finished Qty (1 for Tub Set)\n"+
			"(iii) Select your choice of Raw Materials by typing at least 1 as Qty\n"+
			"(iv) Finally Click OK\n\n"+

			"STEP V: In Main Page,\n"+
			"(i)  Under "+lblMfgTrip.Text.Replace("*","")+", Select Process Name\n" +
			" and other Entries, Status.  When Status is FINIISHED, Final Product's Stock position is increased";
			MessageBox.Show(msg, "Help?");
		}
		/// <summary>
		/// On focus, empties a box whose text parses to zero, such as "0.00", so the user types
		/// over it. Text that is not a number throws, the exception is ignored, and the text stays
		/// as it was.
		/// </summary>
		private void txtQty_Enter(object sender, System.EventArgs e) {
			try {
								
				if (sender == txtQty) {
					if (float.Parse(txtQty.Text)==0) {
						txtQty.Text = "";
					}
				} else if (sender == txtQty2) {
					if (float.Parse(txtQty2.Text)==0) {
						txtQty2.Text = "";
					}
				} else if (sender == txtDfOutputQty) {
					if (float.Parse(txtDfOutputQty.Text)==0) {
						txtDfOutputQty.Text = "";
					}
				} else if (sender == txtFinQty) {
					if (float.Parse(txtFinQty.Text)==0) {
						txtFinQty.Text = "";
					}
				} else if (sender == txtFinRate) {
					if (float.Parse(txtFinRate.Text)==0) {
						txtFinRate.Text = "";
					}
				} else if (sender == txtToStock) {
					if (float.Parse(txtToStock.Text)==0) {
						txtToStock.Text = "";
					}					
				}
				else if (sender == txtQty22) {
					if (float.Parse(txtQty22.Text)==0) {
						txtQty22.Text = "";
					}					
				}
				else if (sender == txtCutOff2) {
					if (float.Parse(txtCutOff2.Text)==0) {
						txtCutOff2.Text = "";
					}					
				}
				
			}
			catch (Exception) {
			}
		}
		/// <summary>
		/// Lets through only digits, backspace (char 8) and a period, so signs and letters cannot
		/// be typed. A second period is rejected once the box already holds one.
		/// </summary>
		private void txtQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try {
				if (!(Char.IsDigit(e.KeyChar)) && e.KeyChar != (char)8 && Convert.ToString(e.KeyChar) != ".") {
					e.Handled = true;
					return;
				}
				if (sender == txtQty) {
					if (txtQty.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if (sender == txtQty2) {
					if (txtQty2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if (sender == txtDfOutputQty) {
					if (txtDfOutputQty.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if (sender == txtFinQty) {
					if (txtFinQty.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if (sender == txtFinRate) {
					if (txtFinRate.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				} else if (sender == txtToStock) {
					if (txtToStock.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}					
				}
				else if (sender == txtQty22) {
					if (txtQty22.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				}
				else if (sender == txtCutOff2) {
					if (txtCutOff2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".") {
						e.Handled = true;
					}
				}

			}
			catch (Exception) {
			}
		}
		/// <summary>
		/// Refills an emptied box with zero in the fmtStr format. For txtQty and txtQty2 the zero
		/// is also written to column 5 of the current grid row, keeping the grid in line with the
		/// box.
		/// </summary>
		private void txtQty_Leave(object sender, System.EventArgs e) {
			try {
				if (sender==txtQty) {
					if (txtQty.Text.Equals("")) {
						txtQty.Text = string.Format(fmtStr, 0);
						// update grid
						g1.CurrentRow.Cells[5].Value = txtQty.Text;
					}
				} else if (sender==txtQty2) {
					if (txtQty2.Text.Equals("")) {
						txtQty2.Text = string.Format(fmtStr, 0);
						// update grid
						g2.CurrentRow.Cells[5].Value = txtQty2.Text;
					}
				} else if (sender==txtDfOutputQty) {
					if (txtDfOutputQty.Text.Equals("")) {
						txtDfOutputQty.Text = string.Format(fmtStr, 0);
					}
				} else if (sender==txtFinQty) {
					if (txtFinQty.Text.Equals("")) {
						txtFinQty.Text = string.Format(fmtStr, 0);
					}
				} else if (sender==txtFinRate) {
					if (txtFinRate.Text.Equals("")) {
						txtFinRate.Text = string.Format(fmtStr, 0);
					}
				} else if (sender==txtToStock) {
					if (txtToStock.Text.Equals("")) {
						txtToStock.Text = string.Format(fmtStr, 0);
					}					
				}
				else if (sender==txtQty22) {
					if (txtQty22.Text.Equals("")) {
						txtQty22.Text = string.Format(fmtStr, 0);
					}					
				}
				else if (sender==txtCutOff2) {
					if (txtCutOff2.Text.Equals("")) {
						txtCutOff2.Text = string.Format(fmtStr, 0);
					}					
				}
			}
			catch (Exception) {
			}
		}
		/// <summary>
		/// Copies the typed quantity into column 5 of the current row after each key. For txtQty
		/// the rate handler is called with txtQty as sender, so totals are recomputed without
		/// reloading the rate from the tag. For txtQty2, findTotals recomputes the totals.
		/// </summary>
		private void txtQty_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			try { 
				if (sender == txtQty) {
					g1.CurrentRow.Cells[5].Value = txtQty.Text;
					cmbRateType_SelectedIndexChanged(sender, e);
				} else if (sender == txtQty2) {
					// update grid
					g2.CurrentRow.Cells[5].Value = txtQty2.Text;
					findTotals();
				}
			}
			catch (Exception) {
			}
		}
		private void cmbTestGroup2_SelectedIndexChanged(object sender, System.EventArgs e) {
			bool found = false;
			SqlDataReader dr = null;
			try {
				// The sender is not btnClear2, so the clear keeps the selected process name and
				// resets only the fields below it.
				btnClear2_Click(sender, e);
				if (!cmbMfgTrip2.Text.Equals("-Select One-")) {
					cmdR.CommandText = "get_mfgTripParentMaster_details";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pMfgTrip", SqlDbType.VarChar).Value = cmbMfgTrip2.Text;
					cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
					dr = cmdR.ExecuteReader();
					if (dr.Read() == true) {
						txtCutOff2.Text = string.Format("{0:0.00}", float.Parse(dr["cutoff"].ToString()));
						// searchActive is raised while cmbCode2 is set, so
						// cmbCode2_SelectedIndexChanged does not look the item up again; the label
						// is filled from this row instead.
						searchActive = true;
						cmbCode2.Text = dr["code"].ToString();
						searchActive = false;
						lblItem2.Text = dr["item"].ToString() + "/" + dr["unit"].ToString();
						txtQty22.Text = string.Format("{0:0.00}", float.Parse(dr["qty"].ToString()));
						btnOk2.Enabled = false;
						btnEdit2.Enabled = true;
						btnRemove2.Enabled = true;
						found = true;
					}
					dr.Close();
					// Component quantities are read only when the master row exists; otherwise the
					// grid keeps the blanks left by the clear.
					if (found == true) {
						cmdR.CommandText = "get_mfgTripParentSub_qty";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pMfgTrip", SqlDbType.VarChar).Value = cmbMfgTrip2.Text;
						dr = cmdR.ExecuteReader();
						while (dr.Read() == true) {
							DataGridViewRow dRow;
							// Scans every row except the last. A component is matched on both igId
							// in column 2 and itemId in column 1; the first match takes the
							// quantity. Reader rows with no match are skipped, and unmatched grid
							// rows stay blank.
							for (int i = 0; i < g2.RowCount - 1; i++) {
								dRow = g2.Rows[i];
								if (dRow.Cells[2].Value.ToString() == dr["igId"].ToString() && dRow.Cells[1].Value.ToString() == dr["itemId"].ToString()) {
									dRow.Cells[5].Value = dr["qty"].ToString();
									break;
								}
							}
						}
						dr.Close();
					}
					findTotals();
				}				
			}
			catch (Exception) {
			}
		}
		/// <summary>
		/// Opens the Miscellaneous dialog with the tag "mfgTripNames", then reads the current
		/// user's select_tempMasters rows. Each row whose lower-cased tableName is "mfgtripnames"
		/// adds its fdata to the process list, without checking entries already in the list.
		/// </summary>
		private void btnNewEntry_Click(object sender, System.EventArgs e) {
			Miscellaneous frmMisc;
			mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
			SqlDataReader dr = null; string tName = "", f1="";
			try {
				frmMisc = new Miscellaneous();
				frmMisc.Tag = "mfgTripNames";
				frmMisc.ShowDialog();
			}
			catch (Exception) {
			}
			// Runs even when the dialog threw, and the progress bar is hidden after both steps
			// whatever they did.
			try {
				cmdR.CommandText = "select_tempMasters";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
				dr = cmdR.ExecuteReader();
				while (dr.Read() == true) {
					tName = dr["tableName"].ToString().ToLower();
					f1 = dr["fdata"].ToString();
					if (tName.Equals("mfgtripnames")) {
						cmbMfgTrip2.Items.Add(f1);
					}
				}
				dr.Close();
				mainPgbar.Value = 100;
			}
			catch (Exception) {
			}
			mainPgbar.Visible = false;
		}
		private void cmbCode2_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!cmbCode2.Text.Equals("-Select One-")) {
				if (searchActive == false) {
					try {
						// The helper's result is split on ';' into igCode (ary[0]) and itemId
						// (ary[1]). A result without a ';' makes ary[1] throw, and the label is
						// left unchanged.
						string[] ary = DbModule2.getIgCodeItemId(cmbCode2.Text).Split(new char[]{';'});
						cmdR.CommandText = "get_item_name_on_code_itemId_CatalogueCode";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = ary[0];
						cmdR.Parameters.Add("@pItemId", SqlDbType.Int).Value = ary[1];
						cmdR.Parameters.Add("@pCatelogCode", SqlDbType.VarChar).Value = "NA";				
						SqlDataReader dr = cmdR.ExecuteReader();
						if (dr.Read() == true) {
							lblItem2.Text = dr["item"].ToString()+"/"+dr["unit"].ToString();
						}
						dr.Close();
					}
					catch (Exception) {
					}
				}
			}
		}
		/// <summary>
		/// Resets the master tab to its defaults: a cut-off of 50.00, no finished code, zero
		/// quantity and a blank quantity for every component row except the last. Only a click on
		/// btnClear2 itself also resets the process name.
		/// </summary>
		private void btnClear2_Click(object sender, System.EventArgs e) {
			DataGridViewRow dRow = null;
			try {
				if (sender == btnClear2) {
					cmbMfgTrip2.Text = "-Select One-";
				}
				btnOk2.Enabled = true; btnEdit2.Enabled = false; btnRemove2.Enabled = false;
				txtCutOff2.Text = "50.00";
				cmbCode2.Text = "-Select One-";
				lblItem2.Text = "Finished Item?";
				txtQty22.Text = "0.00";
				for (int i = 0; i < g2.RowCount - 1; i++) {
					dRow = (DataGridViewRow)g2.Rows[i];
					dRow.Cells[5].Value = "";
				}
			}
			catch (Exception) {
			}
		}
		private void cmbMfgTrip_SelectedIndexChanged(object sender, System.EventArgs e) {
			SqlDataReader dr = null; 
			DataGridViewRow dRow;
			// Rate basis sent to the sub query: "PR" by default, "LR" when last rate is chosen,
			// "LC" when LC is chosen.
			int ln = -1; string purRate = "PR";
			// LASTRATE or LC 
			if (optLastRate.Checked == true) {
				purRate = "LR";
			} else if (optLc.Checked == true) {
				purRate = "LC";
			}
			
			try {
				// LOOKUP same MfgTrip-Master
				if (formLoaded == true && !cmbMfgTrip.Text.Equals("-Select One-")) {
					cmdR.CommandText = "get_mfgTripParentMaster_details";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pMfgTrip", SqlDbType.VarChar).Value = cmbMfgTrip.Text;
					cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
					dr = cmdR.ExecuteReader();
					if (dr.Read() == true) {
						// The bare cut-off number is kept in lblCutOff.Tag for the arithmetic in
						// cmbRateType_SelectedIndexChanged, while Text shows it with a "% of
						// Total" suffix.
						lblCutOff.Tag = string.Format("{0:0.00}", float.Parse(dr["cutoff"].ToString()));
						lblCutOff.Text = dr["cutoff"].ToString() + " % of Total";
						// Code[IGCODE] ITEM/UNIT
						lblItem.Text = "[" + dr["code"].ToString() + "] " + dr["item"].ToString() + "/" + dr["unit"].ToString();
						lblItem.Tag = dr["code"].ToString();
						lblCurrStock.Text = "Stock:" + dr["CurStock"].ToString() + "/" + dr["unit"].ToString();
						// formLoaded is lowered while the finished quantity is written, so
						// handlers that test it, such as cmbRateType_SelectedIndexChanged, do
						// nothing until both boxes hold the new value.
						formLoaded = false;
						txtFinQty.Text = string.Format("{0:0.00}", float.Parse(dr["qty"].ToString()));
						txtToStock.Text = txtFinQty.Text;
						formLoaded = true;
						// wsRates is kept as a ';'-separated list that the rate handler indexes by
						// the selected rate type.
						cmbRateType.Tag = dr["wsRates"].ToString();
						btnAddCon.Enabled = true;
						btnEditCon.Enabled = false;
						btnRemoveCon.Enabled = false;
					}
					dr.Close();
					// LOOKUP same in sub table forTripMaster
					cmdR.CommandText = "get_mfgTripParentSub_details";
					cmdR.Parameters.Add("@pPurRate", SqlDbType.VarChar).Value = purRate;
					dr = cmdR.ExecuteReader();
					// Rows are written in order from row 0. If the reader returns more rows than
					// g1 has, the indexer throws and the catch ends loading with the later
					// components missing.
					ln = -1; 
					while (dr.Read() == true) {
						ln = ln + 1;
						dRow = (DataGridViewRow)g1.Rows[ln];
						dRow.Cells[0].Value = (ln + 1).ToString();
						dRow.Cells[2].Value = dr["igId"].ToString();
						dRow.Cells[1].Value = dr["itemId"].ToString();
						dRow.Cells[3].Value = dr["code"].ToString();
						dRow.Cells[4].Value = dr["item"].ToString();
						dRow.Cells[5].Value = dr["qty"].ToString();
						dRow.Cells[6].Value = dr["rate"].ToString();
						dRow.Cells[7].Value = dr["amt"].ToString();
						dRow.Cells[8].Value = dr["StockA"].ToString();
						// Column 10 starts as a copy of the stock in column 8.
						dRow.Cells[10].Value = dRow.Cells[8].Value.ToString();
						dRow.Cells[9].Value = dr["ruRatio"].ToString();
						dRow.Cells[11].Value = dr["unit"].ToString();
						
					}
					dr.Close();
					// Passing cmbRateType as the sender makes the rate handler reload the finished
					// rate from the new wsRates tag before totalling.
					cmbRateType_SelectedIndexChanged(cmbRateType, e);					

				}
				
			}catch(Exception){}
		}
		/// <summary>
		/// Recomputes the cost sheet when formLoaded is set. Rate comes from the tag list when the
		/// sender is cmbRateType, then sale total, cut-off amount, component amounts, totals and
		/// the variation between cut-off and total.
		/// </summary>
		private void cmbRateType_SelectedIndexChanged(object sender, System.EventArgs e) {
			float totalQty = 0, totalAmt = 0;
			try {
				if (formLoaded == true) {
					if (sender == cmbRateType) {
						string[] strAry = cmbRateType.Tag.ToString().Split(new char[]{';'});
						// The rate type text is a 1-based index into the tag list: with tag
						// "10;12;15" and type "2" the rate is 12.
						txtFinRate.Text = string.Format(fmtStr, float.Parse(strAry[int.Parse(cmbRateType.Text)-1]));
					}
					txtSaleTotal.Text = string.Format(fmtStr, float.Parse(txtFinQty.Text) * float.Parse(txtFinRate.Text));
					// Cut-off amount is the sale total times the cut-off percentage: quantity 10
					// at rate 12 gives 120, and a 50% cut-off gives 60.
					txtCutOff.Text =  string.Format(fmtStr, float.Parse(txtSaleTotal.Text) * float.Parse(lblCutOff.Tag.ToString()) / 100);
					DataGridViewRow dRow;
					for (int i = 0; i < g1.Rows.Count - 1; i++) {
						dRow = (DataGridViewRow)g1.Rows[i];
						// Rows with a blank or null quantity are skipped, so their amount is
						// neither recomputed nor totalled.
						if (dRow.Cells[5].Value != null && !dRow.Cells[5].Value.ToString().Equals("")) {
							dRow.Cells[7].Value = string.Format(fmtStr, float.Parse(dRow.Cells[5].Value.ToString()) * float.Parse(dRow.Cells[6].Value.ToString()));
							totalQty = totalQty + float.Parse(dRow.Cells[5].Value.ToString());
							totalAmt = totalAmt + float.Parse(dRow.Cells[7].Value.ToString());
						}
					}
					// total amt & total qty
					g01.Columns[5].HeaderText = totalQty.ToString();
					g01.Columns[7].HeaderText = string.Format(fmtStr, totalAmt);
					txtTotal.Text = string.Format(fmtStr, totalAmt);
					
					txtVariation.BackColor = Color.LightYellow;
					// Variation is the absolute gap between cut-off and total, and the percentage
					// is taken against the cut-off: cut-off 60 and total 63 give 3.00 and 5.00%.
					txtVariation.Text = string.Format(fmtStr, Math.Abs(float.Parse(txtCutOff.Text) - float.Parse(txtTotal.Text)));
					txtVariationPc.Text = string.Format(fmtStr, Math.Abs(100 * float.Parse(txtVariation.Text) / float.Parse(txtCutOff.Text)));
					// Total above cut-off is orange under 5% and red from 5% up, so the 5.00%
					// example turns red. Total below cut-off is light green under 5% and lime
					// green from 5% up. When they are equal, the colour from the last run stays.
					if (float.Parse(txtCutOff.Text) < float.Parse(txtTotal.Text)) {
						if (float.Parse(txtVariationPc.Text) < 5) {
							txtVariationPc.BackColor = Color.Orange;
						} else {
							txtVariationPc.BackColor = Color.Red;
						}
					} else if (float.Parse(txtCutOff.Text) > float.Parse(txtTotal.Text)) {
						if (float.Parse(txtVariationPc.Text) < 5) {
							txtVariationPc.BackColor = Color.LightGreen;
						} else {
							txtVariationPc.BackColor = Color.LimeGreen;
						}
					}
					txtVariation.BackColor = txtVariationPc.BackColor;
					// The stock quantity follows the finished quantity only for these two senders;
					// other calls leave any edited stock value alone.
					if (sender == cmbMfgTrip || sender == txtFinQty) {
						txtToStock.Text = txtFinQty.Text;
					}
					

				}
				
			} catch (Exception) {}
		
		}

	}
}
