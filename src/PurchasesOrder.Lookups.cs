/*
 * Handles the item, maker and batch lookups on the purchase order form, plus the running totals.
 * Each lookup reads a box (txtIc, txtMfg or txtBh) on Enter and runs a prepared SqlCommand. It
 * either writes the first match straight into the current row of g1 or lists the matches in a
 * popup ListView. Picking a list entry by click or key copies its columns into the text boxes and
 * hidden grid cells. The listViewActive flag is raised only while focus moves into a list, so the
 * Leave handlers skip their own lookups then, and findTotals recomputes row amounts and the footer
 * totals in g2.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
using System.Globalization;
using ExcelLibrary.SpreadSheet;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Data;
using ExcelLibrary.BinaryFileFormat;
using System.Management;


namespace Welsaren {
    public partial class PurchasesOrder : Form {

        /// <summary>
        /// On Enter with a non-empty box, picks a lookup path from the option buttons and returns
        /// without doing anything for other keys.
        /// </summary>
        private void txtIc_KeyPress(Object sender, KeyPressEventArgs e) {
			int i = 0;
			string par = "0";
			string s = txtIc.Text.Trim();
			char ch = 'c';

			try {
                if (e.KeyChar == '\r') {
                    if (!txtIc.Text.Equals("")) {
                        // Part-number mode writes the first match straight into the current grid
                        // row without showing a list.
                        if (optPartNo.Checked) {
                            fillColumnsFindDuplicateAndDeleteEmptyRows(s, true, true);
                        } else if (optCode.Checked || optNameS.Checked || optNameM.Checked) {
                            // In code mode, par becomes the text from the first digit onward, e.g.
                            // "AB123" gives "123"; for name modes par stays "0".
                            if (optCode.Checked) {
                                for (i = 0; i < s.Length; i++) {
                                    ch = Convert.ToChar(s.Substring(i, 1));
                                    if (Char.IsDigit(ch)) {
                                        par = s.Substring(i);
                                        break;
                                    }
                                }
                            }
                            // A code with a numeric suffix is an exact lookup, so the row is
                            // filled directly; a code without digits, or any name search, falls
                            // through to the pick list. A suffix of exactly "0", as in "AB0", also
                            // goes to the list.
                            if (!par.Equals("0")) {
                                fillColumnsFindDuplicateAndDeleteEmptyRows(s, true, false);
                            } else {
                                fillItemDetails(txtIc.Text, true);
                                // The flag is up only while focus moves into the list, so a Leave
                                // handler that fires during that move sees it set.
                                listViewActive = true;
                                lvwDetails.Focus();
                                listViewActive = false;
                            }
                        }
                    } else {
                        if (Char.IsLetter(e.KeyChar) || Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar)) {
                            e.Handled = false;
                        } else {
                            e.Handled = true;
                        }
                    }
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Fills lvwDetails with every record matching cellData, choosing the command by the
        /// selected option, and leaves the list visible even after an error.
        /// </summary>
        private void fillItemDetails(string cellData, bool fromItemCode) {
            string itemId = "";
            string par = "0";
			int i;
			char ch;
			SqlDataReader rs = null;
			string s = "";
			TextInfo myTI = null;
			myTI = new CultureInfo("en-us", false).TextInfo;

            try {
				if (optCode.Checked) {
					// itemId grows one character at a time until the first digit, so "AB12" yields
					// itemId "AB" and par "12"; with no digit, itemId is the whole text.
					for (i = 0; i < cellData.Length; i++) {
						ch = Convert.ToChar(cellData.Substring(i, 1));
						if (Char.IsDigit(ch)) {
							par = cellData.Substring(i);
							break;
						} else
							itemId = cellData.Substring(0, i + 1);
					}
					// With a numeric suffix, cmdIc matches prefix and number; otherwise cmdCc
					// matches the letter prefix alone. The date is passed as a long date string in
					// each case.
					if (!par.Equals("0")) {
						cmdIc.Parameters[0].Value = itemId;
						cmdIc.Parameters[1].Value = par;
						cmdIc.Parameters[7].Value = dtpDate.Value.ToLongDateString();
						rs = cmdIc.ExecuteReader();
					} else {
						cmdCc.Parameters[0].Value = itemId;
						cmdCc.Parameters[6].Value = dtpDate.Value.ToLongDateString();
						rs = cmdCc.ExecuteReader();
					}
				} else if (optPartNo.Checked) {
					cmdCgc.Parameters[0].Value = cellData;
					cmdCgc.Parameters[6].Value = dtpDate.Value.ToLongDateString();
					rs = cmdCgc.ExecuteReader();
				} else if (optNameS.Checked || optNameM.Checked) {
					// optNameS matches names starting with the text; optNameM matches the words
					// anywhere in order, so "ball pen" becomes "%ball%pen%".
					s = optNameS.Checked ? cellData + "%" : "%" + cellData.Replace(" ", "%") + "%";
					cmdItem.Parameters[0].Value = s;
					cmdItem.Parameters[5].Value = dtpDate.Value.ToLongDateString();
					rs = cmdItem.ExecuteReader();
				}

				// i tracks the index of the item just added, so its sub-items can be appended.
				i = -1;
				lvwDetails.Items.Clear();
				while (rs.Read()) {
					i++;
					s = "";
					// Ratios of 1 and 12 show the unit alone; any other ratio is appended, so unit
					// "BOX" with ratio 10 shows as "Box/10".
					if (float.Parse(rs["ruRatio"].ToString()) != 1 && float.Parse(rs["ruRatio"].ToString()) != 12)
						s = "/" + rs["ruRatio"].ToString();
					// The sub-item order here fixes the indexes that lvwDetails_KeyPress reads: 1
					// cyCode, 2 prodId, 3 IgId, 4 Item, 5 ruRatio, 6 makerCode, 7 rate, 8 unit
					// display, 9 makerId, 10 partNo, 11 stock, 18 salesTax.
					lvwDetails.Items.Add(rs["itemCode"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["cyCode"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["prodId"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["IgId"].ToString());
					lvwDetails.Items[i].SubItems.Add(myTI.ToTitleCase(myTI.ToLower(rs["Item"].ToString())));
					lvwDetails.Items[i].SubItems.Add(rs["ruRatio"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["makerCode"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["rate"].ToString());
					lvwDetails.Items[i].SubItems.Add(myTI.ToTitleCase(myTI.ToLower(rs["pUnit"].ToString())) + s);
					lvwDetails.Items[i].SubItems.Add(rs["makerId"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["partNo"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["stock"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["bhMust"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["pUnit"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["shelfLocation"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["mrp"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["pr"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["landingCost"].ToString());
					lvwDetails.Items[i].SubItems.Add(rs["salesTax"].ToString());
				}
            } catch (Exception ex) {
				// The failure is recognised by the exception text: a non-numeric value reached an
				// integer parameter, which is reported as a code-versus-lblCc mismatch.
				if (ex.ToString().Contains("Failed to convert parameter value from a String to a Int32")) {
					s = "Incorrect Item Code/Code Selected, but " + lblCc.Text + " given..";
					MessageBox.Show(s, "Code Vs " + lblCc.Text + " Selection Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else
                	MessageBox.Show(ex.Message, "[Contact Services]", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} finally {
				// Closed in finally, so the reader is released whether reading succeeded or threw.
				if (rs != null)
					rs.Close();
			}
            lvwDetails.Visible = true;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reuses the key handler; it ignores the key value, so the dummy 'z' only satisfies the
        /// signature.
        /// </summary>
        private void lvwDetails_MouseClick(Object sender, MouseEventArgs e) {
            try {
                lvwDetails_KeyPress(sender, new KeyPressEventArgs('z'));
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Copies the selected lookup row into the text boxes and the current g1 row. With no
        /// selection, SelectedItems[0] throws and the exception is swallowed, leaving the row
        /// unchanged.
        /// </summary>
        private void lvwDetails_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            try {
                if (lvwDetails.Items.Count > 0) {
                    txtIc.Text = lvwDetails.SelectedItems[0].Text;
                    txtCy.Text = lvwDetails.SelectedItems[0].SubItems[1].Text;
                    txtIt.Text = lvwDetails.SelectedItems[0].SubItems[4].Text;
                    txtMfg.Text =lvwDetails.SelectedItems[0].SubItems[6].Text;
                    txtRt.Text = lvwDetails.SelectedItems[0].SubItems[7].Text;
                    txtUt.Text = lvwDetails.SelectedItems[0].SubItems[8].Text;
                    txtCc.Text = lvwDetails.SelectedItems[0].SubItems[10].Text;

                    // The visible cell and its hidden twin (ic/ich, cc/cch) get the same value at
                    // selection time.
                    g1.CurrentRow.Cells[ic].Value = txtIc.Text.Trim();
					g1.CurrentRow.Cells[ich].Value = txtIc.Text.Trim();
                    g1.CurrentRow.Cells[cy].Value = txtCy.Text;
                    g1.CurrentRow.Cells[pih].Value = lvwDetails.SelectedItems[0].SubItems[2].Text;
                    g1.CurrentRow.Cells[igh].Value = lvwDetails.SelectedItems[0].SubItems[3].Text;
                    g1.CurrentRow.Cells[it].Value = txtIt.Text;
                    g1.CurrentRow.Cells[ruh].Value = lvwDetails.SelectedItems[0].SubItems[5].Text;
                    g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
                    g1.CurrentRow.Cells[rt].Value = txtRt.Text;
                    g1.CurrentRow.Cells[ut].Value = txtUt.Text;
                    g1.CurrentRow.Cells[mfh].Value = lvwDetails.SelectedItems[0].SubItems[9].Text;
					g1.CurrentRow.Cells[cc].Value = txtCc.Text.Trim();
					g1.CurrentRow.Cells[cch].Value = txtCc.Text.Trim();
					g1.CurrentRow.Cells[skh].Value = lvwDetails.SelectedItems[0].SubItems[11].Text;
					lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
					// Sales tax comes from sub-item 18, the last column added in fillItemDetails.
					g1.CurrentRow.Cells[txh].Value = lvwDetails.SelectedItems[0].SubItems[18].Text;
                    txtQy.Focus();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Emptying the list on leave means each lookup starts from a blank list.
        /// </summary>
        private void lvwDetails_Leave(object sender, EventArgs e) {
            lvwDetails.Items.Clear();
            lvwDetails.Visible = false;
        }

        /// <summary>
        /// Looks up one item and writes the first matching record into the current grid row. micNo
        /// selects the part-number command; otherwise cellData is split into a letter prefix and a
        /// numeric suffix.
        /// </summary>
        private void fillColumnsFindDuplicateAndDeleteEmptyRows(string cellData, bool newCode, bool micNo) {
            SqlDataReader rs = null;
            string itemId = "";
            string par = "0";
			int i;
			char ch;
			string s = "";
			TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
			bool found = false;
			
            // Splitting applies only to a new item code; in part-number mode cellData is passed to
            // the query whole.
            if (newCode && !micNo) {
                try {
                    if (cellData != "") {
                        for (i = 0; i < cellData.Length; i++) {
                            ch = Convert.ToChar(cellData.Substring(i, 1));
                            if (Char.IsDigit(ch)) {
                                par = cellData.Substring(i);
                                break;
                            } else
                                itemId = cellData.Substring(0, i + 1);
                        }
                    }
                } catch (Exception) {
                }
            }

            // A query runs only for part numbers or for codes with both letters and a numeric
            // suffix. "123" (no prefix) or "AB" (no digits) do nothing and show no message.
            if ((!itemId.Equals("") && !par.Equals("0")) || micNo) {
                try {
					if (!micNo) {
						cmdIc.Parameters[0].Value = itemId;
						cmdIc.Parameters[1].Value = par;
						cmdIc.Parameters[7].Value = dtpDate.Value.ToLongDateString();
						rs = cmdIc.ExecuteReader();
					}  else {
                        cmdCgc.Parameters[0].Value = cellData;
                        cmdCgc.Parameters[6].Value = dtpDate.Value.ToLongDateString();
                        rs = cmdCgc.ExecuteReader();
                    }
					
                    // Only the first record is used; any further matches are ignored.
                    if (rs.Read()) {
                        s = rs["pUnit"].ToString();
                        // The rate shown in the row is taken from the mwp column, not rate.
                        txtRt.Text = rs["mwp"].ToString();
						g1.CurrentRow.Cells[rt].Value = txtRt.Text;
						found = true;
						
                        g1.CurrentRow.Cells[cy].Value = rs["cyCode"].ToString();
                        g1.CurrentRow.Cells[ic].Value = rs["itemCode"].ToString();
						g1.CurrentRow.Cells[ich].Value = g1.CurrentRow.Cells[ic].Value.ToString();
                        g1.CurrentRow.Cells[it].Value = rs["item"].ToString();
						g1.CurrentRow.Cells[ut].Value = myTI.ToTitleCase(myTI.ToLower(s));

                        g1.CurrentRow.Cells[skh].Value = rs["stock"].ToString();
						lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
                        g1.CurrentRow.Cells[igh].Value = rs["igId"].ToString();
                        g1.CurrentRow.Cells[pih].Value = rs["prodId"].ToString();
						g1.CurrentRow.Cells[ruh].Value = rs["ruRatio"].ToString();
						g1.CurrentRow.Cells[txh].Value = rs["salesTax"].ToString();
                        // cc and its hidden copy cch both receive the part number, which matches
                        // what lvwDetails_KeyPress stores there.
                        g1.CurrentRow.Cells[cc].Value = rs["partNo"].ToString();
                        
						txtIt.Text = rs["item"].ToString();
                        txtCy.Text = rs["cyCode"].ToString();
                        txtUt.Text = g1.CurrentRow.Cells[ut].Value.ToString();
						g1.CurrentRow.Cells[cch].Value = rs["partNo"].ToString();
                        txtQy.Focus();
                    }
					// found is set only when a record was read, so an empty result reaches the
					// error message below.
					if (found) {
						g1.CurrentRow.Cells[qy].Value = txtQy.Text;
						txtQy.Focus();
					} else {
						MessageBox.Show("No Item/Product Found, Type Valid Code & Try Again", "[Invalid Product Code]", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
                } catch (Exception) {
				} finally {
					if (rs != null)
						rs.Close();
				}
                // Hidden only when a query was attempted; the early-out cases leave the progress
                // bar as it was.
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Clears the maker list on every key, but queries only on Enter with text. Each result row
        /// holds code, maker and makerId, in the order lvwMfg_KeyPress reads.
        /// </summary>
        private void txtMfg_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			SqlDataReader rs = null;
			int ind = -1;
			lvwMfg.Items.Clear();
			if (!txtMfg.Text.Equals("") && e.KeyChar == '\r') {
				try {
					cmdMfg.Parameters[0].Value = txtMfg.Text;
					rs = cmdMfg.ExecuteReader();
					while (rs.Read()) {
						ind++;
						lvwMfg.Items.Add(rs["code"].ToString());
						lvwMfg.Items[ind].SubItems.Add(rs["maker"].ToString());
						lvwMfg.Items[ind].SubItems.Add(rs["makerId"].ToString());
					}
					rs.Close();
					lvwMfg.Visible = true;
					listViewActive = true;
					lvwMfg.Focus();
					listViewActive = false;
				} catch (Exception) {
				}
            }
        }

        /// <summary>
        /// Mouse selection goes through the same copy logic as the keyboard, using a dummy key.
        /// </summary>
        private void lvwMfg_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
            try {
                lvwMfg_KeyPress(sender, new KeyPressEventArgs('z'));
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Stores the maker id in mfh and writes the code into both mf and mfp. Because mfp now
        /// equals the box text, txtMfg_Leave finds no change and skips its own id query. Focus
        /// moves to quantity even when nothing was selected.
        /// </summary>
        private void lvwMfg_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            try {
                if (lvwMfg.Items.Count > 0 && lvwMfg.SelectedItems.Count > 0) {
                    txtMfg.Text = lvwMfg.SelectedItems[0].Text;
                    g1.CurrentRow.Cells[mfh].Value = lvwMfg.SelectedItems[0].SubItems[2].Text;
					g1.CurrentRow.Cells[mfp].Value = txtMfg.Text;
					g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
                }
                txtQy.Focus();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Skipped while focus is moving into a list. Otherwise the id is re-resolved only when the
        /// text differs from mfp, the last code already resolved.
        /// </summary>
        private void txtMfg_Leave(object sender, EventArgs e) {
			if (!listViewActive) {
				try {
					if (!g1.CurrentRow.Cells[mfp].Value.ToString().Equals(txtMfg.Text)) {
						cmdR.CommandText = "get_makerId_on_code";
						// cmdR's parameters are cleared first, so only @pCode is sent with this
						// command text.
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pCode", System.Data.SqlDbType.VarChar).Value = txtMfg.Text;
						g1.CurrentRow.Cells[mfh].Value = cmdR.ExecuteScalar().ToString();
					}
					g1.CurrentRow.Cells[mfp].Value = txtMfg.Text;
				} catch (Exception) {
				}
            }
        }

        private void lvwMfg_Leave(object sender, EventArgs e) {
            try {
                lvwMfg.Items.Clear();
                lvwMfg.Visible = false;
            } catch (Exception) {
            }
        }

        /// <summary>
        /// On Enter, lists batches only when the row has positive product and item-group ids and no
        /// batch yet. If a batch is already filled in, focus jumps to expiry instead. Empty or
        /// non-numeric id cells make int.Parse throw, which is swallowed.
        /// </summary>
        private void txtBh_KeyPress(object sender, KeyPressEventArgs e) {
			SqlDataReader rs = null;
            int ind = -1;
			lvwBatchNos.Items.Clear();
			if (e.KeyChar == '\r') {
				try {
					if (int.Parse(g1.CurrentRow.Cells[pih].Value.ToString()) > 0 && int.Parse(g1.CurrentRow.Cells[igh].Value.ToString()) > 0 && g1.CurrentRow.Cells[bh].Value.ToString().Equals("")) {
						// chkExpired.Tag holds a month count; when checked, the cutoff date moves
						// back that many months from today, formatted dd-MM-yyyy.
						string expDay = chkExpired.Checked ? chkExpired.Tag.ToString() : "0";
						cmdBhNos.Parameters[0].Value = g1.CurrentRow.Cells[pih].Value.ToString();
						cmdBhNos.Parameters[2].Value = System.DateTime.Today.AddMonths(-1 * int.Parse(expDay)).ToString("dd-MM-yyyy");
						// The zero-stock value is taken from txtBh.Tag when that box is checked;
						// otherwise "0" is passed.
						cmdBhNos.Parameters[4].Value = chkZeroStock.Checked ? txtBh.Tag.ToString() : "0";
						rs = cmdBhNos.ExecuteReader();
						while (rs.Read()) {
							ind++;
							// Column order here (batchNo, expiry, mrp, stockA, discountR, batchId,
							// code) fixes the indexes used by lvwBatchNos_KeyPress.
							lvwBatchNos.Items.Add(rs["batchNo"].ToString());
							lvwBatchNos.Items[ind].SubItems.Add(rs["expiry"].ToString());
							lvwBatchNos.Items[ind].SubItems.Add(rs["mrp"].ToString());
							lvwBatchNos.Items[ind].SubItems.Add(rs["stockA"].ToString());
							lvwBatchNos.Items[ind].SubItems.Add(rs["discountR"].ToString());
							lvwBatchNos.Items[ind].SubItems.Add(rs["batchId"].ToString());
							lvwBatchNos.Items[ind].SubItems.Add(rs["code"].ToString());
						}
						rs.Close();
						lvwBatchNos.Visible = true;
						listViewActive = true;
						lvwBatchNos.Focus();
						listViewActive = false;
					} else if (!g1.CurrentRow.Cells[bh].Value.ToString().Equals("")) {
						txtEy.Focus();
					}
				} catch (Exception) {
				}
			}
        }

        private void lvwBatchNos_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e) {
            try {
                lvwBatchNos_KeyPress(sender, new KeyPressEventArgs('z'));
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Copies the chosen batch into the boxes and row: sub-item 3 is stock, 5 the batch id, and
        /// 6 the code written to the maker box and cell.
        /// </summary>
        private void lvwBatchNos_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            try {
                if (lvwBatchNos.Items.Count > 0) {
                    txtBh.Text = lvwBatchNos.SelectedItems[0].Text;
                    txtEy.Text = lvwBatchNos.SelectedItems[0].SubItems[1].Text;
                    txtMrp.Text = lvwBatchNos.SelectedItems[0].SubItems[2].Text;
					txtMfg.Text = lvwBatchNos.SelectedItems[0].SubItems[6].Text;
					g1.CurrentRow.Cells[bh].Value = txtBh.Text.Trim();
					g1.CurrentRow.Cells[ey].Value = txtEy.Text;
					g1.CurrentRow.Cells[skh].Value = lvwBatchNos.SelectedItems[0].SubItems[3].Text;
					lblStock.Text = g1.CurrentRow.Cells[skh].Value.ToString();
					g1.CurrentRow.Cells[bih].Value = lvwBatchNos.SelectedItems[0].SubItems[5].Text;
					g1.CurrentRow.Cells[mf].Value = txtMfg.Text;
					txtEy.Focus();
                }
            } catch (Exception) {
            }
        }

        private void lvwBatchNos_Leave(object sender, EventArgs e) {
            try {
                lvwBatchNos.Items.Clear();
                lvwBatchNos.Visible = false;
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Mirrors txtMfg_Leave: bhp holds the last resolved batch text, and the batch id is
        /// queried only when the box differs from it. bhp is updated after a successful lookup.
        /// </summary>
        private void txtBh_Leave(object sender, EventArgs e) {
            if (!listViewActive) {
                try {
                    if (!g1.CurrentRow.Cells[bhp].Value.ToString().Equals(txtBh.Text)) {
						cmdBhId.Parameters[0].Value = g1.CurrentRow.Cells[pih].Value.ToString();
						// The batch text is trimmed for the query, while the comparison above uses
						// the untrimmed box text, so a trailing space also triggers a requery.
						cmdBhId.Parameters[2].Value = txtBh.Text.Trim();
						g1.CurrentRow.Cells[bih].Value = cmdBhId.ExecuteScalar().ToString();
                    }
					g1.CurrentRow.Cells[bhp].Value = txtBh.Text.Trim();
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Checks an MM/YY expiry. The month must be 1 to 12, YY must be 31 or less, and 2000+YY
        /// must not be before the current year. So "13/25" and "05/99" are both rejected.
        /// </summary>
        private void txtEy_Leave(object sender, EventArgs e) {
            bool isInvalidEYM = false;
            string tit = "Incorrect Expiry Date.. [use MM/YY. Ex., 02/12, 07/12..12/12 etc]";
            try {
                if (!txtEy.Text.Contains("/")) {
                    isInvalidEYM = true;
                } else {
                    string[] spl = txtEy.Text.Split('/');
					// Non-numeric parts make int.Parse throw; the exception is swallowed with no
					// message and the box is left as typed.
					if (int.Parse(spl[0]) == 0 || int.Parse(spl[0]) > 12 || (2000 + int.Parse(spl[1]) < DateTime.Now.Year || int.Parse(spl[1]) > 31)) {
                        isInvalidEYM = true;
                    }
                }
                if (isInvalidEYM) {
                    MessageBox.Show(tit, "Incorrect Date/Format!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An invalid entry is replaced by "00/00" in both the box and the grid cell.
                    txtEy.Text = "00/00";
                    g1.CurrentRow.Cells[ey].Value = txtEy.Text;
                } else {
                    string [] monthYear = txtEy.Text.Split('/');
                    monthYear[1] = "20" + monthYear[1];
					// This only warns: if systemDate's year is Y, an entry whose 20YY is Y+4 or
					// later shows the long-expiry message.
					if (int.Parse(monthYear[1]) - CModule.systemDate.Year > 3)
						MessageBox.Show("Check Expiry Date:" + txtEy.Text, "Long Expiry Date!");
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// With full set, recomputes the current row amount as rate × quantity + tax, then sums
        /// every filled row. The tax, quantity and amount totals go into g2's headers and the grand
        /// total label. Without full, the sums stay zero and zeros are shown.
        /// </summary>
        private void findTotals(bool full) {
			float a, qt, tt, c, e = 0, t1 = 0;
			DataGridViewRow gr = null;
			float tot = 0, sm = 0;
            try {
				if (full) {
					a = txtRt.Text != "" ? float.Parse(txtRt.Text) : 0;
					qt = txtQy.Text != "" ? float.Parse(txtQy.Text) : 0;
					tt = txtTx.Text != "" ? float.Parse(txtTx.Text) : 0;
					// Example: rate 10, quantity 3, tax 1.5 gives 31.5, formatted with fmtStr.
					e = (a * qt) + tt;
					txtAm.Text = string.Format(fmtStr, e);
					g1.CurrentRow.Cells[am].Value = txtAm.Text;
					// Stops one short of the last grid row and breaks at the first row missing a
					// code or item, so rows below a gap are not counted.
					for (int i = 0; i < g1.Rows.Count - 1; i++) {
						gr = g1.Rows[i];
						a = 0;
						qt = 0;
						c = 0;
						if (!(gr.Cells[ic].Value.ToString() != "") || !(gr.Cells[it].Value.ToString() != ""))
							break;
						// If either rate or quantity is blank, both count as zero, so that row's
						// amount is its tax alone.
						if (gr.Cells[rt].Value.ToString() != "" && gr.Cells[qy].Value.ToString() != "") {
							a = float.Parse(gr.Cells[rt].Value.ToString());
							qt = float.Parse(gr.Cells[qy].Value.ToString());
						}
						if (gr.Cells[tx].Value.ToString() != "")
							c = float.Parse(gr.Cells[tx].Value.ToString());
						e = (a * qt) + c;
						t1 += c;
						tot += e;
						sm += qt;
						gr.Cells[am].Value = string.Format(fmtStr, e);
					}
				}
				// g2 is indexed with g1's column indexes, so each footer header sits under the
				// column it totals.
				g2.Columns[tx].HeaderText = string.Format(fmtStr, t1);
				g2.Columns[qy].HeaderText = string.Format("{0:0.00}", sm);
                g2.Columns[am].HeaderText = string.Format(fmtStr, tot);
                lblGrandTotal.Text = string.Format(fmtStr, tot);
            } catch (Exception) {
            }
        }

    }
}
