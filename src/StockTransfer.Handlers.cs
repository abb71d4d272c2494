/*
 * Handles events for a stock transaction form whose Tag text picks the labels, the heading and the
 * column and document codes that getPageType returns: transfer, issue, receipt, return, repack or
 * request. Line items live in grid g1, addressed through column-index fields such as ic, it, qy,
 * rt and am, and findTotals recomputes totals after rows change. btnInvNo_Click fills the grid
 * from a purchase invoice using stored procedures on cmdR, or on the repack page looks up the
 * packet product through cmdT. btnExcel_Click writes the heading, the filled grid rows and the
 * totals to an .xls file in the configured printingMedia folder and opens it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using ExcelLibrary;

namespace Welsaren{
	// Operation Related Functions
	
	// This class implements basic transaction types such as Stock Receipt,Stock Transfer, Repacking
	public partial class StockTransfer : System.Windows.Forms.Form {

		/// <summary>
		/// Builds the sheet in a fixed layout: heading rows 1–5, reference, date and party on rows
		/// 7–8, column titles on row 10, data from row 11, a Grand Total row right after the data,
		/// then optional remarks. Any failure before the save is reported by the outer catch.
		/// </summary>
		private void btnExcel_Click(object sender, System.EventArgs e) {
			int i=0,j=0,ExcelRow=1,TotalRows=0,TotalFields=0;
			string printingMedia="",message="";
			ExcelDocument workBook = new ExcelDocument();

			DataGridViewRow row;
			Font fArial14B=new Font("Verdana",14, FontStyle.Bold), fArial12B=new Font("Arial",12, FontStyle.Bold),fArial10B=new Font("Arial",10, FontStyle.Bold);
			try {
				//read printingMedia from AppConfig
				printingMedia=ConfigurationManager.AppSettings["printingMedia"];
				TotalFields=g1.ColumnCount;
				// The user name comes from the first status strip item of the parent form; if
				// ParentForm is not a MainForm the cast throws and the outer catch reports it.
				workBook.UserName=((MainForm)this.ParentForm).statusStrip.Items[0].Text;	//statusStrip accessing the main form's controls
				workBook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage; 

				//declare heading
				for(i=1;i<=5;i++) {
					// Formats columns 0 to ColumnCount-1 of rows 1–5, with rows 1 and 5 in the
					// larger font; the heading text itself goes only into column 2.
					for(j=0;j<TotalFields;j++) {
						workBook[i,j].Font=(i==1 || i==5) ? fArial14B : fArial12B;
						workBook[i,j].ForeColor=ExcelColor.DarkRed;
						workBook[i,j].Alignment=ExcelLibrary.Alignment.Centered;//center	
					}
				}
				workBook[1,2].Value=DbModule.companyName;
				workBook[2,2].Value=DbModule.secondLine;
				workBook[3,2].Value=DbModule.thirdLine;
				workBook.WriteCell(4,2,"");
				workBook[5,2].Font=fArial12B;
				workBook.WriteCell(5,2,txtHeading.Text);

				// Starting at -1 lets each "j++" below land on columns 0 through 6 in order.
				j=-1;	//starting column
				workBook.WriteCell(7,0,"Ref No:"+ txtEntryNo.Text);
				workBook.WriteCell(7,4,"Date:"+ dtpDate.Text);
				workBook.WriteCell(8,0,lblParty.Text+ ":" + cmbParty.Text);

				ExcelRow=10;	//column heading row

				j++;workBook[ExcelRow,j].Value="S#";workBook.ColumnWidth(j,40);
				j++;workBook[ExcelRow,j].Value="Code";workBook.ColumnWidth(j,60);
				j++;workBook[ExcelRow,j].Value="Product Name";workBook.ColumnWidth(j,250);
				j++;workBook[ExcelRow,j].Value="Qty";workBook.ColumnWidth(j,50);
				j++;workBook[ExcelRow,j].Value="Unit";workBook.ColumnWidth(j,60);
				j++;workBook[ExcelRow,j].Value="Rate";workBook.ColumnWidth(j,60);
				j++;workBook[ExcelRow,j].Value="Amount";workBook.ColumnWidth(j,70);

				// Counts the leading filled rows and stops at the first row whose code is empty or
				// whose product name has two characters or fewer; the grid's last row is never
				// counted. Example: filled, filled, blank gives TotalRows=2.
				for(i=0;i<g1.Rows.Count-1;i++) {
					row=g1.Rows[i];
					if(row.Cells[ic].Value.ToString().Equals("") || row.Cells[it].Value.ToString().Length<=2) break;
					TotalRows++;
				}
				// The Code column takes cell cc instead of ic whenever lblCc.Tag is anything but
				// "0".
				int c=(lblCc.Tag.ToString().Equals("0")) ? ic : cc;
				// i walks grid rows from 0 while ExcelRow walks sheet rows from 11.
				for(i=0, ExcelRow=11;i<TotalRows;i++) {	//rows-g; columns-excel
					row=g1.Rows[i];

					j=-1;
					j++;workBook[ExcelRow,j].Value=row.Cells[sl].Value.ToString();
					j++;workBook[ExcelRow,j].Value=row.Cells[c].Value.ToString();
					j++;workBook[ExcelRow,j].Value=row.Cells[it].Value.ToString();
					j++;workBook[ExcelRow,j].Value=row.Cells[qy].Value.ToString();
					j++;workBook[ExcelRow,j].Value=row.Cells[ut].Value.ToString();
					j++;workBook[ExcelRow,j].Value=row.Cells[rt].Value.ToString();
					j++;workBook[ExcelRow,j].Value=row.Cells[am].Value.ToString();
					// Second pass turns the copied text into numbers: columns 0 and 3 are
					// centered, and columns 5 and 6 get two decimals with Commas alignment. A
					// non-numeric cell makes Parse throw, which aborts the whole export.
					for(j=0;j<7;j++) {
						if(j==0 || j==3) {	//sl, qty
							// S# is parsed back to int and Qty to float so the sheet stores numbers.
							workBook[ExcelRow,j].Value=(j==0) ? (object)int.Parse(workBook[ExcelRow,j].Value.ToString()) : float.Parse(workBook[ExcelRow,j].Value.ToString());
							// "0.###" shows up to three decimals without trailing zeros, so 2.5
							// shows as 2.5 and 2 shows as 2.
							workBook[ExcelRow,j].Format=(j==0) ? "0" : "0.###";
							workBook[ExcelRow,j].Alignment=ExcelLibrary.Alignment.Centered;
						} else if(j==5 || j==6) {	//rate, amt
							workBook[ExcelRow,j].Value=float.Parse(workBook[ExcelRow,j].Value.ToString());
							workBook[ExcelRow,j].Format="0.00";
							workBook[ExcelRow,j].Alignment=ExcelLibrary.Alignment.Commas;
						}
					}
					ExcelRow++;
				}
				// ExcelRow already points one past the last data row, so with TotalRows=2 the data
				// fills rows 11–12 and the totals go on row 13.
				for(j=0;j<7;j++) {workBook[ExcelRow,j].Font=fArial12B; workBook[ExcelRow,j].ForeColor=ExcelColor.DarkRed;}
				j=2; workBook[ExcelRow,j].Value="Grand Total";
				// The grand total is parsed from lblTotal, not summed from the sheet's Amount
				// cells.
				j=6; workBook[ExcelRow,j].Value=float.Parse(lblTotal.Text);workBook[ExcelRow,j].Format="0.00";workBook[ExcelRow,j].Alignment=ExcelLibrary.Alignment.Commas;

				// Remarks go two rows below the totals, in column 0.
				if(!txtRemarks.Text.Equals("")) {
					ExcelRow++;
					ExcelRow++;
					j=0; workBook[ExcelRow,j].Value=txtRemarks.Text;
				}
				// Slashes in btnExcel.Tag become hyphens, so "Material/Service Issue" with entry
				// 12 gives "Material-Service Issue_12.xls".
				string fileName=btnExcel.Tag.ToString().Replace("/","-")+"_" + txtEntryNo.Text.Trim() +".xls";
				
				//save
				try {
					// printingMedia is joined directly to the file name, so the setting must
					// already end with a path separator; FileMode.Create overwrites a file of the
					// same name.
					System.IO.FileStream File = new System.IO.FileStream(printingMedia+fileName, System.IO.FileMode.Create);
					workBook.Save(File);
					File.Close();
					//view
					System.Diagnostics.Process excelView= new System.Diagnostics.Process();
					// Starting the .xls path itself lets the shell open it with the associated
					// application.
					System.Diagnostics.ProcessStartInfo psi= new System.Diagnostics.ProcessStartInfo(printingMedia+fileName);
					excelView.StartInfo=psi;
					excelView.Start();
				}
				catch(Exception ex) {
					// Save or open errors whose text contains "privilege" get the drive hint;
					// other errors show the message and folder, and the method returns.
					string myErrMsg="Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
					MessageBox.Show((ex.ToString().Contains("privilege"))?myErrMsg: ex.Message+" "+printingMedia+" [To Change this, See Printer Settings->Printing Media]","Drive Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}	//1.try
			catch(Exception errMessage) {
				// The exception's Source is shown after the "Line:" label.
				message="Error: ";
				message+=errMessage.Message;
				message+=" Line: ";
				message+=errMessage.Source;
				MessageBox.Show(message,"Error");
			}
		}	//butExcel.Click
		
		// Help Menu
		private void btnHelp_Click(object sender, System.EventArgs e) {
			string helpMessage="";
			// The help text is chosen by substring of Tag, tested in the order transfer, receipt,
			// repack; any other page gets only the closing note.
			if(this.Tag.ToString().Contains("transfer")) {
				helpMessage="1. How to add Stock Transfer?\n\n (i) Select Transfer to, type Ref No.\n (ii) Type Code of Items under [Code] (eg. A/B etc) and press Enter key.\n      Select an Item by moving Arrow Key Up/Down. Type Quantity,\n      Rate etc and press Enter Key.\n (iii) To add more items Click on S# and Repeat the above step (i)\n (iv) Collect Amount and Click OK Button\n\n2. How to make Changes in a Stock Transfer?\n\n (i) Type Ref No. and Click Search.\n (ii) Make Modificatios.\n (iii) Finally Click Edit Button. \n\n3. How to Remove a Stock Transfer?\n\n (i) Follow Step 2(i)\n (ii) Click Remove Button.";

			} else if(this.Tag.ToString().Contains("receipt")) {
				helpMessage="1. How to add Stock Receipt?\n\n (i) Select Receipt from, type Ref No.\n (ii) Type Code of Items under [Code] (eg. A/B etc) and press Enter key.\n      Select an Item by moving Arrow Key Up/Down. Type Quantity,\n      Rate etc and press Enter Key.\n (iii) To add more items Click on S# and Repeat the above step (i)\n (iv) Collect Amount and Click OK Button\n\n2. How to make Changes in a Stock Receipt?\n\n (i) Type Ref No. and Click Search.\n (ii) Make Modificatios.\n (iii) Finally Click Edit Button. \n\n3. How to Remove a Stock Receipt?\n\n (i) Follow Step 2(i)\n (ii) Click Remove Button.";

			} else if(this.Tag.ToString().Contains("repack")) {
				helpMessage="Examaple, How to Repack 50Kg Sugar Loose to, 50 Packets of 1Kg\n\n[1] Type Code of Sugar 1Kg Packet  [2] Click Search   [3] Type 50\n\n[4] Then Type Code/Name of 50Kg Sugar Loose under Code/Name\nPress Enter Key\n\n[5] Type 50 under Qty [6] Click OK [out]";
			}
			helpMessage+="\n\n\n[Remove Item from List, Using MIC/Barcode, Listing Design etc see Help in Sales Page]";
			MessageBox.Show(helpMessage,"[Help?]");
		}

		/// <summary>
		/// Enter moves to the rate box; otherwise only digits, backspace (8) and a single "/" are
		/// accepted.
		/// </summary>
		private void txtEy_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if(e.KeyChar=='\r') {txtRt.Focus(); return;}
			if(!char.IsDigit(e.KeyChar) && e.KeyChar!=8 &&  Convert.ToString(e.KeyChar)!="/") e.Handled=true;
			if(txtEy.Text.Contains("/") && Convert.ToString(e.KeyChar)=="/") e.Handled=true;
		}
		private void linkLabel1_Click(object sender,System.EventArgs e) {	//link
			string charPart = "", intPart = "";
			try {
				// Collects the leading non-digit characters of the current row's code into
				// charPart, so "AB12" gives "AB" and "12" gives "". The search form receives it
				// through its Tag as "tranPage;" plus that prefix, and any exception, such as
				// having no current row, is ignored.
				intPart = g1.CurrentRow.Cells[ic].Value.ToString();
				if (intPart != "") {
					for (int x = 0; x < intPart.Length; x++) {
						char c = Convert.ToChar(intPart.Substring(x, 1));
						if (Char.IsDigit(c)) {
							intPart.Substring(x);
							break;
						} else charPart = intPart.Substring(0, x + 1);
					}
				}

				ItemsSearch qsForm=new ItemsSearch();
				qsForm.Tag="tranPage;"+charPart;
				qsForm.ShowDialog();
			} catch (Exception) { }
		}
		/// <summary>
		/// Entering the code box enables txtBh and txtEy again.
		/// </summary>
		private void txtIc_Enter(object sender, System.EventArgs e) {
			txtBh.Enabled=true;txtEy.Enabled=true;
		}

		private void lvwDetails_MouseHover(object sender, System.EventArgs e) {
			lblHover.Visible=true;
			lblHelp.Visible=false;
			// Shows the Tag of lvwDetails when it raised the event, and the Tag of lvwBatchNos for
			// any other sender.
			lblHover.Text=(sender==lvwDetails) ? lvwDetails.Tag.ToString() : lvwBatchNos.Tag.ToString();
		}

		private void txtEy_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				// The cell receives the text as typed, so a slash inserted below reaches the cell
				// only on the next key-up.
				g1.CurrentRow.Cells[ey].Value=txtEy.Text;
				if(txtEy.Text.Length==3) txtEy.Select(3,0);
				// Without a slash, text shorter than 3 gets one appended ("1" becomes "1/"), and
				// longer text gets one inserted after two characters ("1225" becomes "12/25").
				if(!txtEy.Text.Contains("/")) {
					if(txtEy.Text.Length<3) txtEy.Text=txtEy.Text.Substring(0) + "/";
					else txtEy.Text=txtEy.Text.Substring(0,2) +"/"+ txtEy.Text.Substring(2);
				}	
			} catch (Exception er) {
			}
		}

		private void cmdPlus_Click(object sender, System.EventArgs e) {	//remove
			try {
				int i;
				txtIc.Text="";
				// If the current row cannot be removed, the exception skips the resets and
				// renumbering and is ignored.
				g1.Rows.Remove(g1.CurrentRow);
				txtCy.Text="";txtQy.Text="0";txtRt.Text="0.00";txtBh.Text="";txtAm.Text="0.00";txtIt.Text="";
				txtEy.Text="00/00";txtRt.Text="0.00";txtCc.Text="";txtUt.Text="";

				// Renumbers S# from 1 for every row but the last, so removing the second of three
				// rows leaves 1, 2.
				for(i=0;i<(g1.RowCount-1);i++) {	//sl counter
					g1.Rows[i].Cells[sl].Value=(i+1).ToString();
				}
				// Rows with an empty code have their S# blanked, though they still use up a number
				// in the count above.
				for(i=0;i<(g1.RowCount-1);i++) {	//sl counter
					g1.Rows[i].Cells[sl].Value=(g1.Rows[i].Cells[ic].Value.ToString().Equals(""))? "" :  g1.Rows[i].Cells[sl].Value.ToString();
				}
				findTotals();
	 		} catch (Exception er) {
			}
		}

		private void lblStock_TextChanged(object sender, System.EventArgs e) {
			try {
				// Compares the part before the first "/" (empty counts as 0) with the current
				// row's roh cell: at or below it shows red, above it green. A parse failure leaves
				// the colors unchanged.
				string[] stArr=lblStock.Text.Split('/');
				stArr[0] =(stArr[0].Equals("")) ? "0" : stArr[0];
				lblStock.ForeColor=(float.Parse(stArr[0])<=float.Parse(g1.CurrentRow.Cells[roh].Value.ToString())) ? Color.Red : Color.Green;
				lblStock0.ForeColor=lblStock.ForeColor;
			} catch(Exception er) {
			}
		}

		private void StockTransfer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				// Escape hides whichever list has focus and returns the caret to the end of its
				// text box.
				if(e.KeyCode==Keys.Escape && lvwDetails.Focused) {
					lvwDetails.Visible=false; txtIc.Focus();txtIc.SelectionStart = txtIc.Text.Length;
				} else if(e.KeyCode==Keys.Escape && lvwBatchNos.Focused) {
					lvwBatchNos.Visible=false; txtBh.Focus();txtBh.SelectionStart = txtBh.Text.Length;
				} else if(e.KeyCode==Keys.F11 && !optNameM.Checked) {
					// F11 checks optNameM when it is unchecked.
					optNameM.Checked=true;
				} else if(e.KeyCode==Keys.F11 && (lblCc.Tag.ToString().Equals("1") || optNameS.Tag.ToString().Equals("1")) && !optPartNo.Checked) {
					// When optNameM is already checked, F11 checks optPartNo, but only if
					// lblCc.Tag or optNameS.Tag is "1"; otherwise it checks optCode.
					optPartNo.Checked=true;
				} else if(e.KeyCode==Keys.F11 && !optCode.Checked) optCode.Checked=true;
			} catch(Exception er) {
			}
		}//end keydown
		
		private string getPageType() {
			string columnName="",docType="",rqField="R";
			// Besides returning codes, this method sets the heading, labels and btnExcel.Tag,
			// which later names the export file.
			string currPage=this.Tag.ToString().ToLower();
			try{
				// "transfer" is tested before "issue", and "receipt" before "return", so a tag
				// containing both takes the first branch.
				if(currPage.Contains("transfer") || currPage.Contains("issue")) {
					if(currPage.Contains("transfer")) {
						columnName="TransferNo";docType="ST";
						txtHeading.Text="Stock Transfer";btnExcel.Tag=txtHeading.Text;

					} else {
						columnName="MaterialIssueNo";docType="MI";
						lblParty.Text="Work Order No";
						txtHeading.Text="Material/Service Issue to Work Order";btnExcel.Tag="Material/Service Issue";
					}
				} else if(currPage.Contains("receipt") || currPage.Contains("return")) {
					if(currPage.Contains("receipt")) {
						columnName="stockReceiptNo";docType="SR";lblParty.Text="From [Name of HO/Branch]";
						txtHeading.Text="Stock Receipt";btnExcel.Tag=txtHeading.Text;rqField="R";
					} else {
						columnName="MaterialReturnNo";docType="MR";lblParty.Text="Work Order No";rqField="U";
						txtHeading.Text="Material/Service Return from Work Order";btnExcel.Tag="Material/Service Return";
					}
				} else if(currPage.Contains("repack")) {
					// The repack page also rearranges the top panel, so calling this method
					// changes the layout as well as returning codes.
					columnName="rePackNo";docType="RP";lblParty.Text="Packet Product Name [Stock Increase]";
					rqField="P";
					txtHeading.Text="Bulk Product to Small Packets [Repacking]";btnExcel.Tag="Repacking";
					//new fields for repacking
					lblInvNo.Text="[1] Packet Code";
					tabTop.Controls.Remove(lblInvDetails);	//replace [with] qty
					// Puts lblNewQty in column 3, row 0 and txtNewQty beneath it in row 1, in the
					// slot lblInvDetails left.
					tabTop.Controls.Add(lblNewQty,3,0);tabTop.Controls.Add(txtNewQty,3,1);
					lblInvDetails.Visible=false;
					cmbParty.Enabled=false;
					lblIt.Text="Product Name [Stock Decrease]";
					btnInvNo.Text="[2] Search";lblIc.Text="[4] Code/Name";lblQy.Text="[5] Qty";
				} else if(currPage.Contains("request")) {
					columnName="materialRequestNo";docType="RQ";
					lblParty.Text="Work Order No";rqField="Q";
					txtHeading.Text="Material Request from Work Order";btnExcel.Tag="Material Request";
				}
			} catch(Exception er){}
			// Returns "columnName;docType;rqField", for example "stockReceiptNo;SR;R" on a receipt
			// page or ";;R" for an unmatched tag.
			return columnName+";"+docType+";"+rqField;
		}

		private void cmbParty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Each typed character is replaced by its uppercase form before the box receives it.
			e.KeyChar=char.Parse(e.KeyChar.ToString().ToUpper()); //upper case
		}

		private void validateStock() {
			try {
				// Shows the part of lblStock.Tag before "/" followed by the current row's unit,
				// then colors it with the same rule as lblStock_TextChanged; errors are ignored.
				string[] stockArray=lblStock.Tag.ToString().Split('/');
				lblStock.Text=stockArray[0]  +" "+ g1.CurrentRow.Cells[ut].Value.ToString();
				stockArray[0] =(stockArray[0].Equals("")) ? "0" : stockArray[0];
				lblStock.ForeColor=(float.Parse(stockArray[0])<=float.Parse(g1.CurrentRow.Cells[roh].Value.ToString())) ? Color.Red : Color.Green;
			} catch(Exception er) {
			}
		}//end validatestock

		private void btnInvNo_Click(object sender, System.EventArgs e) {	//fill stock details
			// The progress bar steps through 25, 125, 150 and 195 out of 200 as each query stage
			// finishes.
			mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;

			string srcCode="0",message="";
			int j=-1;
			float add=0,less=0;
			SqlDataReader dreader=null;
			DataGridViewRow dr=null;
			// Non-repack pages load a purchase invoice into the grid; the repack page resolves the
			// packet product instead.
			if((!this.Tag.ToString().Contains("repack")) && (!txtInvNo.Text.Trim().Equals(""))){
				try{
					cmdR.CommandText="select_purchaseMasterDetails_on_entryNo";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=txtInvNo.Text.Trim();
					cmdR.Parameters.Add("@pEn2",SqlDbType.Char).Value="N";
					dreader=cmdR.ExecuteReader();
					mainPgbar.Value = 125;
					if(dreader.Read()) {
						srcCode=dreader["srcId"].ToString();
						btnInvNo.Tag=srcCode;
						message="Inv# "+dreader["entryNo"].ToString()+" dtd "+dreader["purchaseDate"].ToString()+", "+dreader["customer"].ToString()+ " Amount "+string.Format(fmtStr,float.Parse(dreader["total"].ToString()));
						txtRemarks.Text=message;
						// Positive rounding adds to the extra charges and negative rounding adds
						// to the deductions; for example, discount 10 with rounded -0.40 gives
						// less = 10.40.
						add=float.Parse(dreader["expenses"].ToString())+float.Parse(dreader["expenses2"].ToString())+float.Parse(dreader["taxesAsSum"].ToString())+float.Parse(dreader["ast"].ToString())+((float.Parse(dreader["rounded"].ToString())>0)? float.Parse(dreader["rounded"].ToString()) : 0);
						less=float.Parse(dreader["discount"].ToString())-((float.Parse(dreader["rounded"].ToString())<0)? float.Parse(dreader["rounded"].ToString()) : 0);
					}//1.read
					dreader.Close();
					mainPgbar.Value = 150;
					// srcCode stays "0" when no invoice row was read, which leads to the
					// invalid-number message.
					if(!srcCode.Equals("0")) {
						cmdR.CommandText="select_purchaseSubDetails_on_SrcId_locationId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pSrcId",SqlDbType.Int).Value=srcCode;
						cmdR.Parameters.Add("@pLocationId",SqlDbType.Int).Value=DbModule.loginLocationId;
						// Passes 2 when fmtStr shows two decimals and 3 otherwise.
						cmdR.Parameters.Add("@pDc",SqlDbType.TinyInt).Value=(fmtStr=="{0:0.00}")? 2 : 3;
						cmdR.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value=CModule.systemDate.ToLongDateString();
						cmdR.Parameters.Add("@pExgRate",SqlDbType.Float).Value=1;
						dreader=cmdR.ExecuteReader();
						mainPgbar.Value = 195;
						// Each result row fills the next grid row from index 0, so the grid must
						// already have at least that many rows or the indexing throws into the
						// catch below.
						while(dreader.Read()) {
							j++;
							dr=g1.Rows[j];
							dr.Cells[sl].Value=dreader[0].ToString();	//slno
							dr.Cells[cy].Value=dreader[1].ToString();	//code
							dr.Cells[ic].Value=dreader[2].ToString();	//code
							dr.Cells[qy].Value=dreader["Quantity"].ToString();	//qty
							dr.Cells[rt].Value=dreader["Rate"].ToString();	//rate
							dr.Cells[bh].Value=dreader[5].ToString();	//batchid
							dr.Cells[ey].Value=dreader[6].ToString();	//expiry
							dr.Cells[it].Value=dreader["Product"].ToString();
							dr.Cells[ut].Value=dreader["Unit"].ToString();
							dr.Cells[am].Value=dreader["Amount"].ToString();
							dr.Cells[skh].Value=dreader["Stock"].ToString();
							dr.Cells[tx].Value=dreader[8].ToString();	//taxrate for tax calculation
							dr.Cells[txh].Value=dreader["taxrate"].ToString();	//taxrate for tax invoice
							dr.Cells[igh].Value=dreader["igId"].ToString();	//ighidden
							dr.Cells[bih].Value=dreader["batchId"].ToString();	//biHidden
							dr.Cells[pih].Value=dreader["prodId"].ToString();	//piHidden
							dr.Cells[ruh].Value=dreader["ruRatio"].ToString();	//ruhidden
							dr.Cells[cc].Value=dreader["partNo"].ToString();	//partno
							dr.Cells[cch].Value=dreader["partNo"].ToString();	//manual id
							dr.Cells[bhm].Value=dreader["bhMust"].ToString();	//bhMust
							dr.Cells[upn].Value=dreader["Unit"].ToString();	//unit
							// The per-line value at ordinal 7 is added to less on top of the
							// header discount.
							less+=float.Parse(dreader[7].ToString());	//dis
							dr.Cells[rth].Value=1;dr.Cells[xth].Value=1;
						}
						dreader.Close();
						txtAddRs.Text=string.Format(fmtStr,add);
						txtLessRs.Text=string.Format(fmtStr,less);
						findTotals();
					//2.stockInvoice
					} else {
						MessageBox.Show("Invalid Inv No "+txtInvNo.Text,"[Invalid Entry]");
						return;
					}
				} catch(Exception er){
					// Closes a reader left open by the exception, since the connection cannot run
					// another command on cmdR while it is open.
					if(dreader!=null && !dreader.IsClosed) dreader.Close();
					MessageBox.Show("Error: "+er.Message,"Error");
				}
				// Reached after the load attempt even when it failed, but not after the
				// invalid-number return.
				oldEntryNo=txtEntryNo.Text.Trim();
			} else if(this.Tag.ToString().Contains("repack") && !txtInvNo.Text.Trim().Equals("")) {	//packet product code
				// The packet code matches on part number when optPartNo is checked; otherwise it
				// is split at its first digit, so "SU12" gives charPart "SU" and intPart "12".
				var itemCode=txtInvNo.Text.Trim();
				char c='c';
				string intPart="",charPart="",cmdText="",where="";
				try {
					cmdT.Parameters.Clear();
					if(optPartNo.Checked) {
						where=" ib.partNo=@pPartNo";
						cmdT.Parameters.AddWithValue("@pPartNo",itemCode);
					} else {
						for(int i=0;i<itemCode.Length;i++) {
							c=Convert.ToChar(itemCode.Substring(i,1));
							if(char.IsDigit(c)) {
								intPart=itemCode.Substring(i);
								break;
							} else charPart=itemCode.Substring(0,i+1);
						}
						where=" ig.igcode=@pIgCode and im.itemId=@pItemId";
						cmdT.Parameters.AddWithValue("@pIgCode",charPart);
						cmdT.Parameters.AddWithValue("@pItemId",intPart);
					}
					// Only the choice of WHERE clause is concatenated; the code values go in as
					// parameters.
					cmdText="select im.prodId,im.item from itemsMASTER im join itemsGroup ig on im.igId=ig.igId join itemsSub ib on im.prodId=ib.prodId where "+where;
					cmdT.CommandText=cmdText;
					dreader=cmdT.ExecuteReader();
					mainPgbar.Value = 195;
					// On a match the product id is kept in txtNewQty.Tag and the item name is
					// shown in cmbParty; errors are ignored.
					if(dreader.Read()) {
						txtNewQty.Tag=dreader["prodId"].ToString();
						cmbParty.Text=dreader["item"].ToString();
					} else {
						MessageBox.Show("No Item/Product Found, Type Valid Code & Try Again","[Invalid Product Code]",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					dreader.Close();
					cmdT.Parameters.Clear();
				}catch(Exception er){}
			}	//end else Inv
			mainPgbar.Visible=false;
		}

		/// <summary>
		/// Accepts digits, backspace and at most one decimal point.
		/// </summary>
		private void txtNewQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			try{
				if(Convert.ToString(e.KeyChar).Equals(".")) {
					if(txtNewQty.Text.Contains(".")) {
						e.Handled=true;
					}
				} else if(!char.IsDigit(e.KeyChar) && e.KeyChar!=8) {
					e.Handled=true;
				}
			} catch(Exception er) {}
		}

	}	//class
}//ns
