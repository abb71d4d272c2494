/*
 * Validates a retail sale bill built in the item grid g1, saves it inside one database
 * transaction, then prints it and resets the form. btnAdd_Click first runs a long chain of checks
 * on dates, credit limit, required fields, rates, stock, tax, batches and cylinders, and any
 * failing check shows a message and returns before anything is written. It then reads sequence
 * values, flags and the customer account in one union query. Next it opens a transaction on cmdW
 * and writes the source, master, line, non-cash and weight rows in that order, because the later
 * calls use the source id returned by add_edit_sources. A failed write rolls back and the save is
 * retried up to three times; success commits, picks a print route and clears the form. Much of the
 * state comes from control Tag values and form fields that are set elsewhere.
 */
namespace Welsaren {
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Management;
using System.Configuration;
using System.Globalization;
using iTextSharp.text.pdf;
using System.Security.Cryptography;
using System.Management.Instrumentation;
using System.Runtime.InteropServices;
using Microsoft.Win32;
public partial class RetailSales2 : System.Windows.Forms.Form {
/// <summary>
/// Handles the save button. m is the count of rows that have a code and a name longer than two
/// characters, and it bounds every later row loop, so only rows 0 to m-1 are validated and saved.
/// Each check returns early, so no database write happens until all of them pass.
/// </summary>
private void btnAdd_Click(object sender, System.EventArgs e) {
// The maximum is enlarged before the write phase to twice the row count plus 200, so the per-row
// values r*2+100 stay inside the bar's range.
mainPgbar.Maximum=200;mainPgbar.Visible=true;mainPgbar.Value=25;
string custName="",slNoList="",taxRate="",taxRs="";int m=0,n=0,r=0,s=0;
string stk="0",bTypeId="1",ordNo="",expenseId=txtExpense.Tag.ToString(),expenseId2=txtExpense2.Tag.ToString();
string received="0",discountId=txtLessRs.Tag.ToString();
int prSn=0,ixSn=0;bool rowsRemoved=false;float maxTran=0f;
string qyStr="0",opStock="0",patientId="0",eyeFindings="NA",suspenseAmt="0";
string ent=txtEntryNo.Tag.ToString();string billRef="",srcRemark="",ccf="";string lmyDateId=CModule.dateTimeId();
string batchNo="0";
string cdd=g1.Tag.ToString();
float stockQty=0f;
string[] ss=null;bool showMrpInRBill=false,dateOk=true,cashBillOnSettlement=false;
int emailStatus=0;string estimateNo="0",stockSa="1";bool showCashBillLedger=true;
string entryNoKey="0",refNoKeyValue="0",freeQy="0",packSize="0";int cylStatus=0;
SqlDataReader reader=null;
// timer1 stays off during the save; it is switched back on only after a successful hosIntSales
// save when a refresh interval is set.
timer1.Enabled=false;
DataGridViewRow dgr;
string saveQy="0",dep="",sqlStr="";
// This TextInfo is used only for ToTitleCase on the customer name and the payment mode. The text
// is lowercased first, so "WALK IN" becomes "Walk In".
var cinf=new CultureInfo("en-us",false);
var ti=cinf.TextInfo;
string pKey=getPageType();string pageKey=pKey;
string tkn1,billPrefix;int pageType,attempt;SqlTransaction trans;bool done;string tokenValue;
// getPageType returns three ';'-separated parts. The first is stored as @pPage, the second becomes
// pageType (below 2 turns on the payment, stock and account checks and the stock restore on edit),
// and the third prefixes the bill number. For example, "X;1;Y" gives tkn1 "X", pageType 1 and
// billPrefix "Y".
ss=pageKey.Split(';');tkn1=ss[0];billPrefix=ss[2];pageType=int.Parse(ss[1]);
// A date id of "0" is treated as a wrong system date and stops the save; any other id is stored as
// @pLmyDateId on the master and non-cash rows.
if(lmyDateId.Equals("0")) {
	MessageBox.Show("ERROR!! System Date is Incorrect","Check Your Computer Date",MessageBoxButtons.OK,MessageBoxIcon.Error);	
	return;
}
// Credit limit check, skipped when the limit in txtLetter.Tag is 0. The prior balance in
// tabPage8.Tag plus this bill's balance must not exceed the limit: with a limit of 1000, a prior
// balance of 800 and 300 on this bill, the total is 1100 and the save is refused.
if(float.Parse(txtLetter.Tag.ToString())>0 && (float.Parse(tabPage8.Tag.ToString())+float.Parse(txtBalance.Text))>float.Parse(txtLetter.Tag.ToString())){
	pKey="Total Balance Amount is greater than Credit Limit: "+string.Format(fmtStr,float.Parse(txtLetter.Tag.ToString()));
	MessageBox.Show(pKey+"\n[To avoid this, Set Credit Limit as 0.00 in Customer Page]","[Balance exceeds Credit Limit!]",MessageBoxButtons.OK,MessageBoxIcon.Error);	
	return;
}
// A "*" in the salesman label marks the salesman as compulsory.
if(lblEmployee.Text.Contains("*") && cmbEmployee.Text.Equals("-Select One-")) {
	MessageBox.Show("Name of Salesman Missing..\n"+"[See, Store Settings->Main Settings]","Check *Compulsory  Entries!",MessageBoxButtons.OK,MessageBoxIcon.Error);
	return;
}
// Clearing askB4SavingIm after this prompt stops the generic "Continue with Saving?" question from
// being asked later; each later Yes/No prompt clears it the same way.
if(lblExpense.Tag.ToString().Equals("1") && float.Parse(txtExpense.Text)==0f){
	pKey="\n"+"[See, Store Settings->Main Settings]";
	askB4SavingIm=false;
	if (MessageBox.Show(lblExpense.Text+", Missing.  Continue to Save?"+
			pKey,"[Expense Collection!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
		return;
}
try{
	// An empty Amount column header, which holds the bill total, becomes "0" so that the
	// float.Parse calls below and the @pAmount parameter get a number.
	g2.Columns[am].HeaderText=(g2.Columns[am].HeaderText.Equals(""))?"0":g2.Columns[am].HeaderText;
	// The row count and total check are skipped on an odr page that is set for label printing.
	if(!this.Tag.ToString().Contains("odr") || !btnPrintLabel.Tag.ToString().Equals("1")){
		for(r=0;r<(g1.Rows.Count-1);r++){
			dgr=g1.Rows[r];
			if(!dgr.Cells[ic].Value.ToString().Equals("") && dgr.Cells[it].Value.ToString().Length>2){
				m=m+1;
			}
		}
		// When items exist but the total is zero, the totals are recomputed once through
		// findTotals before the bill is rejected, so a stale header alone does not block the save.
		if(m>0 && float.Parse(g2.Columns[am].HeaderText)==0){
			findTotals(true,true,false,false,false);
			if(float.Parse(g2.Columns[am].HeaderText)==0){
				pKey="[Solution: Check Code & Product Name in All Rows, Remove the Wrong Item, then Re-Enter]";
				MessageBox.Show("See, Total under Amount Column, One/More Items Wrongly Typed..\n"+pKey
					,"[Incorrect Product Total!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				return;
		}}
	}
}
catch(Exception ex){MessageBox.Show(ex.ToString());}
// An exception in the block above is only displayed and the save goes on. The bill date must equal
// the system date in whole days; otherwise the user has to answer Yes to two separate prompts to
// keep going.
if((dtpSalesDate.Value-CModule.systemDate).Days!=0) {
	pKey="Your Computer Date ["+CModule.systemDate.ToShortDateString()+"] and Bill Date ["+
		dtpSalesDate.Text.Replace("-","/")+"] are Different.\nCheck, Whether Financial Year Changed [Month of March to April].";
	dateOk=false;
	if(MessageBox.Show(pKey
		+"\nAre You Sure to Save?","[Different Computer Date & Bill Date!]",
		MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes &&
		MessageBox.Show(pKey
		+"\nAre you Absolutely Sure to Save?","[Different Computer Date & Bill Date!]",
		MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes){
		dateOk=true;askB4SavingIm=false;
	}
}
// dateOk stays false if either of the two prompts above was answered No.
if(!dateOk) {
	MessageBox.Show("Not Saved.  If Financial Year Change Required, See Store Settings->Main Settings->Options 3","[Different Computer Date & Bill Date!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
	return;
}
try{//recheck rows; clear the rows which are empty in-between
	// Blank rows inside the first m are removed, and r is stepped back so that the row sliding
	// into that position is checked too. After any removal, the serial numbers in column sl are
	// rewritten as 1, 2, 3 and so on.
	for(r=0;r<m;r++){
		dgr=g1.Rows[r];
		if(dgr.Cells[ic].Value.ToString().Trim().Equals("") || dgr.Cells[it].Value.ToString().Trim().Equals("")) {
			g1.Rows.Remove(dgr);r--;
			rowsRemoved=true;
		}
 	}
	if(rowsRemoved){
		for(r=0;r<m;r++){
			dgr=g1.Rows[r];
			dgr.Cells[sl].Value=(r+1).ToString();
		}
	}
	if(!duplicateAllowed){//duplicates not allowed, to avoid wrong qty for the 2 lines for same item code
		// Every pair among the first m codes is compared, and the first repeat found stops the
		// save and reports its serial number.
		for(r=0;r<m;r++){
			dgr=g1.Rows[r];
			pKey=dgr.Cells[ic].Value.ToString();
			for(s=r+1;s<m;s++){
				dgr=g1.Rows[s];
				if(pKey.Equals(dgr.Cells[ic].Value.ToString())) {
					pKey="Code "+dgr.Cells[ic].Value.ToString()+" is Duplicate.  Duplicate not Allowed, but Found at S#"
						+(s+1).ToString()+"\n\n [See Store Settings->Bill Design 3]";
					MessageBox.Show(pKey,"[Incorrect Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					return;
				}
			}
		}
	}
	// Rows with a code and a name longer than two characters get the quantity and rate checks and
	// then skip ahead through continue, so only the other rows reach the product id check at the
	// end of the loop.
	for(r=0;r<m;r++){
		dgr=g1.Rows[r];
		if(!dgr.Cells[ic].Value.ToString().Equals("") && dgr.Cells[it].Value.ToString().Length>2){
			// A quantity whose text is longer than txtQy.MaxLength is refused, and the cell is
			// reset to "0" before returning.
			if(dgr.Cells[qy].Value.ToString().Length>txtQy.MaxLength){
				pKey="Qty "+dgr.Cells[qy].Value.ToString()+" is bigger than Max Allowed at S#"+(r+1).ToString()+"\n\n [See Main Settings->Sales Options II]";
				MessageBox.Show(pKey,"[Incorrect Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				dgr.Cells[qy].Value="0";txtQy.Focus();
				return;
			}
			pKey=(dgr.Cells[prh].Value.ToString().Equals(""))?"0":dgr.Cells[prh].Value.ToString();
			// When lblAm.Tag is "0", a positive minimum rate in prh that is above the typed rate
			// in gm rejects the row. For example, a minimum of 50 with a rate of 45 is refused.
			if(lblAm.Tag.ToString().Equals("0") && float.Parse(pKey)>0 && float.Parse(pKey)>float.Parse(dgr.Cells[gm].Value.ToString())){
				pKey="Rate Typed is below Minimum Sale Rate: "+string.Format(fmtStr,float.Parse(pKey))+" at S#"+(r+1).ToString()
					+"\n\n"+" See Main Settings->[Base Rate below/above Min/Max Sale Rate Allowed]";
				MessageBox.Show(pKey,"[Invalid Rate!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				txtStoneRs.Focus();
				return;
			}
			pKey=(dgr.Cells[rmp].Value.ToString().Equals(""))?"0":dgr.Cells[rmp].Value.ToString();
			// Here rmp is the maximum rate: a positive value below the typed rate in gm rejects
			// the row. The same cell is later read as the MRP.
			if(lblAm.Tag.ToString().Equals("0") && float.Parse(pKey)>0 && float.Parse(pKey)<float.Parse(dgr.Cells[gm].Value.ToString())){
				pKey="Rate Typed is above Maximum Sale Rate: "+string.Format(fmtStr,float.Parse(pKey))+
					"\n\n"+"See Main Settings->[Base Rate below/above Min/Max Sale Rate Allowed]";
				MessageBox.Show(pKey,"[Invalid Rate!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				txtStoneRs.Focus();
				return;
			}		
			continue;
		}
		// An empty or "0" product id in pih means the typed item never resolved to a product.
		if((dgr.Cells[pih].Value.ToString().Equals("") || dgr.Cells[pih].Value.ToString().Equals("0"))){
			pKey="Item Typed at S#"+(r+1).ToString()+" is not Correct,"+
				"\n\n[Remove this Line, then Re-enter as the Last Item, Check Item Name & Bill Amount is Displayed Correctly]";
			MessageBox.Show(pKey,"[Invalid Item/Product Name!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			txtStoneRs.Focus();
			return;
		}
	}
}
catch(Exception ex){MessageBox.Show(ex.ToString());return;}
try {
	// A customer is compulsory except on hosIntSales pages.
	if(!this.Tag.ToString().Contains("hosIntSales") && (cmbSaleTo.Text.Equals("") || cmbSaleTo.Text.Equals("-Select One-"))){
		MessageBox.Show("Customer/Buyer Details Missing..","Check *Compulsory  Entries!",MessageBoxButtons.OK,MessageBoxIcon.Error);
		return;
	}
	// When spgType is above 1, CASH is not accepted as the customer.
	if(spgType>1 && cmbSaleTo.Text.Equals("CASH")){
		MessageBox.Show("Customer/Buyer Details Missing..[CASH Accepted for Bill Only]","Check *Compulsory  Entries!",
			MessageBoxButtons.OK,MessageBoxIcon.Error);
		return;
	}
	// A bill number is required for a new bill only when auto numbering is off, and always when
	// editing (changes true).
	if(!changes && ((txtEntryNo.Text.Trim().Equals("") || txtEntryNo.Text.Trim().Equals("0")) && !chkAuto.Checked) || 
		changes && (txtEntryNo.Text.Trim().Equals("") || txtEntryNo.Text.Trim().Equals("0"))){
		MessageBox.Show("Bill#/Invoice# Missing..","Check *Compulsory  Entries!",MessageBoxButtons.OK,MessageBoxIcon.Error);
		return;
	}
	// For pageType below 2, a non-cash mode needs a bank and a non-zero amount paid in
	// txtCurrency.
	if(pageType<2 && !cmbMode.Text.Equals("CASH")) {
		if(cmbBank.Text.Equals("-Select One-") || float.Parse(txtCurrency.Text)==0f){
			pKey="It is for Walk-in-Customers Only. For Regular Customers, for Payment not in CASH, use [Payment from Customer] Page";
			MessageBox.Show("Company Bank/Amount Paid [Type Net Amount] Missing\n"+pKey,
				"[Payment in "+cmbMode.Text+"]",MessageBoxButtons.OK,MessageBoxIcon.Error);
			return;
	}}
	// Part payment check, turned off when txtDmgTotal.Tag is "0;0". A third character of "1"
	// refuses any shortfall outright; otherwise the user may confirm. For example, a tag of "1;1"
	// with a total of 500 and 400 paid is refused.
	if(pageType<2 && !txtDmgTotal.Tag.ToString().Equals("0;0")  && float.Parse(lblGrandTotal.Text)>float.Parse(txtCurrency.Text)) {
		askB4SavingIm=false;pKey="Payable Amount:"+DbModule.gCurrency+" ";pKey=pKey+lblGrandTotal.Text+",  Amount Paid:"+DbModule.gCurrency+" "+txtCurrency.Text;
		if(txtDmgTotal.Tag.ToString().Substring(2,1).Equals("1")){
			MessageBox.Show(pKey,"[FULL PAYMENT Required in CASH SALES!!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
			return;
		}
		if(MessageBox.Show(pKey,"Continue??",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) return;
	}
	// Checked only when txtStamped.Tag is "1" and a value other than NA is typed: there must be a
	// '/' followed by an integer, as in "Q1/2010". r is reused only as the TryParse target, and
	// the later loops reset it.
	if(txtStamped.Tag.ToString().Equals("1") && !txtStamped.Text.Trim().Equals("") && !txtStamped.Text.Trim().Equals("NA")){
		ss=txtStamped.Text.Split('/');
		pKey="\n[Example A/2010 OR Q1/2010, B/2015 OR Q2/2015, C/2015 OR Q3/2015 etc]";
		if(!(ss.Length>1 && int.TryParse(ss[1],out r))){
			MessageBox.Show("Stamped on "+txtStamped.Text+" is not in Correct format"+pKey,"[Invalid Format!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
			return;
		}
	}
	// The last confirmation; it appears only if no earlier prompt cleared askB4SavingIm.
	if(askB4SavingIm && MessageBox.Show("Continue with Saving?","[Bill No:"+txtEntryNo.Text+"]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) return;
	// Free quantities containing '/' are read as packs/loose and turned into loose units with the
	// pack size in ruh: "2/3" with a pack of 10 gives 23. A row with zero quantity but positive
	// free quantity gets its rate gm set to "0.00", so it is saved as a free-only line.
	for(r=0;r<m;r++){
		dgr=g1.Rows[r];
		qyStr=dgr.Cells[qy].Value.ToString().Equals("")?"0":dgr.Cells[qy].Value.ToString();
		freeQy=(dgr.Cells[fr].Value.ToString().Equals("") || dgr.Cells[fr].Value.ToString().Equals("/"))?"0":dgr.Cells[fr].Value.ToString();
		if(freeQy.Contains("/")){
			ss=freeQy.Split('/');
			packSize=dgr.Cells[ruh].Value.ToString();
			ss[0]=(ss[0].Equals(""))?"0":ss[0];
			ss[1]=(ss[1].Equals(""))?"0":ss[1];
			freeQy=(int.Parse(ss[0])*float.Parse(packSize)+int.Parse(ss[1])).ToString();
		}
		if(float.Parse(qyStr)==0f && float.Parse(freeQy)>0f) {
			dgr.Cells[gm].Value="0.00";
		}
	}
	// Stock checks run when pageType is below 2, or when a delivery link exists (lblDeliveryNo.Tag
	// "1") on a delivery page or with spgType 1; && binds tighter than || here. Other pages only
	// reject zero quantities in the else branch.
	if(pageType<2 || lblDeliveryNo.Tag.ToString().Equals("1") && (this.Tag.ToString().Contains("delivery") || spgType==1)) {
		// The showMrpInRBill app setting turns on the check that warns when the rate is above the
		// MRP.
		pKey=System.Configuration.ConfigurationManager.AppSettings["showMrpInRBill"];showMrpInRBill=(pKey.Equals("1"))?true:false;
		for(r=0;r<m;r++){//to check whether closing stock is there
			dgr=g1.Rows[r];
			if(!dgr.Cells[ic].Value.ToString().Equals("")){
				qyStr=dgr.Cells[qy].Value.ToString().Equals("")?"0":dgr.Cells[qy].Value.ToString();
				// A W quantity is scaled by the pack size before the stock comparison; for
				// example, 3 with a pack of 12 is checked as 36.
				if(dgr.Cells[utt].Value.ToString().Equals("W")){//conv w to r
					qyStr=(float.Parse(qyStr)*float.Parse(dgr.Cells[ruh].Value.ToString())).ToString();
				}
				pKey=dgr.Cells[btp].Value.ToString().ToLower();
				// An empty or "0" bill type counts as "pybl", and a pybl row with a zero rate is
				// rejected below.
				dep=(pKey.Equals("") || pKey.Equals("0"))?"pybl":pKey;
				opStock=dgr.Cells[gm].Value.ToString().Equals("")?"0":dgr.Cells[gm].Value.ToString();
				stk=dgr.Cells[rmp].Value.ToString().Equals("")?"0":dgr.Cells[rmp].Value.ToString();// as mrp field
				packSize=dgr.Cells[ruh].Value.ToString();
				taxRate=dgr.Cells[txh].Value.ToString().Equals("")?"0":dgr.Cells[txh].Value.ToString();//taxrate
				taxRs=dgr.Cells[tx].Value.ToString().Equals("")?"0":dgr.Cells[tx].Value.ToString();//tax
				// Stock in skh is stored as packs/loose: "5/4" with a pack of 10 gives 54 loose
				// units, and a value without '/' counts packs only.
				string[] acis=dgr.Cells[skh].Value.ToString().Split('/');	
				stockQty=float.Parse(acis[0].Equals("")?"0":acis[0])*float.Parse(packSize);
				if(acis.Length>1) {
					stockQty=stockQty+float.Parse(acis[1]);
				}		
				freeQy=dgr.Cells[fr].Value.ToString().Equals("") || dgr.Cells[fr].Value.ToString().Equals("/")?"0":dgr.Cells[fr].Value.ToString();
				if(freeQy.Contains("/")){
					ss=freeQy.Split('/');
					ss[0]=ss[0].Equals("")?"0":ss[0];
					ss[1]=ss[1].Equals("")?"0":ss[1];
					freeQy=(int.Parse(ss[0])*float.Parse(packSize)+int.Parse(ss[1])).ToString();
				}
				if(float.Parse(qyStr)==0f && float.Parse(freeQy)>0f){//free given, but qy=0
					// The free stock check is skipped when sale on no stock is allowed or
					// stockAffected is not "1".
					if(stockQty<float.Parse(freeQy) && !saleOnNoStock && stockAffected.Equals("1")){
						pKey=" [Stock:"+dgr.Cells[skh].Value.ToString()+" "+dgr.Cells[pu].Value.ToString()+"]";
						MessageBox.Show("Invalid Stock at S#:"+(r+1).ToString()+pKey,"[Invalid Data Entry!]",
							MessageBoxButtons.OK,MessageBoxIcon.Error);				
						return;
					}
				}
				else if(float.Parse(qyStr)==0 ||
				   (dep.Equals("pybl") && float.Parse(opStock)==0) ||
				   ((stockQty<float.Parse(qyStr)) && !saleOnNoStock && stockAffected.Equals("1")) 
				  ) {
					// Reached for a zero quantity, a zero rate on a pybl row, or a quantity above
					// stock while stock is enforced.
					pKey=" [Stock:"+dgr.Cells[skh].Value.ToString()+" "+dgr.Cells[pu].Value.ToString()+"]";
					MessageBox.Show("Invalid Qty/Rate OR Base Rate/Stock at S#:"+(r+1).ToString()+pKey,"[Invalid Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					return;
				}
				//if delivery order entry already exists
				if(lblDeliveryNo.Tag.ToString().Equals("1")) {
					if(this.Tag.ToString().Contains("delivery") || spgType==1) {
						// qyh holds the delivered quantity not yet billed; a billing quantity that
						// differs from it needs a Yes to continue.
						billRef=dgr.Cells[qyh].Value.ToString().Equals("")?"0":dgr.Cells[qyh].Value.ToString();
						if(float.Parse(billRef)>0 && float.Parse(qyStr)!=float.Parse(billRef)) {
							pKey="Total Un-Billed Delivery Qty:"+billRef+" & Billing Qty:"+qyStr+" are Different at S#:"+(r+1).ToString();
							if (MessageBox.Show(pKey+"\nContinue with Saving?",
								"[Mismatching Delivery & Billing Qty!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
								return;
						}
						// qy0 holds done/ordered. With "40/100" and a quantity of 70 the total is
						// 110, which is over 100, so it is refused. When the ordered part is 0 or
						// missing, the check is off.
						billRef=dgr.Cells[qy0].Value.ToString().Equals("")?"0":dgr.Cells[qy0].Value.ToString();
						ss=billRef.Split('/');
						billRef=(ss.Length>1)?ss[1]:"0";
						if(float.Parse(billRef)>0 && (float.Parse(ss[0])+float.Parse(qyStr)>float.Parse(billRef))) {
							pKey=" [Total "+((this.Tag.ToString().Contains("delivery"))?"Delivery":"Billed")+" Qty:"+(float.Parse(ss[0])+float.Parse(qyStr)).ToString()+
								" Exceeds Order Qty:"+billRef+"]";
							MessageBox.Show("Invalid Qty at S#:"+(r+1).ToString()+pKey,"[Invalid Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
							return;
				}}	}
				// With showMrpInRBill on, a rate in gm above the MRP in rmp is warned about, but
				// the user may still save.
				if(showMrpInRBill && float.Parse(opStock)>float.Parse(stk)){
					pKey=" [MRP:"+dgr.Cells[rmp].Value.ToString()+" is SMALLER than Rate:"+dgr.Cells[gm].Value.ToString()+
						"]"+"\n[Solution] 1. Settings->Bill Design 1->Remove Tick against Show MRP\n"+
						"2. Remove this Item from Cart [select Item, Click X], then Product Names [F5]-> Type in Rate & MRP correctly";
					if (MessageBox.Show("Invalid MRP/Rate at S#:"+(r+1).ToString()+pKey+"\nContinue with Save & Print Bill?",
					"[Invalid Data Entry!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) return;
				}
				// When tax is collected, a positive tax rate with a zero tax amount means the
				// row's tax was never computed.
				if(collectTax && float.Parse(taxRate)>0 && float.Parse(taxRs)==0){
					pKey="Tax not Collected for the Item & Tax Rate: "+taxRate+" %\n[Solution: Remove Qty & Type Again..]";
					MessageBox.Show(pKey,"Invalid Tax Value at S#"+(r+1).ToString(),MessageBoxButtons.OK,MessageBoxIcon.Error);				
					return;
				}
				// For a pack size other than 1, the quantity (times the pack size unless the unit
				// is W) must have no decimal part. With a pack of 10, 0.5 gives 5 and passes,
				// while 0.25 gives 2.5 and is refused.
				if(medicalStore && !dgr.Cells[ruh].Value.ToString().Equals("1")){//unit rate:based
					pKey=(float.Parse(qyStr)*((dgr.Cells[utt].Value.ToString().Equals("W"))?1:float.Parse(dgr.Cells[ruh].Value.ToString()))).ToString();
					if(pKey.Contains(".")){
						pKey="For Pack "+dgr.Cells[ruh].Value.ToString()+", Qty "+qyStr+" is Incorrect.. [ See Help in Purchases for Valid Qty entry]";
						MessageBox.Show(pKey,"Invalid Quantity at S#"+(r+1).ToString(),MessageBoxButtons.OK,MessageBoxIcon.Error);				
						return;
					}
					// A decimal free quantity gets the same whole-unit test against the pack size.
					if(dgr.Cells[fr].Value.ToString().Contains(".")){
						qyStr=dgr.Cells[fr].Value.ToString().Equals("")?"0":dgr.Cells[fr].Value.ToString();
						pKey=(float.Parse(qyStr)*float.Parse(dgr.Cells[ruh].Value.ToString())).ToString();
						if(pKey.Contains(".")){
							pKey="For Pack "+dgr.Cells[ruh].Value.ToString()+", Free "+qyStr+" is Incorrect.. [ See Help in Purchases for Valid Qty entry]";
							MessageBox.Show(pKey,"Invalid Free at S#"+(r+1).ToString(),MessageBoxButtons.OK,MessageBoxIcon.Error);				
							return;
					}	}
					// R rows must give the free quantity as a plain number, not as packs/loose.
					if(dgr.Cells[utt].Value.ToString().Equals("R") && dgr.Cells[fr].Value.ToString().Contains("/")){
						pKey="Strip/Tab format not required for Retail Unit.  Type Free in Tab only";
						MessageBox.Show(pKey,"Invalid Free at S#"+(r+1).ToString(),MessageBoxButtons.OK,MessageBoxIcon.Error);				
						return;
				}	}
				// An empty batch becomes "NA". A row whose bhm flag is "Y" needs both a batch
				// number and a non-zero batch id in bih.
				batchNo=dgr.Cells[bh].Value.ToString().Equals("")?"NA":dgr.Cells[bh].Value.ToString().Trim();
				if(dgr.Cells[bhm].Value.Equals("Y") && batchNo.Equals("NA")){
					MessageBox.Show("Batch# Compulsory for the Item at S#:"+(r+1).ToString());
					return;
				}
				if(dgr.Cells[bhm].Value.Equals("Y")){
					if(dgr.Cells[bih].Value.Equals("") || dgr.Cells[bih].Value.Equals("0")){
						MessageBox.Show("Invalid Batch# at S#:"+(r+1).ToString(),"[Batch?]",MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				// Each row with a cylinder number in cn is looked up. The result is split on ';'
				// into id, status, linked source id and status text, and the id is stored in cnh;
				// an id of "0" means the cylinder is unknown.
				if(DbModule.gasAgency){//capture cylinder status
					cmdR.CommandText="get_cylinder_status_on_cylNo";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pCylNo",SqlDbType.VarChar);
					for(s=0;s<m;s++){
						dgr=g1.Rows[s];
						mainPgbar.Value=(s*2)+100;
						if(!dgr.Cells[cn].Value.ToString().Trim().Equals("")){
							cmdR.Parameters[0].Value=dgr.Cells[cn].Value.ToString().Trim();
							pKey=cmdR.ExecuteScalar().ToString();
							ss=pKey.Split(';');
							dgr.Cells[cnh].Value=ss[0];
							if(ss[0].Equals("0")){
								pKey=" [If, it is a Customer Cylinder, via Cylinder Master, Add/Enter it]";
								MessageBox.Show("Invalid Cylinder No at S#:"+(s+1).ToString()+pKey,"[Cylinder?]",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}
							// For a new stock-affecting bill, only cylinders with status 2 or 5
							// can be delivered.
							if(!changes && stockAffected.Equals("1")){//2 empty;5 customer
								cylStatus=int.Parse(ss[1]);
								if(cylStatus!=2 && cylStatus!=5){
									pKey="Cylinder No at S#:"+(s+1).ToString()+" is not Deliverable";
									MessageBox.Show(pKey,"Cylinder Status:"+ss[3],MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
								continue;
							}
							// When editing, cylinders already linked to this bill (ss[2] equal to
							// ent) skip the status check, so reopening a bill does not reject its
							// own cylinders.
							if(changes && stockAffected.Equals("1") && !ent.Equals(ss[2])){
								cylStatus=int.Parse(ss[1]);
								if(cylStatus!=2 && cylStatus!=5){
									pKey="Cylinder No at S#:"+(s+1).ToString()+" is not Deliverable";
									MessageBox.Show(pKey,"Cylinder Status:"+ss[3],MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
		}	}	}	} }	}
	}
	else {
		// On these pages only rows that have a code but a zero quantity are refused.
		for(r=0;r<m;r++){
			dgr=g1.Rows[r];
			qyStr=dgr.Cells[qy].Value.ToString().Equals("")?"0":dgr.Cells[qy].Value.ToString();
			if(!dgr.Cells[ic].Value.ToString().Equals("") && float.Parse(qyStr)==0){	
				MessageBox.Show("Invalid Quantity at S#:"+(r+1).ToString(),"[Invalid Data Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				return;
	}	}	}
	// m is still 0 when no row had both a code and a name longer than two characters.
	if(m==0){
		pKey="Items should be Listed serially [1,2,3..], No Blank Rows allowed/Items Discarded after Blank Rows";
		MessageBox.Show(pKey,"[No Item in the Shopping Cart!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
		mainStatus.Items[4].Text="[EMPTY Shopping Cart]";
		return;
	}

	// For pageType below 2, each amount that is set needs its ledger account id (held in a control
	// Tag), where "0" means no account was chosen; the sales and suspense accounts are always
	// required.
	if(pageType<2) {
		try {
			if(discountId.Equals("0")  && float.Parse(txtLessRs.Text)>0){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Discount Allowed A/c",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(expenseId.Equals("0")  && float.Parse(txtExpense.Text)>0){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Expense A/c [1]",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(expenseId2.Equals("0")  && float.Parse(txtExpense2.Text)>0){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Expense A/c [2]",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(txtBankCharges.Tag.ToString().Equals("0")  && float.Parse(txtBankCharges.Text)>0){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Bank Charges Collected A/c",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(txtBankCharges2.Tag.ToString().Equals("0")  && float.Parse(txtBankCharges2.Text)>0){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Bank Charges Paid A/c",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(cdd.Equals("0")){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Sales A/c",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(lblCurrency.Tag.ToString().Equals("0")){
				MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct A/c Name..",
					"Incorrect Suspense A/c",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// When editing on a hosIntSales or hotelSales page with spgType other than 9,
			// get_crId_on_demand_typeId_refId runs for this source; an exception from it is
			// reported below and stops the save.
			if(changes && spgType!=9){
				if(this.Tag.ToString().Contains("hosIntSales") || this.Tag.ToString().Contains("hotelSales")){
					cmdR.CommandText="get_crId_on_demand_typeId_refId";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pTypeId",SqlDbType.SmallInt).Value=8;
					cmdR.Parameters.Add("@pRefId",SqlDbType.Int).Value=ent;
					cmdR.ExecuteScalar().ToString();
			}	}
		}
		catch(Exception ex){MessageBox.Show(ex.Message,"[DATA ENTRY ERROR!]",MessageBoxButtons.OK,MessageBoxIcon.Error);return;}
	}
	// getEntryNoKey gives the locations key whose value drives bill numbering; it is matched in
	// the query results regardless of case.
	entryNoKey=getEntryNoKey();
	mainPgbar.Maximum=(m*2)+200;mainPgbar.Visible=true;
	attempt=1;done=false;tokenValue="0";
	// Up to three attempts. A failed write rolls back and repeats from this lookup, so sequence
	// values and auto numbers are read fresh each time. A No answer to a retry prompt sets attempt
	// to 3, and the increment then ends the loop.
	while(attempt<=3 && !done){
		// One round trip returns name/value rows: "sa" is the stock flag of the bill being edited,
		// "pu" a bill already made from purchase source btnInvoice.Tag, then registry settings,
		// "sl" the next journal serial for the bill date, "cu" the customer's account id, and the
		// location's numbering key and care-of code.
		sqlStr="select 'sa' 'fentry',sa 'entryValue' from salesMaster where srcId=@pSrcId UNION "+
			"select 'pu' 'fentry',entryNo 'entryValue' from salesMaster where purSrcId=@pPurSrcId"+
			" and purSrcId>0 UNION "+
			"select fentry,entryValue from registryTable where fentry in("+
			"'cashBillOnSettlement',@pTokenKey,'showCashBillLedger','maxTranValue','refNo2BillPage') UNION select 'sl' 'fentry',convert(varchar,"+
			"case when max(slNo) is null then 1 else max(slNo)+1 end) 'entryValue' from journal j "+
			"left join sources s on j.srcid=s.srcId WHERE fdate="+
			"@pFdate UNION select 'cu' fentry,convert(varchar,accId) 'entryValue' from customers where "+
			"customer=@pCustomer UNION select fentry,entryValue FROM locations WHERE fentry in("+
			"@pEntryKey,'careOfCode') AND locationId=@pLocationId";
		cmdT.CommandText=sqlStr;
		cmdT.Parameters.Clear();
		cmdT.Parameters.AddWithValue("@pSrcId",ent);
		cmdT.Parameters.AddWithValue("@pPurSrcId",btnInvoice.Tag.ToString());
		cmdT.Parameters.AddWithValue("@pTokenKey",btnToken3.Tag.ToString());
		cmdT.Parameters.AddWithValue("@pFdate",CModule.yyyymmdd(dtpSalesDate.Text));
		cmdT.Parameters.AddWithValue("@pCustomer",cmbSaleTo.Text.Trim());
		cmdT.Parameters.AddWithValue("@pEntryKey",entryNoKey);
		cmdT.Parameters.AddWithValue("@pLocationId",DbModule.loginLocationId);
		reader=cmdT.ExecuteReader();
		mainPgbar.Value=100;billRef="";
		// Each row is routed by its first column. entryNoKey and "careofcode" match regardless of
		// case; the other names must match exactly.
		while (reader.Read()){
			if(reader[0].ToString().ToLower().Equals(entryNoKey.ToLower()))
				refNoKeyValue=reader[1].ToString();
			else if(reader[0].ToString().ToLower().Equals("careofcode"))
				cmbCareOf.Tag=reader[1].ToString();
			else if(reader[0].ToString().ToLower().Equals("sa"))
				stockSa=reader[1].ToString();
			else if(reader[0].ToString().ToLower().Equals("sl"))
				int.Parse(reader[1].ToString());
			else if(reader[0].ToString().Equals("cu"))
				n=int.Parse(reader[1].ToString());
			else if(reader[0].ToString().Equals("pu"))
				billRef=reader[1].ToString();
			else if(reader[0].ToString().Equals("maxTranValue"))
				maxTran=float.Parse(reader[1].ToString());
			else if(reader[0].ToString().Equals(btnToken3.Tag.ToString()))
				tokenValue=reader[1].ToString();
			else if(reader[0].ToString().Equals("refNo2BillPage"))
				ordNo=reader[1].ToString()+";0;0";
			else if(reader[0].ToString().Equals("cashBillOnSettlement"))
				cashBillOnSettlement=(reader[1].ToString().Equals("1"))?true:false;
			else if(reader[0].ToString().Equals("showCashBillLedger"))
				showCashBillLedger=(reader[1].ToString().Equals("1"))?true:false;
		}reader.Close();
		cmdT.Parameters.Clear();
		// A "pu" row means a sale was already saved for this purchase invoice, so a second one is
		// refused.
		if(!billRef.Equals("")) {
			pKey=(this.Tag.ToString().Contains("Estimate")?"Estitmate  ":"Sale Bill  ")+billRef+"  Already prepared for Purchase Invoice No:"+txtInvNo.Text;
			MessageBox.Show(pKey,"[Duplicate Entry!]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			return;
		}
		// Settlement mode counts only when the full total was paid. In that case, unless the cash
		// bill ledger is shown, a customer account above 1 is replaced by 0 and the bill saves as
		// a walk-in sale.
		cashBillOnSettlement=(cashBillOnSettlement && float.Parse(lblGrandTotal.Text)==float.Parse(txtCurrency.Text))?true:false;
		n=(n>1 && cashBillOnSettlement && !showCashBillLedger)?0:n;
		billRef=cmbSaleTo.Text;
		// maxTran stays 0 when the registry has no maxTranValue row, so then any positive total
		// asks for confirmation.
		if(float.Parse(lblGrandTotal.Text)>maxTran){
			askB4SavingIm=false;pKey="Maximum Transaction Amount:"+DbModule.gCurrency+" "+string.Format(fmtStr,maxTran);
			pKey=pKey+",  Your Total Amount:"+DbModule.gCurrency+" "+lblGrandTotal.Text;
			if(MessageBox.Show(pKey+"\n[See Store Settings->Main Settings->Sales Options2]","Continue??",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) return;
		}
		// For a new token (txtInvAmount.Tag "0") with chkAuto2.Tag "1", the next token comes from
		// the registry counter plus a prefix taken from the customer name: "P" for PARCEL, "S" for
		// SUPPLIER, otherwise "D". A counter of 7 with a PARCEL customer gives "P8".
		if(txtInvAmount.Tag.ToString().Equals("0") && chkAuto2.Tag.ToString().Equals("1")){
			tokenValue=((billRef.Contains("PARCEL"))?"P":(billRef.Contains("SUPPLIER"))?"S":"D")+(int.Parse(tokenValue)+1).ToString();//delivery order
			// Only PARCEL, ONLINE, SUPPLIER or DELIVERY customers take the token as their order
			// number.
			txtOrderNo.Text=(billRef.Contains("PARCEL") || billRef.Contains("ONLINE") || billRef.Contains("SUPPLIER") || billRef.Contains("DELIVERY"))?tokenValue:txtOrderNo.Text;
		}
		// A patient id is taken from txtRcNo42.Tag only when cmbBtp.Tag is "1".
		patientId=(cmbBtp.Tag.ToString().Equals("1"))?txtRcNo42.Tag.ToString():"0";
		// On hosIntSales and hotelSales pages the account becomes 1 for CASH and 0 otherwise,
		// replacing the looked-up account; hosIntSales also needs a patient.
		if(this.Tag.ToString().Contains("hosIntSales") || this.Tag.ToString().Contains("hotelSales")){
			n=(cmbSaleTo.Text.Equals("CASH"))?1:0;
			cmbSaleTo.Tag.ToString();
			if(patientId.Equals("0") && this.Tag.ToString().Contains("hosIntSales")){
				MessageBox.Show("Type a Valid Patient/Ref No & Try again..","[Invalid Patient No]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				return;
		}	}
		// An account below 2 is treated as cash: an overpayment is capped at the total, so a total
		// of 450 with 500 paid records 450 as received. The rounding flag comes from "1" (cash) or
		// "2" (account) in txtCustNo.Tag.
		received=(n<2 && float.Parse(txtCurrency.Text)>float.Parse(lblGrandTotal.Text))?lblGrandTotal.Text:txtCurrency.Text;
		if(n<2){
			salesRounded=(txtCustNo.Tag.ToString().Contains("1"))?true:false;
		}
		else {
			salesRounded=(txtCustNo.Tag.ToString().Contains("2"))?true:false;
		}
		if(!changes){
			// Auto numbering takes the next number for the location's key, and an empty result
			// stops the save.
			if(chkAuto.Checked){txtEntryNo.Text=DbModule.getEntryNo(refNoKeyValue);
				if(txtEntryNo.Text.Trim().Equals("")){
					MessageBox.Show("Bill Reference No not Generated.. [Solution: Type a Reference No, then Remove Tick against Auto]","Auto Generation Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					return;
			}	}
			// When the fifth character of ordNo is "1", the bill number must pass
			// checkRefNoFormat, which returns "Y" or an error text. The appended ";0;0" gives even
			// a one-character registry value a fifth character.
			if(ordNo.Substring(4,1).Equals("1")) {
				pKey=CModule.checkRefNoFormat(txtEntryNo.Text.Trim());
				if(!pKey.Equals("Y")){
				MessageBox.Show(pKey,"[Reference No "+txtEntryNo.Text.Trim()+" is in Invalid FORMAT]",MessageBoxButtons.OK,MessageBoxIcon.Error);				
				return;
		}	}	}
		// The care-of code is replaced by the next number from the key read earlier.
		cmbCareOf.Tag=DbModule.getEntryNo(cmbCareOf.Tag.ToString());
		lblDate.Tag=CModule.getNow(true);
		// A new bill, or an edit with spgType 9, always counts as stock-affecting; otherwise the
		// flag saved on the edited bill decides whether its stock is restored.
		stockSa=(changes && spgType!=9)?stockSa:"1";
		// All writes from here to the commit or rollback go through cmdW on this transaction.
		trans=DbModule.con.BeginTransaction();
		cmdW.Transaction=trans;
		mainPgbar.Value=100;
		try {
		// When editing, the old lines' stock is restored and the old cylinder rows are removed
		// before the new lines are written, so the edited quantities are not counted on top of the
		// old ones.
		if(pageType<2 && changes) {
			if(stockSa.Equals("1")) {//restore stock from sales
				cmdW.CommandText="update_stock_on_sales_remove";
				cmdW.Parameters.Clear();
				cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
				cmdW.Parameters.Add("@pLocationId",SqlDbType.SmallInt).Value=DbModule.loginLocationId;
				cmdW.ExecuteNonQuery();
				mainPgbar.Value=120;
			}
			if(DbModule.gasAgency){
				cmdW.CommandText="delete_saleCylinderSub";
				cmdW.Parameters.Clear();
				cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
				cmdW.Parameters.Add("@pStatusId",SqlDbType.SmallInt).Value=2;//empty status id
				cmdW.ExecuteNonQuery();
				mainPgbar.Value=130;
			} 
		}
		ccf=cmbSaleTo.Text;
		// srcRemark (bill prefix, number and the title-cased pKey) becomes the entry text of the
		// non-cash row.
		srcRemark=billPrefix+"#:"+txtEntryNo.Text+", "+ti.ToTitleCase(pKey.ToLower());
		pKey=(cmbMode.Text.Equals("CASH"))?"":" ["+ti.ToTitleCase(cmbMode.Text.ToLower())+"]";
		// add_edit_sources creates or updates the linking source and returns its id. ent and
		// txtEntryNo.Tag take that id, so every later row, and any retry, uses it.
		cmdW.CommandText="add_edit_sources";
		cmdW.Parameters.Clear();
		cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
		cmdW.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=billPrefix+"#:"+txtEntryNo.Text.Trim();
		cmdW.Parameters.Add("@pEntryNo2",SqlDbType.VarChar).Value=ti.ToTitleCase(ccf.ToLower())+pKey;
		cmdW.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value=dtpSalesDate.Value.ToLongDateString();
		cmdW.Parameters.Add("@pLocationId",SqlDbType.SmallInt).Value=DbModule.loginLocationId;
		ent=cmdW.ExecuteScalar().ToString();
		txtEntryNo.Tag=ent;
		mainPgbar.Value=140;
		pKey="";
		// When tabEyeFindings.Tag is "1", the sixteen txtSph, txtCyL, txtAxis and txtVa values are
		// joined with ';', with "NA" for blanks. They are saved in @pStamped only when the Stamped
		// box is empty.
		if(tabEyeFindings.Tag.ToString().Equals("1")){
			pKey=(txtSph11.Text.Equals("")?"NA":txtSph11.Text)+";";
			pKey=pKey+(txtCyL11.Text.Equals("")?"NA":txtCyL11.Text)+";";
			pKey=pKey+(txtAxis11.Text.Equals("")?"NA":txtAxis11.Text)+";";
			pKey=pKey+(txtVa11.Text.Equals("")?"NA":txtVa11.Text)+";";
			pKey=pKey+(txtSph12.Text.Equals("")?"NA":txtSph12.Text)+";";
			pKey=pKey+(txtCyL12.Text.Equals("")?"NA":txtCyL12.Text)+";";
			pKey=pKey+(txtAxis12.Text.Equals("")?"NA":txtAxis12.Text)+";";
			pKey=pKey+(txtVa12.Text.Equals("")?"NA":txtVa12.Text)+";";
			pKey=pKey+(txtSph21.Text.Equals("")?"NA":txtSph21.Text)+";";
			pKey=pKey+(txtCyL21.Text.Equals("")?"NA":txtCyL21.Text)+";";
			pKey=pKey+(txtAxis21.Text.Equals("")?"NA":txtAxis21.Text)+";";
			pKey=pKey+(txtVa21.Text.Equals("")?"NA":txtVa21.Text)+";";
			pKey=pKey+(txtSph22.Text.Equals("")?"NA":txtSph22.Text)+";";
			pKey=pKey+(txtCyL22.Text.Equals("")?"NA":txtCyL22.Text)+";";
			pKey=pKey+(txtAxis22.Text.Equals("")?"NA":txtAxis22.Text)+";";
			pKey=pKey+(txtVa22.Text.Equals("")?"NA":txtVa22.Text);
		}
		eyeFindings=pKey;
		// A selected model replaces the work site text; "NA" is stored when neither is set.
		pKey=(txtWorkSite.Text.Equals(""))?"NA":txtWorkSite.Text;
		pKey=(cmbModel.Text.Equals("-Select One-"))?pKey:cmbModel.Text;
		// The customer name is stored only for account 0 outside hosIntSales.
		custName=(n==0 && !this.Tag.ToString().Contains("hosIntSales"))?cmbSaleTo.Text.Trim():"NA";
		ss=lblOrderDate.Text.Split(':');
		// The order number gets "|" plus the part after ':' in lblOrderDate: "12" with "Order:X"
		// gives "12|X". An empty order number gives "NA".
		billRef=(txtOrderNo.Text.Equals(""))?"NA":txtOrderNo.Text.Trim()+((ss.Length>1 &&!ss[1].Equals(""))?"|"+ss[1]:"");
		// The suspense amount is the advance in lblAdv when lblAdv0.Tag is "1", otherwise the
		// balance.
		suspenseAmt=(lblAdv0.Tag.ToString().Equals("1"))?(lblAdv.Text.Equals("")?"0":lblAdv.Text):(txtBalance.Text.Equals("")?"0":txtBalance.Text);
		// @pAdd tells the procedure whether this is a new bill ("Y") or an edit ("N"), and @pSa is
		// forced to "0" for pageType above 1.
		cmdW.CommandText="add_edit_salesMaster";
		cmdW.Parameters.Clear();
		cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
		cmdW.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=txtEntryNo.Text.Trim();
		cmdW.Parameters.Add("@pAmount",SqlDbType.Float).Value=g2.Columns[am].HeaderText;
		cmdW.Parameters.Add("@pSalesDate",SqlDbType.SmallDateTime).Value=dtpSalesDate.Value.ToLongDateString();
		cmdW.Parameters.Add("@pEmployee",SqlDbType.VarChar).Value=(cmbEmployee.Text.Equals(""))?"-Select One-":cmbEmployee.Text;
		cmdW.Parameters.Add("@pWSale",SqlDbType.Char).Value=(this.Tag.ToString().Contains("Ws"))?"Y":"N";
		cmdW.Parameters.Add("@pAccId",SqlDbType.SmallInt).Value=n;
		cmdW.Parameters.Add("@pDiscount",SqlDbType.Float).Value=(txtLessRs.Text.Equals(""))?"0":txtLessRs.Text;
		cmdW.Parameters.Add("@pDiscountRate",SqlDbType.Float).Value=(txtLessRate.Text.Equals(""))?"0":txtLessRate.Text;
		cmdW.Parameters.Add("@pExpenses",SqlDbType.Float).Value=(txtExpense.Text.Equals(""))?"0":txtExpense.Text;
		cmdW.Parameters.Add("@pRounded",SqlDbType.Float).Value=txtCurrency.Tag.ToString();
		cmdW.Parameters.Add("@pLocationId",SqlDbType.SmallInt).Value=DbModule.loginLocationId;
		cmdW.Parameters.Add("@pPmode",SqlDbType.VarChar).Value=cmbMode.Text;
		cmdW.Parameters.Add("@pAkount",SqlDbType.TinyInt).Value=pageType;
		cmdW.Parameters.Add("@pCstSale",SqlDbType.SmallInt).Value=cmbInterState.SelectedIndex.ToString();
		cmdW.Parameters.Add("@pCareOf",SqlDbType.VarChar).Value=(cmbCareOf.Text.Equals("-Select One-"))?"NA":cmbCareOf.Text.Trim();
		cmdW.Parameters.Add("@pCareCode",SqlDbType.VarChar).Value=cmbCareOf.Tag.ToString();
		cmdW.Parameters.Add("@pCoCommissionRs",SqlDbType.Float).Value=0;
		cmdW.Parameters.Add("@pAst",SqlDbType.Float).Value=(txtAst.Text.Equals(""))?"0":txtAst.Text;
		cmdW.Parameters.Add("@pSuspenseAmount",SqlDbType.Float).Value=suspenseAmt;
		cmdW.Parameters.Add("@pSalesTime",SqlDbType.VarChar).Value=lblDate.Tag.ToString();//time
		cmdW.Parameters.Add("@pFittings",SqlDbType.Float).Value=(txtExpense2.Text.Equals(""))?"0":txtExpense2.Text;//fitting charge
		cmdW.Parameters.Add("@pEmailStatus",SqlDbType.Int).Value=emailStatus;
		cmdW.Parameters.Add("@pVehicleNo ",SqlDbType.VarChar).Value=(txtInvNo.Text.Equals(""))?"NA":txtInvNo.Text;
		cmdW.Parameters.Add("@pEstimateNo",SqlDbType.VarChar).Value=estimateNo;
		cmdW.Parameters.Add("@pPatientId",SqlDbType.VarChar).Value=patientId;
		cmdW.Parameters.Add("@pLmyUserId",SqlDbType.SmallInt).Value=DbModule.loginUserId;
		cmdW.Parameters.Add("@pLmyDateId",SqlDbType.Int).Value=lmyDateId;
		cmdW.Parameters.Add("@pOrderNo",SqlDbType.VarChar).Value=billRef;
		cmdW.Parameters.Add("@pDeliveryNo",SqlDbType.VarChar).Value=(txtInvAmount.Text.Equals(""))?"NA":txtInvAmount.Text;
		cmdW.Parameters.Add("@pReceived",SqlDbType.Float).Value=received;
		cmdW.Parameters.Add("@pSa",SqlDbType.Char,1).Value=(pageType>1)?"0":stockAffected;
		cmdW.Parameters.Add("@pWorkSite",SqlDbType.VarChar).Value=pKey;
		cmdW.Parameters.Add("@pEntryNoName",SqlDbType.VarChar).Value=(chkAuto.Checked && !changes)?entryNoKey:"NA";
		cmdW.Parameters.Add("@pTin",SqlDbType.VarChar).Value=(txtTin.Text.Equals(""))?"NA":txtTin.Text;
		cmdW.Parameters.Add("@pPhone",SqlDbType.VarChar).Value=(txtPhone.Text.Equals(""))?"NA":txtPhone.Text;
		cmdW.Parameters.Add("@pMobile",SqlDbType.VarChar).Value=(!txtMobile.Text.Equals(""))?txtMobile.Text:(!txtCustNo.Text.Equals(""))?txtCustNo.Text:"NA";
		cmdW.Parameters.Add("@pName",SqlDbType.NVarChar).Value=custName;
		cmdW.Parameters.Add("@pJournalAffected",SqlDbType.TinyInt).Value=journalAffected;
		cmdW.Parameters.Add("@pSalesAcId",SqlDbType.SmallInt).Value=cdd;
		cmdW.Parameters.Add("@pLoadUnloadChargedId",SqlDbType.SmallInt).Value=expenseId;
		cmdW.Parameters.Add("@pFreightCollectedAcId",SqlDbType.SmallInt).Value=expenseId2;
		cmdW.Parameters.Add("@pDiscountAllowedId",SqlDbType.SmallInt).Value=discountId;
		cmdW.Parameters.Add("@pSuspenseAcId",SqlDbType.SmallInt).Value=lblCurrency.Tag.ToString();
		cmdW.Parameters.Add("@pB2b",SqlDbType.Char).Value=(chkB2b.Checked)?"Y":"N";
		cmdW.Parameters.Add("@pCessed",SqlDbType.Char).Value=(chkCess.Checked)?"Y":"N";
		cmdW.Parameters.Add("@pBankChargesCollectedId",SqlDbType.SmallInt).Value=txtBankCharges.Tag.ToString();
		cmdW.Parameters.Add("@pBankChargesPaidId",SqlDbType.SmallInt).Value=txtBankCharges2.Tag.ToString();
		cmdW.Parameters.Add("@pBank",SqlDbType.VarChar).Value=(cmbMode.Text.Equals("CASH"))?"-Select One-":cmbBank.Text;
		cmdW.Parameters.Add("@pCharges",SqlDbType.Float).Value=(txtBankCharges.Text.Equals(""))?"0":txtBankCharges.Text;
		cmdW.Parameters.Add("@pCharges2",SqlDbType.Float).Value=(txtBankCharges2.Text.Equals(""))?"0":txtBankCharges2.Text;
		cmdW.Parameters.Add("@pEntryNo2",SqlDbType.VarChar).Value=ti.ToTitleCase(ccf.ToLower());
		cmdW.Parameters.Add("@pPage",SqlDbType.Char,3).Value=tkn1;
		cmdW.Parameters.Add("@pRateType",SqlDbType.Char).Value=cmbRate.Text;
		cmdW.Parameters.Add("@pTodayEntry",SqlDbType.VarChar).Value=(!changes && txtInvAmount.Tag.ToString().Equals("0"))?
			(btnToken3.Tag.ToString()):"NA";
		// The first character (the token prefix) is dropped, so "P8" is stored as "8".
		cmdW.Parameters.Add("@pTodayValue",SqlDbType.VarChar).Value=(txtOrderNo.Text.Length>1)?txtOrderNo.Text.Substring(1):txtOrderNo.Text;
		cmdW.Parameters.Add("@pStamped",SqlDbType.VarChar).Value=(txtStamped.Text.Equals(""))?eyeFindings:txtStamped.Text.Trim();
		cmdW.Parameters.Add("@pAdress",SqlDbType.VarChar).Value=(txtAddress.Text.Equals(""))?"NA":txtAddress.Text.Trim();
		cmdW.Parameters.Add("@pRemarks1",SqlDbType.NVarChar).Value=(txtRemarks1.Text.Trim().Equals(""))?"NA":txtRemarks1.Text.Trim();
		cmdW.Parameters.Add("@pRemarks2",SqlDbType.NVarChar).Value=(txtRemarks2.Text.Trim().Equals(""))?"NA":txtRemarks2.Text.Trim();
		cmdW.Parameters.Add("@pRemarks3",SqlDbType.NVarChar).Value=(txtRemarks3.Text.Trim().Equals(""))?"NA":txtRemarks3.Text.Trim();
		cmdW.Parameters.Add("@pRemarks4",SqlDbType.NVarChar).Value=(txtRemarks4.Text.Trim().Equals(""))?"NA":txtRemarks4.Text.Trim();
		cmdW.Parameters.Add("@pViaSrcId",SqlDbType.Int).Value=
			(this.Tag.ToString().Contains("delivery") || pageType==1)?txtInvAmount.Tag.ToString():"0";
		cmdW.Parameters.Add("@pRemarks",SqlDbType.NVarChar).Value=(txtRemarks.Tag.Equals(txtRemarks.Text) || txtRemarks.Text.Equals(""))?"NA":txtRemarks.Text;
		cmdW.Parameters.Add("@pCustOrderNo",SqlDbType.VarChar).Value=(!txtCustOrderNo.Text.Equals(""))?txtCustOrderNo.Text.Trim():"NA";
		cmdW.Parameters.Add("@pAdd",SqlDbType.Char).Value=(changes)?"N":"Y";
		cmdW.ExecuteNonQuery();
		mainPgbar.Value=190;
		// One call per row. The index comments mark the positions set inside the loop; positions
		// 0, 8, 12, 16, 20 and 25 are fixed here.
		cmdW.CommandText="add_salesSub_itemsBatchStock__itemsStock_stock";
		cmdW.Parameters.Clear();
		cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
		cmdW.Parameters.Add("@pProdId",SqlDbType.Int);//1
		cmdW.Parameters.Add("@pQuantity",SqlDbType.Float);//2
		cmdW.Parameters.Add("@pRate",SqlDbType.Float);//3
		cmdW.Parameters.Add("@pDiscountRs",SqlDbType.Float);//4
		cmdW.Parameters.Add("@pTaxRs",SqlDbType.Float);//5
		cmdW.Parameters.Add("@pGift",SqlDbType.Float);//6
		cmdW.Parameters.Add("@pSlNo",SqlDbType.Int);//7
		cmdW.Parameters.Add("@pLocationId",SqlDbType.SmallInt).Value=DbModule.loginLocationId;//8
		cmdW.Parameters.Add("@pAccId",SqlDbType.Int);//9
		cmdW.Parameters.Add("@pBatchId",SqlDbType.Int);//10
		cmdW.Parameters.Add("@pbag",SqlDbType.Float).Value=0;//11
		cmdW.Parameters.Add("@pStockA",SqlDbType.Int).Value=0;//12
		cmdW.Parameters.Add("@pUtt",SqlDbType.Char,1);//13
		cmdW.Parameters.Add("@pTaxRate",SqlDbType.Float);//14
		cmdW.Parameters.Add("@pDiscountRate",SqlDbType.Float);//15
		cmdW.Parameters.Add("@pSa",SqlDbType.Char,1).Value=(pageType>1)?"0":stockAffected;//16
		cmdW.Parameters.Add("@pXtra",SqlDbType.VarChar);//17
		cmdW.Parameters.Add("@pMrp",SqlDbType.Float);//18
		cmdW.Parameters.Add("@pBtypeId",SqlDbType.SmallInt);//19
		cmdW.Parameters.Add("@pUpdateRate",SqlDbType.Char,1).Value=(txtAm.Tag.ToString().Equals("1"))?"Y":"N";
		cmdW.Parameters.Add("@pPrLc",SqlDbType.Float);//21
		cmdW.Parameters.Add("@pCessRate",SqlDbType.Float);//22
		cmdW.Parameters.Add("@pCessRs",SqlDbType.Float);//23
		cmdW.Parameters.Add("@pDiscRsPerQty",SqlDbType.Float);//24
		cmdW.Parameters.Add("@pSaleOnNoStock",SqlDbType.Char,1).Value=(saleOnNoStock)?"Y":"N";
		for(r=0;r<m;r++){
			dgr=g1.Rows[r];
			mainPgbar.Value=(r*2)+100;
			// Rows with an empty quantity are skipped and write no line.
			if(!dgr.Cells[qy].Value.ToString().Equals("")) {
				freeQy=dgr.Cells[fr].Value.ToString().Equals("")?"0":dgr.Cells[fr].Value.ToString();
				pKey=dgr.Cells[suh].Value.ToString().Equals("")?"0":dgr.Cells[suh].Value.ToString();//ucost
				prSn=int.Parse(pKey);
				pKey=dgr.Cells[bih].Value.ToString().Equals("")?"0":dgr.Cells[bih].Value.ToString();ixSn=int.Parse(pKey);
				saveQy=dgr.Cells[qy].Value.ToString().Equals("")?"0":dgr.Cells[qy].Value.ToString();
				packSize=dgr.Cells[ruh].Value.ToString();
				// For units other than R, values are saved in loose units: a quantity of 2 with a
				// pack of 10 saves 20, a free "1/5" saves 15, and a free "2" saves 20.
				if(!dgr.Cells[utt].Value.ToString().Equals("R")){
					saveQy=(float.Parse(saveQy)*float.Parse(packSize)).ToString();
					if(freeQy.Contains("/")){//outer pack
						ss=freeQy.Split('/');
						ss[0]=(ss[0].Equals(""))?"0":ss[0];
						ss[1]=(ss[1].Equals(""))?"0":ss[1];
						freeQy=(int.Parse(ss[0])*float.Parse(packSize)+int.Parse(ss[1])).ToString();
					}
					else {
						freeQy=(float.Parse(freeQy)*float.Parse(packSize)).ToString();
					}
				}
				// The bill type is 1 by default. With cmbBtp.Tag "1", "rpmt" gives 2 and "n/…"
				// gives n+2, so "3/x" gives 5.
				bTypeId="1";
				// slNoList gathers the slh serials of saved rows, each followed by a comma, for
				// the estimate cancellation after the commit.
				slNoList=slNoList+dgr.Cells[slh].Value.ToString()+",";
				stk=(dgr.Cells[rmp].Value.ToString().Equals(""))?"0":dgr.Cells[rmp].Value.ToString();// as mrp field
				if(cmbBtp.Tag.ToString().Equals("1") && !dgr.Cells[btp].Value.ToString().ToLower().Equals("pybl") && !dgr.Cells[btp].Value.ToString().Equals("")){
					if(dgr.Cells[btp].Value.ToString().ToLower().Equals("rpmt")){
						bTypeId="2";//replacement
					}
					else { 
						ss=dgr.Cells[btp].Value.ToString().Split('/');
						bTypeId=(int.Parse(ss[0])+2).ToString();
				}	}
				cmdW.Parameters[ 1].Value=dgr.Cells[pih].Value.ToString();//pId
				cmdW.Parameters[ 2].Value=saveQy;//qy
				cmdW.Parameters[ 3].Value=(dgr.Cells[rt].Value.ToString().Equals(""))?"0":dgr.Cells[rt].Value.ToString();
				cmdW.Parameters[ 4].Value=(dgr.Cells[dc].Value.ToString().Equals(""))?"0":dgr.Cells[dc].Value.ToString();//dis
				cmdW.Parameters[ 5].Value=(dgr.Cells[tx].Value.ToString().Equals(""))?"0":dgr.Cells[tx].Value.ToString();//tx
				cmdW.Parameters[ 6].Value=freeQy;//fr
				cmdW.Parameters[ 7].Value=(r+1).ToString();//sl
				cmdW.Parameters[ 9].Value=prSn;//cost price
				cmdW.Parameters[10].Value=ixSn;//batch id
				cmdW.Parameters[11].Value="0";
				cmdW.Parameters[13].Value=dgr.Cells[utt].Value.ToString();//U/R
				cmdW.Parameters[14].Value=(dgr.Cells[txh].Value.ToString().Equals(""))?"0":dgr.Cells[txh].Value.ToString();//txh
				cmdW.Parameters[15].Value=(dgr.Cells[dr].Value.ToString().Equals(""))?"0":dgr.Cells[dr].Value.ToString();
				// @pXtra gets the cylinder number only outside gas agency mode; in that mode
				// cylinders were handled by the status lookup.
				cmdW.Parameters[17].Value=(!dgr.Cells[cn].Value.ToString().Equals("") && !DbModule.gasAgency)?dgr.Cells[cn].Value.ToString():"NA";
				cmdW.Parameters[18].Value=stk;//as mrp field
				cmdW.Parameters[19].Value=bTypeId;
				cmdW.Parameters[21].Value=(dgr.Cells[Lch].Value.ToString().Equals(""))?"0":dgr.Cells[Lch].Value.ToString();//packing and forwarding chg
				cmdW.Parameters[22].Value=(dgr.Cells[csh].Value.ToString().Equals(""))?"0":dgr.Cells[csh].Value.ToString();
				cmdW.Parameters[23].Value=(dgr.Cells[cs].Value.ToString().Equals(""))?"0":dgr.Cells[cs].Value.ToString();
				cmdW.Parameters[24].Value=(dgr.Cells[dch].Value.ToString().Equals(""))?"0":dgr.Cells[dch].Value.ToString();
				// The procedure returns a stock figure. A negative value rolls back the whole bill
				// and returns at once, with no retry.
				stockQty=float.Parse(cmdW.ExecuteScalar().ToString());
				if(stockQty<0f){
					trans.Rollback();
					pKey="Double Checking in Client-Server Application/Duplicate Items Allowed"+
						"\n1. Refer [Sale on No Stock] in Store Settings->Main Settings"+
						"\n2. Refer [Duplicate Alowed] in Store Settings->Bill Design 3"+
						"\n3. In Stock Reports->Stock Position Page Click Search & Click [Set this Current Stock..] Periodically";
					MessageBox.Show(pKey,"Stock Reached Minus ["+stockQty.ToString()+"] Value at S#"+(r+1).ToString(),
						MessageBoxButtons.OK,MessageBoxIcon.Error);				
					mainPgbar.Visible=false;
					return;//return after rollback only
				}
			}
		}
		// Modes other than CASH and CHEQUE add a non-cash source row marked CASHED, with the party
		// set to CASH for accounts below 2.
		if(!cmbMode.Text.Equals("CASH") && !cmbMode.Text.Equals("CHEQUE")) {
			cmdW.CommandText="add_nonCashSources";
			cmdW.Parameters.Clear();
			cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
			cmdW.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=srcRemark;
			cmdW.Parameters.Add("@pPaymentMode",SqlDbType.VarChar).Value=cmbMode.Text;
			cmdW.Parameters.Add("@pInsDate",SqlDbType.SmallDateTime).Value=dtpSalesDate.Value.ToLongDateString();
			cmdW.Parameters.Add("@pTranDate",SqlDbType.SmallDateTime).Value=dtpSalesDate.Value.ToLongDateString();
			cmdW.Parameters.Add("@pBank",SqlDbType.VarChar).Value=cmbBank.Text;
			cmdW.Parameters.Add("@pInsAmount",SqlDbType.Float).Value=(txtCurrency.Text.Equals(""))?"0":txtCurrency.Text;
			cmdW.Parameters.Add("@pCharges",SqlDbType.Float).Value=(txtBankCharges.Text.Equals(""))?"0":txtBankCharges.Text;
			cmdW.Parameters.Add("@pCharges2",SqlDbType.Float).Value=(txtBankCharges2.Text.Equals(""))?"0":txtBankCharges2.Text;
			cmdW.Parameters.Add("@pParty",SqlDbType.VarChar).Value=(n<2)?"CASH":cmbSaleTo.Text;
			cmdW.Parameters.Add("@pStatus",SqlDbType.VarChar).Value="CASHED";
			cmdW.Parameters.Add("@pStatusDate",SqlDbType.SmallDateTime).Value=dtpSalesDate.Value.ToLongDateString();
			cmdW.Parameters.Add("@pLocationId",SqlDbType.SmallInt).Value=DbModule.loginLocationId;
			cmdW.Parameters.Add("@pTranType",SqlDbType.Char).Value="TP";
			cmdW.Parameters.Add("@pLmyUserId",SqlDbType.Int).Value=DbModule.loginUserId;
			cmdW.Parameters.Add("@pLmyDateId",SqlDbType.Int).Value=lmyDateId;
			cmdW.ExecuteNonQuery();
			mainPgbar.Value=199;
		}
		// For pageType below 2, gross and net weights are rebuilt from whole and fraction columns,
		// with the fraction zero-padded to three digits: 12 and 5 give "12.005", and 12 and 45
		// give "12.045".
		if(pageType<2){
			cmdW.CommandText="add_saleGoldSub_itemsStock_stock";
			cmdW.Parameters.Clear();
			cmdW.Parameters.Add("@pSrcId",SqlDbType.Int).Value=ent;
			cmdW.Parameters.Add("@pSlNo",SqlDbType.Int);//1
			cmdW.Parameters.Add("@pGrWeight",SqlDbType.Float);//2
			cmdW.Parameters.Add("@pNtWeight",SqlDbType.Float);//3
			cmdW.Parameters.Add("@pGmRate",SqlDbType.Float);//4
			cmdW.Parameters.Add("@pVaRate",SqlDbType.Float);//5
			cmdW.Parameters.Add("@pVaRs",SqlDbType.Float);//6
			cmdW.Parameters.Add("@pProdId",SqlDbType.Int);//7
			cmdW.Parameters.Add("@pLocationId",SqlDbType.SmallInt).Value=DbModule.loginLocationId;
			cmdW.Parameters.Add("@pSa",SqlDbType.Char,1).Value=(pageType>1)?"0":stockAffected;
			for(r=0;r<m;r++){
				dgr=g1.Rows[r];
				mainPgbar.Value=(r*2)+100;
				if(!dgr.Cells[qy].Value.ToString().Equals("")) {
					cmdW.Parameters[1].Value=(r+1).ToString();
					pKey=(dgr.Cells[gw2].Value.ToString().Equals(""))?"0":dgr.Cells[gw2].Value.ToString();
					billRef=pKey;
					if(pKey.Length<3)
						billRef=((pKey.Length==1)?"00":"0")+pKey;
					pKey=((dgr.Cells[gw].Value.ToString().Equals(""))?"0":dgr.Cells[gw].Value.ToString())+"."+billRef;
					cmdW.Parameters[2].Value=pKey;
					pKey=(dgr.Cells[nw2].Value.ToString().Equals(""))?"0":dgr.Cells[nw2].Value.ToString();
					billRef=pKey;
					if(pKey.Length<3)
						billRef=((pKey.Length==1)?"00":"0")+pKey;
					pKey=((dgr.Cells[nw].Value.ToString().Equals(""))?"0":dgr.Cells[nw].Value.ToString())+"."+billRef;
					cmdW.Parameters[3].Value=pKey;
					cmdW.Parameters[4].Value=(dgr.Cells[gm].Value.ToString().Equals(""))?"0":dgr.Cells[gm].Value.ToString();
					cmdW.Parameters[5].Value=(dgr.Cells[va].Value.ToString().Equals(""))?"0":dgr.Cells[va].Value.ToString();
					cmdW.Parameters[6].Value=(dgr.Cells[va2].Value.ToString().Equals(""))?"0":dgr.Cells[va2].Value.ToString();
					cmdW.Parameters[7].Value=dgr.Cells[pih].Value.ToString();
					cmdW.ExecuteNonQuery();
		}	}	}
		// New E2RB or E2WB bills mark the bill named in txtOrderNo through
		// update_salesMaster_e2bOk.
		if(!changes){
			if(this.Tag.ToString().Contains("E2RB") || this.Tag.ToString().Contains("E2WB")){
				cmdW.CommandText="update_salesMaster_e2bOk";
				cmdW.Parameters.Clear();
				cmdW.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=txtOrderNo.Text.Trim();
				cmdW.ExecuteNonQuery();
				mainPgbar.Value=199;
		}	}
		// done is set only after every write has succeeded; the commit and the form reset depend
		// on it.
		btnAdd.Text="OK [F1]";
		btnRemove.Enabled=false;
		btnCancel.Enabled=false;done=true;
		}
		catch (Exception ee) {
			// The exception text is matched for "careOfs", "UQ" or "PK", each of which asks
			// whether to retry, and No ends the loop. Other errors are shown, with a line number
			// when getLineNoFromErrMsg does not return "NA", and the loop tries again while
			// attempts remain.
			done=false;
			if(ee.ToString().Contains("careOfs")){
				pKey="Duplicate C/o Code under "+lblOrderNo.Text+"\nSolution: Settings->Bill/Receipt No->"+
				"\nIncrease Ref No against[SALES C/o Agent Code]\n [Also Ensure Logged into proper Location]";
				if(MessageBox.Show(pKey+"\n\nContinue to Save?","Duplicate C/o Code!",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
					attempt=3;
			}
			else if(ee.ToString().Contains("UQ")){
				pKey="Duplicate Reference No:"+txtEntryNo.Text+"\n [To Change this Sequence, Settings->Bill/Receipt No]"+
					"\n [Also Ensure Logged into proper Location]";
				if(MessageBox.Show(pKey+"\n\nContinue to Save?","Duplicate Bill No!",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
					attempt=3;
			}
			else if(ee.ToString().Contains("PK")){
				pKey="Duplicate Internal Linking Id#:"+ent+"\n [It seems Linking Table generates Id which exists in Sales Table]";
				if(MessageBox.Show(pKey+"\n\nContinue to Save?","[Duplicate Entry!]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
					attempt=3;
			}
			else {
				pKey=CModule.getLineNoFromErrMsg(ee.ToString());
				if(!pKey.Equals("NA")){
					MessageBox.Show(ee.Message.ToString()+" at Line#:"+pKey,"[DATA ENTRY ERROR!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				else {
					MessageBox.Show(ee.Message.ToString(),"[DATA ENTRY ERROR!]",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}	}	}
		if(done) {
		// Commit happens only after a fully successful attempt, and the rest of this block runs
		// after it.
		trans.Commit();
		// The gate pass buttons are enabled from btnGpFull.Tag.
		btnPdfPrint.Tag="0";btnGpFull.Enabled=(btnGpFull.Tag.ToString().Equals("1"))?true:false;btnGpLuse.Enabled=(btnGpFull.Enabled)?true:false;
		btnAdd.Enabled=false;
		lblStamped.Tag=txtStamped.Text.Trim();
		// After a new token save, the number without its prefix goes into the counter box for
		// PARCEL, ONLINE or DELIVERY, or SUPPLIER customers.
		if(chkAuto2.Tag.ToString().Equals("1") && !changes && !btnToken3.Tag.ToString().Equals("NA")){
			pKey=(txtOrderNo.Text.Length>1)?txtOrderNo.Text.Substring(1):txtOrderNo.Text;
			if(cmbSaleTo.Text.Contains("PARCEL")) {
				txtParcelNo3.Text=pKey;
			}
			else if(cmbSaleTo.Text.Contains("ONLINE") || cmbSaleTo.Text.Contains("DELIVERY")) {
				txtDeliveryNo3.Text=pKey;
			}
			else if(cmbSaleTo.Text.Contains("SUPPLIER")) {
				txtSupplyNo3.Text=pKey;
			}
		}
		// Print routes are tried in order: DOS printing, then two-printer mode (PDF for Ws pages,
		// Windows otherwise), then Windows printing with gate passes, then PDF, then special PDF.
		// Without printing, a saved message is shown.
		if(chkPrint.Checked) {
			if(btnDosPrint.Visible) {
				btnPrintDos_Click(sender,e);
			}
			else if(chkAuto2.Tag.ToString().Equals("0") && chk2Printers.Checked) {
				if(this.Tag.ToString().Contains("Ws"))
					btnPrintPdf_Click(sender,e);
				else
					btnPrintWin_Click(sender,e);
			}
			else if(btnWinPrint.Visible) {
				// The Windows bill prints for edits, in non-token mode, or for customers other
				// than SUPPLIER. A new SUPPLIER token bill prints only when chkPrintBillSupKOT is
				// checked or the bill is linked to an existing token.
				if(changes || 
					chkAuto2.Tag.ToString().Equals("0") || 
					(chkAuto2.Tag.ToString().Equals("1") && !cmbSaleTo.Text.Contains("SUPPLIER")) ) {
					btnPrintWin_Click(sender,e);
				}
				else if(chkPrintBillSupKOT.Checked || !txtInvAmount.Tag.ToString().Equals("0")){
					btnPrintWin_Click(sender,e);
				}
				// New token bills for PARCEL, ONLINE, DELIVERY or SUPPLIER customers also print
				// gate passes, with btnGpFull as the sender.
				if(chkAuto2.Tag.ToString().Equals("1") && txtInvAmount.Tag.ToString().Equals("0") && 
					(cmbSaleTo.Text.Contains("PARCEL") || cmbSaleTo.Text.Contains("ONLINE") || cmbSaleTo.Text.Contains("DELIVERY") || cmbSaleTo.Text.Contains("SUPPLIER"))){//gatepasses
					btnGatePass_Click(btnGpFull,e);
				}
			}
			else if (btnPdfPrint.Visible) {
				btnPrintPdf_Click(sender,e);
			}
			else {
				btnPrintPdfSpecial_Click(sender,e);
			}
		}
		else {
			System.Windows.Forms.MessageBox.Show("OK, Saved..","[Ref/Bill No:"+txtEntryNo.Text+"]",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		// On an odr page with label printing, continue with done true ends the loop, so the form
		// is not cleared and the label button stays available for this bill.
		if(this.Tag.ToString().Contains("odr") && btnPrintLabel.Tag.ToString().Equals("1")) {
			btnPrintLabel.Enabled=true;
			continue;
		}
		// For an estimate with label printing, rows of source txtInvAmount.Tag whose serials were
		// just saved get cancel set to this bill's id, using one @pSl parameter per serial.
		if(this.Tag.ToString().Contains("Estimate") && btnPrintLabel.Tag.ToString().Equals("1")) {
			slNoList=slNoList.Substring(0,slNoList.Length-1);
			ss=slNoList.Split(',');
			pKey="";
			cmdT.Parameters.Clear();
			for(s=0;s<ss.Length;s++){
				pKey=pKey+((s>0)?",":"")+"@pSl"+s.ToString();
				cmdT.Parameters.AddWithValue("@pSl"+s.ToString(),ss[s]);
			}
			cmdT.Parameters.AddWithValue("@pCancel",ent);
			cmdT.Parameters.AddWithValue("@pSrcId",txtInvAmount.Tag.ToString());
			sqlStr="update salesSub set cancel=@pCancel where srcId=@pSrcId"+
				" and slNo in("+pKey+")";
			cmdT.CommandText=sqlStr;
			cmdT.ExecuteNonQuery();
			cmdT.Parameters.Clear();
		}
		// The form is reset for a new bill, then the first row's code cell is selected and clicked
		// so entry starts there.
		clearControls(true,true,true,true,true);//new bill
		if(!refreshPatientListMints.Equals("0") && this.Tag.ToString().Contains("hosIntSales")){
			timer1.Enabled=true;
		}
		g1R=0;
		g1.CurrentCell=g1.Rows[g1R].Cells[ic];
		formLoaded=true;
		g1_CellClick(sender,new DataGridViewCellEventArgs(ic,g1R));
		txtIc.Focus();
		// break leaves the loop after the commit, so the rollback below is skipped.
		break;
		}
		// Reached only after a failed attempt; the next pass opens a fresh transaction.
		trans.Rollback();
		attempt=attempt+1;
	}
}
catch(Exception ex){MessageBox.Show(ex.ToString());}
// The progress bar is hidden on every exit that reaches the end, including caught errors.
mainPgbar.Visible=false;
}
}
}
