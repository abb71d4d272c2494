/*
 * Loads a saved sales bill by the reference typed into txtEntryNo and fills the form's header
 * controls, the g1 grid, gold weights and totals from it. btnEntryNo_Click runs stored procedures
 * one after another on the shared command cmdR: the master row, optional patient details, item
 * details, gold sub-rows, then the last-modified stamp. Each reader is closed before the next
 * ExecuteReader on that command. After loading, it compares the bill's wholesale flag and account
 * code with markers in the form's Tag to decide whether this page may edit the bill. It then
 * enables or disables the edit, print, cancel and remove buttons by financial year, patient type,
 * cancellation and print state, with mainPgbar showing progress and hidden at the end.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Data;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace Welsaren
{
/// <summary>
    /// Summary description for RetailSales2.
    /// </summary>
    public partial class RetailSales2 : System.Windows.Forms.Form
	{
       /// <summary>
       /// Loading happens only when sender is btnEntryNo and the trimmed entry text is not blank.
       /// For any other call the method skips to the patient-type and bill-state checks with the
       /// initial locals (fitemid "0", canceled "", printed "N"), so on a page whose Tag contains
       /// "Int" the external-patient warning still appears.
       /// </summary>
       private void btnEntryNo_Click(object sender, System.EventArgs e)
		{
            mainPgbar.Maximum=200;
            mainPgbar.Visible=true;
            mainPgbar.Value=25;
            // srcId stays 0 when no master row is found, and the srcId>0 test later then reports
            // an invalid reference. viaSrcId is passed on to the detail query.
            int srcId=0,rowNo=-1,accId=0,viaSrcId=0,subRow=0;
            string[] spl;
            SqlDataReader reader=null;
            DataGridViewRow gridRow;
            float classTotal;
            // Several locals are reused. orderNo holds in turn the order number, work site,
            // financial-year reply, bill-type label, delivery2sale text and patient address.
            // errMsg holds the master row's "account" code, and selectExp becomes non-empty only
            // when the bill belongs to another page.
            string canceled="",cancelDate="",orderNo="",strGs="",
            billing="",errMsg="",fitemid="0",stamped="",vAmount="0",selectExp="",
            phone="",tag1="",tag2="",printed="N",cg="";
            // Unit names are lower-cased and then title-cased with this TextInfo, so "KGS" shows
            // as "Kgs".
            TextInfo cul = new CultureInfo("en-us", false).TextInfo;
            try
            {
            if(sender==btnEntryNo && !txtEntryNo.Text.Trim().Equals(""))
            {
                try
                {
                clearControls(true,true,true,false,true);
                mainPgbar.Value=75;
                lblDeliveryNo.Text=!serviceOnly?"Delivery No && Date [billed]":lblDeliveryNo.Text;
                cmdR.CommandText="select_salesMasterDetails_on_entryNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value=txtEntryNo.Text.Trim();
				reader=cmdR.ExecuteReader();
                mainPgbar.Value=125;
                // With no matching row nothing is filled here; srcId stays 0 and the else branch
                // of the srcId>0 test shows the invalid reference message and returns.
                if(reader.Read())
                {
			        // The bill and account ids are kept in the Tags of txtEntryNo and cmbSaleTo.
			        // int.Parse throws on a null or non-numeric column, and the inner catch shows
			        // that exception.
			        srcId=int.Parse(reader["srcId"].ToString());txtEntryNo.Tag=srcId;
			        accId=int.Parse(reader["accId"].ToString());cmbSaleTo.Tag=accId;
			        fitemid=reader["patientId"].ToString();
                    if(reader["employee"]!=DBNull.Value){cmbEmployee.Text=reader["employee"].ToString();}
                    if(reader["careOf"]!=DBNull.Value){cmbCareOf.Text=reader["careOf"].ToString();}
                    // searchActive is set to true only while the text is assigned and reset right
                    // after; cmbRate and txtCurrency are wrapped the same way below.
                    if(reader["customer"]!=DBNull.Value){searchActive=true;cmbSaleTo.Text=reader["customer"].ToString();searchActive=false;}
                    // "NA" is the stored placeholder for an empty value and is shown as blank,
                    // here and in most fields below.
                    phone=reader["phone"].ToString().Equals("NA")?"":reader["phone"].ToString();

                    // Pages whose Tag contains "returns" (in any case) keep their own payment
                    // mode, phone and entered amounts; those columns are loaded only on other
                    // pages.
                    if(!this.Tag.ToString().ToLower().Contains("returns"))
                    {
                    cmbMode.Text=reader["paymentMode"]==DBNull.Value?"CASH":reader["paymentMode"].ToString();
                    txtPhone.Text=phone;
                    }
                    // When tabMain7.Tag is "1" and a phone exists, the phone replaces custNo; the
                    // accId<2 rule further down may overwrite this again.
                    txtCustNo.Text=tabMain7.Tag.ToString().Equals("1") && !phone.Equals("")?phone:reader["custNo"].ToString();
			        txtMobile.Text=reader["phone"].ToString().Equals("NA")?"":reader["phone"].ToString();
			        // The mobile box prefers the phone column and falls back to the mobile column
			        // when the phone is blank or "NA".
			        txtMobile.Text=txtMobile.Text.Equals("")?(reader["mobile"].ToString().Equals("NA")?"":reader["mobile"].ToString()):txtMobile.Text;
			        txtInvNo.Text=reader["vehicleNo"].ToString().Equals("NA")?"":reader["vehicleNo"].ToString();
			        txtTin.Text=reader["localStNo"].ToString().Equals("NA")?"":reader["localStNo"].ToString();
			        txtAddress.Text=reader["adress"].ToString();
			        // txtInvAmount is written up to three times: deliveryNo here, then
			        // delivery2sale and then pmAmount when those columns are not null, and the
			        // last write wins.
			        txtInvAmount.Text=reader["deliveryNo"].ToString().Equals("NA")?"":reader["deliveryNo"].ToString();
			        txtStamped.Text=reader["stateCode"].ToString().Equals("NA")?"":reader["stateCode"].ToString();
                    if(!this.Tag.ToString().ToLower().Contains("returns"))
                    {
			        txtExpense.Text=string.Format(fmtStr,reader["expenses"]);
			        txtExpense2.Text=string.Format(fmtStr,reader["fittings"]);
			        txtLessRs.Text=string.Format(fmtStr,reader["discount"]);
			        txtBankCharges.Text=string.Format(fmtStr,reader["bankcharges"]);
			        txtBankCharges2.Text=string.Format(fmtStr,reader["bankcharges2"]);
			        searchActive=true;txtCurrency.Text=string.Format(fmtStr,reader["received"]); searchActive=false;
                    }
			        // These labels are parsed back as numbers after loading to compute net and
			        // balance, so they must hold numeric text.
			        lblGrand.Text=string.Format(fmtStr,reader["total"]);lblExp1.Text=string.Format(fmtStr,reader["expenses"]);
			        lblExp2.Text=string.Format(fmtStr,reader["fittings"]);lblCd.Text=string.Format(fmtStr,reader["discount"]);
			        lblRounded.Text=string.Format(fmtStr,reader["rounded"]);
                    lblReceived.Text=string.Format(fmtStr,reader["received"]);  
					canceled=reader["cancel"].ToString();cancelDate=reader["cancelDate"].ToString();
					// The order column is stored as "number|date". For "A5|x", txtOrderNo gets
					// "A5" and the label "DATE:x"; without a '|' the label shows just "DATE:".
					orderNo=reader["orderNo"].ToString();spl=orderNo.Split('|');
					txtOrderNo.Text=spl[0].Equals("NA")?"":spl[0];lblOrderDate.Text="DATE:"+(spl.Length>1?spl[1]:"");
                    // billing is the "wSale" flag (Y/N) and errMsg the account code 0 to 3; both
                    // drive the bill-type label and the page match check below.
                    billing=reader["wSale"].ToString();errMsg=reader["account"].ToString();
                    dtpSalesDate.Text=reader["salesDate"].ToString();
                    printed=reader["printed"].ToString();
                    if(reader["bank"]!=DBNull.Value){cmbBank.Text=reader["bank"].ToString();}
				    lblDate.Tag=reader["salesTime"].ToString();
				    orderNo=reader["workSite"].ToString();
				    // With cmbBtp.Tag "0" the work site goes into txtWorkSite. Otherwise a
				    // non-"NA" value is added to cmbModel's items only if absent, which avoids
				    // duplicates, and is then selected.
				    if(cmbBtp.Tag.ToString().Equals("0"))
				    {
				    txtWorkSite.Text=orderNo.Equals("NA")?"":orderNo;
				    }
				    else
				    {
				    if(!orderNo.Equals("NA"))
				    {
				    if(!cmbModel.Items.Contains(orderNo)){cmbModel.Items.Add(orderNo);}
				    cmbModel.Text=orderNo;
				    }
				    }
				    searchActive=true;
					cmbRate.Text=reader["rateType"].ToString();
					searchActive=false;
				    // Only bills with an account id above 0 load the customer discount. When
				    // txtLessRate.Tag is "1", cdiscount goes into txtDrc.Tag with two decimals
				    // ("7.5" becomes "7.50"). Otherwise discountRate goes into txtLessRate,
				    // txtDrc.Tag keeps its earlier value and tag2 stays "", so txtDrc shows
				    // "TD%:".
				    if(accId>0)
				    {
				    if(txtLessRate.Tag.ToString().Equals("1"))
				    {
                    tag2=reader["cdiscount"].ToString();
					txtDrc.Tag=string.Format("{0:0.00}",float.Parse(tag2));
				    }
				    else
                    {
                    searchActive=true;
                    txtLessRate.Text=string.Format("{0:0.00}",float.Parse(reader["discountRate"].ToString()));
                    searchActive=false;
                    }
				    lblDr.Tag=txtDrc.Tag.ToString();
					txtDr.Text=txtDrc.Tag.ToString();
			 		lblCustNo.Tag=reader["licNo"].ToString();
					txtDrc.Text="TD%:"+tag2;
				    }
					// tag1 keeps the bill date for the tooltip and for the financial-year check
					// after the reader closes.
					tag1=reader["salesDate"].ToString();
				    toolTip1.SetToolTip(txtEntryNo,"Bill Date:"+tag1);
					stamped=reader["stamped"].ToString();
					chkB2b.Checked=reader["b2b"].ToString().Equals("Y")?true:false;
					viaSrcId=int.Parse(reader["viaSrcId"].ToString());
					chkCess.Checked=reader["cessed"].ToString().Equals("Y")?true:false;
					// The stamped text is split on ';'. With tabEyeFindings.Tag "0" the whole text
					// is shown; with "1" it must have at least 16 parts, filling four groups of
					// sph, cyl, axis and va boxes (11, 12, 21, 22). Fewer parts throw an index
					// exception that the inner catch shows.
					spl=stamped.Split(';');
					if(!stamped.Equals("NA") && tabEyeFindings.Tag.ToString().Equals("0"))
					{
					txtStamped.Text=stamped;                    
					}
					else if(!stamped.Equals("NA") && tabEyeFindings.Tag.ToString().Equals("1"))
					{
					txtSph11.Text=spl[0].Equals("NA")?"":spl[0];
					txtCyL11.Text=spl[1].Equals("NA")?"":spl[1];
					txtAxis11.Text=spl[2].Equals("NA")?"":spl[2];
					txtVa11.Text=spl[3].Equals("NA")?"":spl[3];
					txtSph12.Text=spl[4].Equals("NA")?"":spl[4];
					txtCyL12.Text=spl[5].Equals("NA")?"":spl[5];
					txtAxis12.Text=spl[6].Equals("NA")?"":spl[6];
					txtVa12.Text=spl[7].Equals("NA")?"":spl[7];
					txtSph21.Text=spl[8].Equals("NA")?"":spl[8];
					txtCyL21.Text=spl[9].Equals("NA")?"":spl[9];
					txtAxis21.Text=spl[10].Equals("NA")?"":spl[10];
					txtVa21.Text=spl[11].Equals("NA")?"":spl[11];
					txtSph22.Text=spl[12].Equals("NA")?"":spl[12];
					txtCyL22.Text=spl[13].Equals("NA")?"":spl[13];
					txtAxis22.Text=spl[14].Equals("NA")?"":spl[14];
					txtVa22.Text=spl[15].Equals("NA")?"":spl[15];
					}
					txtCustOrderNo.Text=reader["custOrderNo"].ToString().Equals("NA")?"":reader["custOrderNo"].ToString();
					lblAdv.Text="0.00";
					if(reader["advamount"]!=DBNull.Value){lblAdv.Text=string.Format(fmtStr,reader["advamount"]);}
					// A trailing comma is dropped from the delivery list, so "12,15," shows as
					// "12,15"; an empty value is left as is.
					if(reader["delivery2sale"]!=DBNull.Value)
					{
					orderNo=reader["delivery2sale"].ToString();
					orderNo=orderNo.Length>0 && orderNo.Substring(orderNo.Length-1,1).Equals(",")?orderNo.Substring(0,orderNo.Length-1):orderNo;
					txtInvAmount.Text=orderNo;
					}
				    txtRemarks.Text=reader["remarks"].ToString().Equals("NA")?"":reader["remarks"].ToString();
				    txtRemarks1.Text=reader["remarks1"].ToString().Equals("NA")?"":reader["remarks1"].ToString();
				    txtRemarks2.Text=reader["remarks2"].ToString().Equals("NA")?"":reader["remarks2"].ToString();
				    txtRemarks3.Text=reader["remarks3"].ToString().Equals("NA")?"":reader["remarks3"].ToString();
				    txtRemarks4.Text=reader["remarks4"].ToString().Equals("NA")?"":reader["remarks4"].ToString();
				    cmbInterState.SelectedIndex=int.Parse(reader["cstSale"].ToString());
				    // For account id 0 or 1 a non-blank mobile number replaces the customer
				    // number.
				    txtCustNo.Text=accId<2 && !txtMobile.Text.Equals("")?txtMobile.Text:txtCustNo.Text;
				    if(reader["pmsrcId"]!=DBNull.Value)
				    {
				    btnInvoice.Tag=reader["pmSrcId"].ToString();
				    txtInvNo.Text=reader["pmEntryNo"].ToString();
				    txtInvAmount.Text=string.Format(fmtStr,reader["pmAmount"]);
			        }
				}
		        reader.Close();
		        // lblStamped.Tag keeps the stamped text as loaded.
		        lblStamped.Tag=txtStamped.Text;
                // On non-returns pages with a bill date, CModule.isDateValid answers "Y" or a
                // message. Any other answer is shown, the add, remove, cancel and print buttons
                // are disabled, and the method returns at once, leaving the later steps undone.
                if (!srcId.Equals("0") && !tag1.Equals("") && !this.Tag.ToString().ToLower().Contains("returns"))
                {
                    orderNo = CModule.isDateValid(DateTime.Parse(tag1));
                    if (!orderNo.Equals("Y"))
                    {
                        MessageBox.Show(orderNo, "[Mismatching Financial Year]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnAdd.Enabled=false;
                        btnRemove.Enabled=false;
                        btnCancel.Enabled=false;
                        btnDosPrint.Enabled=false;
                        btnWinPrint.Enabled=false;
                        btnPdfPrint.Enabled=false;
                        btnPdfPrintS.Enabled=false;
                        return;
                    }
                }
                // Builds the bill-type label: "Whole Sale " or "Retail " followed by Estimate (0),
                // Sale Bill (1), Quotation (2) or Sales Order (3), or nothing for other codes. For
                // example, billing "N" with code "3" gives "Retail Sales Order".
                orderNo = billing.Equals("Y") ? "Whole Sale " : "Retail "; orderNo += errMsg.Equals("0") || errMsg.Equals("1") ? (errMsg.Equals("0") ? "Estimate" : "Sale Bill") : (errMsg.Equals("2") || errMsg.Equals("3") ? (errMsg.Equals("2") ? "Quotation" : "Sales Order") : "");
                // Each marker in the form's Tag ("Ws", "Est", "qtn", "odr") must be present
                // exactly when the bill has that type; the first term needs no parentheses because
                // && binds tighter than ||. For example, a Tag without "Ws" opening a bill with
                // wSale "Y" fails the match.
                if (this.Tag.ToString().Contains("Ws") && billing.Equals("N") ||
                        (!this.Tag.ToString().Contains("Ws") && billing.Equals("Y")) ||
                        (this.Tag.ToString().Contains("Est") && !errMsg.Equals("0")) ||
                        (!this.Tag.ToString().Contains("Est") && errMsg.Equals("0")) ||
                        (this.Tag.ToString().Contains("qtn") && !errMsg.Equals("2")) ||
                        (!this.Tag.ToString().Contains("qtn") && errMsg.Equals("2")) ||
                        (this.Tag.ToString().Contains("odr") && !errMsg.Equals("3")) ||
                        (!this.Tag.ToString().Contains("odr") && errMsg.Equals("3")))
                {
                    // A non-empty selectExp marks the bill read-only on this page; it is tested
                    // again after loading to disable the editing and print buttons.
                    selectExp = "Ref# " + txtEntryNo.Text + " is a " + orderNo + ", Cannot be Modified here.  Open Correct Page to Change or Print";
                }
                if(!selectExp.Equals(""))
                {
                MessageBox.Show(selectExp, "[Incorrect Data Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
				// For account ids above 1, oldCustomer is cleared before
				// cmbSalesTo_SelectedIndexChanged runs for the loaded customer. When
				// dtpReturnDate.Tag is "0", the customer, number and letter boxes are then locked.
				if(accId>1)
				{
				oldCustomer="";
				cmbSalesTo_SelectedIndexChanged(sender,e);
				if(dtpReturnDate.Tag.ToString().Equals("0"))
				{cmbSaleTo.Enabled=false;txtCustNo.ReadOnly=true;txtLetter.ReadOnly=true;}
				}
				cmbMode_SelectedIndexChanged(btnEntryNo,e);
				mainPgbar.Visible=true;
                // Patient details are read only on "hosInt" or "hotelSales" pages and only for a
                // non-zero patient id. "hosInt" fills the patient labels, while "hotelSales" only
                // stores the id in cmbSaleTo.Tag.
                if (this.Tag.ToString().Contains("hosInt") || this.Tag.ToString().Contains("hotelSales"))
                {
                if(!fitemid.Equals("0"))
                {
                cmdR.CommandText = "select_patientDetails_on_patientId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = fitemid;
                reader = cmdR.ExecuteReader();
                mainPgbar.Value = 175;
                if (reader.Read())
                {
                if (this.Tag.ToString().Contains("hosInt"))
                {
                    orderNo = reader["patient"].ToString();
                    txtPatient.Text = orderNo;
                    txtPatient.Tag = orderNo;
                    lblStatus.Text = reader["fstatus"].ToString();
                    lblDepartment.Text = reader["category"].ToString();
                    lblDob.Text = reader["age"].ToString();
                    lblGender.Text = reader["sex"].ToString();
                    tbpPatient.Text = orderNo + "," + lblStatus.Text + "," + lblDepartment.Text;
                    // The address and place are joined with a comma when both are present, so "A"
                    // and "B" give "A,B"; a blank or "NA" address leaves just "B".
                    orderNo = reader["adress"] != DBNull.Value && !reader["adress"].ToString().Equals("NA") ? reader["adress"].ToString() : "";
                    if (reader["place"] != DBNull.Value && !reader["place"].ToString().Equals("NA"))
                    {
                        orderNo += !orderNo.Equals("") ? "," : "";
                        orderNo += reader["place"].ToString();
                    }
                }
                else
                {
                cmbSaleTo.Tag=fitemid;
                }
                }
                reader.Close();
                lblAddress.Text = orderNo;
                lblPatient0.Text = txtPatient.Text + " [" + lblGender.Text + " " + lblDob.Text + "] " + orderNo;                
                }
                }

                if(srcId>0)
				{
				btnDosPrint.Enabled=true;
				btnPdfPrint.Enabled=true;
				btnWinPrint.Enabled=true;
				btnCancel.Enabled=true;
                btnPrintLabel.Enabled=true;
                btnGpFull.Enabled=btnGpFull.Tag.ToString().Equals("1")?true:false;
                btnGpLuse.Enabled=btnGpFull.Enabled?true:false;
                btnRemove.Enabled=true;
				// Return pages start with changes set to false; every other page sets it to true.
				changes=this.Tag.ToString().ToLower().Contains("return")?false:true;
				vAmount="";
				cmdR.CommandText="select_salesSubDetails_on_SrcId_locationId";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pSrcId",SqlDbType.Int).Value=srcId;
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
				// @pDc is 2 when fmtStr is "{0:0.00}" and 3 for any other format string.
				cmdR.Parameters.Add("@pDc",SqlDbType.TinyInt).Value=fmtStr.Equals("{0:0.00}")?2:3;
				cmdR.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value=CModule.systemDate.ToLongDateString();
                cmdR.Parameters.Add("@pAkount",SqlDbType.TinyInt).Value=spgType;
                // @pSaleSrcId carries the bill id only when spgType is 1; otherwise it is 0.
                cmdR.Parameters.Add("@pSaleSrcId", SqlDbType.Int).Value = spgType==1?srcId:0;
                cmdR.Parameters.Add("@pViaSrcId",SqlDbType.Int).Value=viaSrcId;
				reader=cmdR.ExecuteReader();
                mainPgbar.Value=195;
                while(reader.Read())
				{
				// rowNo starts at -1, so the first detail fills row 0. As a line added by hand does,
				// a detail that reaches the grid's last rows adds a row, so a row follows the last
				// filled one, and g1R ends on the last filled row.
				rowNo=rowNo+1;
				if(rowNo+1>=g1.Rows.Count-1){int n=g1.Rows.Add();foreach(DataGridViewCell cell in g1.Rows[n].Cells)cell.Value="";}
				gridRow=g1.Rows[rowNo];
				gridRow.Cells[sl].Value=reader["S#"].ToString();
				gridRow.Cells[ic].Value=reader["ProdCode"].ToString();
                gridRow.Cells[ich].Value = gridRow.Cells[ic].Value.ToString();
				// Delivery pages show (tdQty − quantity)/odrQty, so tdQty 10, quantity 4 and
				// odrQty 12 give "6/12". Other pages use d/sQty instead and also fill qyh from
				// u/bdQty.
				if(this.Tag.ToString().Contains("delivery"))
				{
				vAmount=(float.Parse(reader["tdQty"].ToString())-float.Parse(reader["quantity"].ToString())).ToString();
				gridRow.Cells[qy0].Value=vAmount+"/"+reader["odrQty"].ToString();
				}
				else 
				{
				vAmount=(float.Parse(reader["d/sQty"].ToString())-float.Parse(reader["quantity"].ToString())).ToString();
				gridRow.Cells[qy0].Value=vAmount+"/"+reader["odrQty"].ToString();
				gridRow.Cells[qyh].Value=reader["u/bdQty"].ToString();
				}
				tag1=reader["quantity"].ToString();
                // When qtyFmtStr has length 7 the raw quantity text is kept; otherwise it is
                // formatted with qtyFmtStr. Raw text longer than txtQy.MaxLength falls back to two
                // decimals, so "1.33333" becomes "1.33".
                vAmount = qtyFmtStr.Length==7 ? tag1 : string.Format(qtyFmtStr, float.Parse(tag1));
				if(qtyFmtStr.Length==7 && vAmount.Length>txtQy.MaxLength)
				{
				vAmount=string.Format("{0:0.00}",float.Parse(tag1));
                }
				gridRow.Cells[qy].Value=vAmount;
				gridRow.Cells[rt].Value=reader["Rate"].ToString();
				gridRow.Cells[rth].Value=gridRow.Cells[rt].Value.ToString();
				gridRow.Cells[bh].Value=reader["BatchNo"].ToString();
                gridRow.Cells[btp].Value=reader["btype"].ToString();
				gridRow.Cells[bhp].Value=gridRow.Cells[bh].Value.ToString().Trim();
                tag2 = gridRow.Cells[qy].Value.ToString().Equals("") ? "0" : gridRow.Cells[qy].Value.ToString();
				gridRow.Cells[ey].Value=reader["Expiry"].ToString();				
				gridRow.Cells[dc].Value = reader["DiscountRs"].ToString();
                gridRow.Cells[tx].Value = reader["TaxRs"].ToString();
				gridRow.Cells[prh].Value = reader["pr"].ToString();
                gridRow.Cells[Lch].Value = reader["prLc"].ToString();
				gridRow.Cells[txh].Value =reader["taxRate"].ToString();
                gridRow.Cells[cs].Value = reader["cessRs"].ToString();
				gridRow.Cells[csh].Value = reader["cessRate"].ToString();
                gridRow.Cells[cyh].Value = reader["comCode"].ToString();
                gridRow.Cells[am].Value = reader["Amount"].ToString();
                // An empty mrp is read as 0 before formatting.
                tag1=reader["mrp"].ToString().Equals("")?"0":reader["mrp"].ToString();
				gridRow.Cells[rmp].Value=string.Format(fmtStr,float.Parse(tag1));
				cg=reader["Gift"].ToString();
                gridRow.Cells[suh].Value = reader["accId"].ToString();
				gridRow.Cells[it].Value=reader["Product"].ToString();
				// The unit is pUnit when Unit equals pUnit and rUnit otherwise; the title-cased
				// result goes into the ut, pu and ru cells.
				tag2=reader["Unit"].ToString().Equals(reader["pUnit"].ToString())?reader["pUnit"].ToString():reader["rUnit"].ToString();
                tag2=cul.ToTitleCase(tag2.ToLower());
				gridRow.Cells[ut].Value=tag2;
				gridRow.Cells[pu].Value=tag2;
				gridRow.Cells[ru].Value=tag2;
				gridRow.Cells[bnh].Value=txtEntryNo.Text.Trim();
				gridRow.Cells[skh].Value=reader["Stock"].ToString();
				gridRow.Cells[uph].Value=reader["Upn"].ToString();
				gridRow.Cells[igh].Value=reader["igId"].ToString();
				gridRow.Cells[pih].Value=reader["prodId"].ToString();
				gridRow.Cells[mf].Value=reader["makerCode"].ToString();
				gridRow.Cells[ruh].Value=reader["ruRatio"].ToString();
				gridRow.Cells[bih].Value=reader["batchId"].ToString();
				gridRow.Cells[utt].Value=reader["utt"].ToString();
				gridRow.Cells[cc].Value=reader["partNo"].ToString();
				gridRow.Cells[cch].Value=gridRow.Cells[cc].Value.ToString();
				gridRow.Cells[hs].Value=reader["hsnCode"].ToString();
				gridRow.Cells[sz].Value=reader["sise"].ToString();
				gridRow.Cells[bhm].Value=reader["bhMust"].ToString();
				gridRow.Cells[oih].Value="1";
				gridRow.Cells[dr].Value=reader["discountRate"].ToString();
				gridRow.Cells[wmh].Value=reader["wMin"].ToString();
				gridRow.Cells[wfh].Value=reader["wFree"].ToString();
				gridRow.Cells[rmh].Value=reader["rMin"].ToString();
				gridRow.Cells[rfh].Value=reader["rFree"].ToString();
				tag2=reader["bag"].ToString();
				gridRow.Cells[bgr].Value=reader["bagratio"].ToString();
				// When ruRatio is not "1", utt is "W" and the Gift text has a '.', its fraction is
				// scaled by the ratio. For example, "2.5" with ratio 12 becomes 0.5×12 = 6 and
				// shows as "2/6"; ".5" becomes "0/6".
				if(!gridRow.Cells[ruh].Value.ToString().Equals("1") && gridRow.Cells[utt].Value.ToString().Equals("W") && cg.Contains("."))
				{
				spl=cg.Split('.');spl[0]=spl[0].Equals("")?"0":spl[0];spl[1]=spl[1].Equals("")?"0":spl[1];
				spl[1]=((float.Parse("0."+spl[1]))*float.Parse(gridRow.Cells[ruh].Value.ToString())).ToString();
				cg=spl[0]+"/"+spl[1];
				}
				gridRow.Cells[fr].Value=cg;
				gridRow.Cells[cn].Value=reader["xtra"].ToString().Equals("NA")?"":reader["xtra"].ToString();
				gridRow.Cells[cxh].Value=reader["curTaxRate"].ToString();
				gridRow.Cells[dch].Value=reader["discRsPerQty"].ToString();
            	// g1R follows each filled row, so after the loop it points at the last loaded row.
            	g1R=rowNo;	
				// A row turns red when its saved tax rate differs from the current rate or its
				// cancel column is not "0".
				if(!gridRow.Cells[txh].Value.ToString().Equals(gridRow.Cells[cxh].Value.ToString()) || !reader["cancel"].ToString().Equals("0"))
				{
				gridRow.DefaultCellStyle.ForeColor=Color.Red;
				}
				}
		        reader.Close();
				spl=strGs.Split(';');
                cmdR.CommandText = "get_saleGoldSub";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                reader = cmdR.ExecuteReader();
                mainPgbar.Value = 195;
                // Each gold sub-row is matched by slNo against the S# cells of rows 0 to rowNo;
                // only the first match is filled, then the search breaks.
                while (reader.Read())
				{
				subRow=0;
				while(subRow<=rowNo)
				{
				gridRow=g1.Rows[subRow];				
				if(reader["slNo"].ToString().Equals(gridRow.Cells[sl].Value.ToString()))
				{
				cg=reader["grweight"].ToString();
				spl=cg.Split('.');
                // Weights are split at the decimal point into a whole part and a fractional part
                // padded to three digits. "12.5" gives 12 and 500, "12.05" gives 12 and 50, and
                // "12" gives 12 and 0.
                gridRow.Cells[gw].Value=spl[0];//gross weight
                vAmount = spl.Length>1?spl[1]:"0";
                tag1 = vAmount;
                if (vAmount.Length < 3) { tag1 = vAmount + (vAmount.Length == 1 ? "00" : "0"); }
                gridRow.Cells[gw2].Value = int.Parse(tag1);
                cg=reader["ntweight"].ToString();
				spl=cg.Split('.');
                gridRow.Cells[nw].Value=spl[0];//net weight
                vAmount = spl.Length > 1 ? spl[1] : "0";
                tag1 = vAmount;
                if (vAmount.Length < 3) { tag1 = vAmount + (vAmount.Length == 1 ? "00" : "0"); }
                gridRow.Cells[nw2].Value = int.Parse(tag1);
                // The sw cell gets gross minus net weight to three decimals, for example 12.500 −
                // 10.250 = 2.250.
                vAmount = String.Format("{0:0.000}", (float.Parse(reader["grweight"].ToString()) - float.Parse(reader["ntweight"].ToString())));
				gridRow.Cells[sw].Value=vAmount;//stone weight
				gridRow.Cells[gm].Value=string.Format(fmtStr,float.Parse(reader["gmRate"].ToString()));
				// The sv cell is rate times quantity taken back from the grid cells, formatted
				// with fmtStr.
				gridRow.Cells[sv].Value=string.Format(fmtStr,(float.Parse(gridRow.Cells[rt].Value.ToString()) * float.Parse(gridRow.Cells[qy].Value.ToString())));
				gridRow.Cells[va].Value=string.Format(fmtStr,float.Parse(reader["varate"].ToString()));
				gridRow.Cells[va2].Value=string.Format(fmtStr,float.Parse(reader["vars"].ToString()));
				break;
				}
				subRow=subRow+1;
				}
				}
		        reader.Close();
                }
                else
                {
                MessageBox.Show("Type a Valid Bill/Ref No & Try again..","[Invalid Reference No]",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return;
                }
                }
                catch(Exception ex)
                {
                // The inner catch closes any open reader and shows the full exception; loading
                // then continues with the totals below.
                if(reader!=null && !reader.IsClosed)reader.Close();
                MessageBox.Show(ex.ToString());
                }
                // Net equals grand + exp1 + exp2 − cd + rounded. For example, 1000 + 50 + 20 − 30
                // + 0.4 = 1040.4, and with 1000 received the balance is 40.4.
                classTotal=float.Parse(lblGrand.Text)+float.Parse(lblExp1.Text)+float.Parse(lblExp2.Text)-float.Parse(lblCd.Text)+float.Parse(lblRounded.Text);
				lblNet.Text=string.Format(fmtStr,classTotal);				
				lblBal.Text=string.Format(fmtStr,(classTotal-float.Parse(lblReceived.Text)));
                try
                {
                // The last-modified stamp comes from ExecuteScalar with the bill id and table
                // name. Any exception in this block leaves the label and the patient search as
                // they are, and loading continues.
                cmdR.CommandText = "get_datetime_from_datetimeId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pKeyId", SqlDbType.VarChar).Value = srcId;
                cmdR.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = "salesMaster";
                lblModifiedBy.Text = "Last Modified on " + cmdR.ExecuteScalar().ToString();
                mainPgbar.Value = 100;
                // With cmbBtp.Tag "1" and a patient id, the patient id is put into txtRcNo42.Tag
                // before btnSearchRcNo42_Click runs; that search's edit and remove buttons are
                // then disabled.
                if (cmbBtp.Tag.ToString().Equals("1") && !fitemid.Equals("0"))
                {
                txtRcNo42.Tag=fitemid;
                btnSearchRcNo42_Click(sender, e);
                btnEdit42.Enabled=false;
                btnRemove42.Enabled=false; 
                }
                }
                catch (Exception)
                {
                }
                // Puts the form into edit mode for the loaded bill; the checks below may disable
                // these buttons again.
                btnAdd.Text="Edit";
                btnCancel.Enabled=true;
                btnRemove.Enabled=true;
                btnGpFull.Enabled=btnGpFull.Tag.ToString().Equals("1")?true:false;
                btnGpLuse.Enabled=btnGpFull.Enabled?true:false;
                btnDosPrint.Enabled=true;
                btnWinPrint.Enabled=true;
                btnPdfPrint.Enabled=true;
                txtEntryNo.ReadOnly=true;
				btnPdfPrintS.Enabled=true;
				// Focus goes to the first row after the last loaded one.
				g1.CurrentCell=g1.Rows[g1R+1].Cells[ic];
                // A bill that belongs to another page loses every editing and print button,
                // including btnCancel.
                if (!selectExp.Equals(""))
				{
				btnAdd.Enabled=false;
				btnRemove.Enabled=false;
				btnPdfPrint.Enabled=false;
                btnGpFull.Enabled = false;
                btnGpLuse.Enabled = false;
                btnWinPrint.Enabled=false;
				btnDosPrint.Enabled=false;
				btnReturnAdd.Enabled=false;
                btnCancel.Enabled = false;
                g1.CurrentCell = g1.Rows[g1R + 1].Cells[ic];
                }
				else
				{
				btnAdd.Enabled=true;
				btnReturnAdd.Enabled=true;
				}
				// findTotals recomputes the totals from the loaded grid before the grand total and
				// balance are copied into the Tags of btnPdfPrint and txtBalance.
				findTotals(true,true,false,false,false);
				btnPdfPrint.Tag=lblGrandTotal.Text;
				txtBalance.Tag=txtBalance.Text;
            }
            // Pages whose Tag contains "Int" accept only bills with a patient id, and pages whose
            // Tag contains "Ext" accept only bills without one; a mismatch disables editing,
            // payment and printing.
            if(this.Tag.ToString().Contains("Int") && fitemid.Equals("0"))
                {                    
                MessageBox.Show("Bill No belongs to an External Patient !!","Warning!!!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                btnAdd.Enabled=false;
                btnRemove.Enabled=false;
                btnReturnAdd.Enabled=false;
                btnReturnRemove.Enabled=false;
                btnPdfPrint.Enabled=false;
                cmbBank.Enabled=false;
                cmbMode.Enabled=false;
                chkPrint.Enabled=false;
                btnCancel.Enabled=false;
                btnPdfPrintS.Enabled=false;
                }
            else if(this.Tag.ToString().Contains("Ext") && !fitemid.Equals("0"))
                {
                MessageBox.Show("Bill No belongs to a Registered Patient !!","Warning!!!",MessageBoxButtons.OK,MessageBoxIcon.Error);
                btnAdd.Enabled=false;
                btnRemove.Enabled=false;
                btnReturnAdd.Enabled=false;
                btnReturnRemove.Enabled=false;
                btnPdfPrint.Enabled=false;
                cmbBank.Enabled=false;
                cmbMode.Enabled=false;
                chkPrint.Enabled=false;
                btnCancel.Enabled=false;
                btnPdfPrintS.Enabled=false;
                }
			// A cancelled bill keeps only btnRemove among these buttons, so it can still be
			// removed from the register.
			if(canceled.Equals("1"))
			{
			orderNo="Bill#:"+txtEntryNo.Text+" was Cancelled on "+cancelDate+" Now, only Removal from Sales Register Possible";
			MessageBox.Show(orderNo,"[Cancelled Bill!]",MessageBoxButtons.OK,MessageBoxIcon.Information);
			btnAdd.Enabled=false;
			btnCancel.Enabled=false;
			}
			// A printed bill stays editable only when sameDayEditAllowed is "Y" and TimeSpan.Days
			// is 0; Days truncates, so a bill dated 20 hours earlier still counts as the same day.
			if(printed.Equals("Y") && salesEditAfterPrint.Equals("N"))
			{
				TimeSpan day=CModule.systemDate - dtpSalesDate.Value;
				if(!sameDayEditAllowed.Equals("Y") || day.Days!=0)
				{
				orderNo="Bill cannot be Edited after Printout is Taken [Otherwise Special Permission Required..] Same Day Edit Allowed:"+sameDayEditAllowed;
				MessageBox.Show(orderNo,"[Printed Bill!]",MessageBoxButtons.OK,MessageBoxIcon.Information);
				btnAdd.Enabled=false;
				btnRemove.Enabled=false;
				}
			}
            // On Estimate pages with btnPrintLabel.Tag "1", add stays disabled whatever the checks
            // above allowed.
            if (this.Tag.ToString().Contains("Estimate") && btnPrintLabel.Tag.ToString().Equals("1"))
            {
                btnAdd.Enabled=false;
            }
            }
            catch(Exception ex)
            {
            MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible=false;
        }
	}
}
