/*
 * Writes the current sale in grid g1 to a plain-text printer file in the configured printing-media
 * folder, then starts pbat.bat. It first stops if a saved bill has been changed, and counts the
 * filled rows. It then reads layout switches from the app config and captions from registryTable.
 * Next it writes the page header, column header and one line per item row, with sub totals and
 * brought-forward lines at page breaks, followed by filler lines, the grand-total row, charges,
 * rounding, tax summaries, declarations and the footer. Each row's values are printed and also
 * added to running totals, which printDosColTail turns into the B/F, sub-total and grand-total
 * lines. Widths from config and the itemWidth set by printDosColHeader must exist before any row
 * is built, so the order of these steps matters.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Welsaren {
	public partial class RetailSales2 : System.Windows.Forms.Form
	{	private void btnPrintDos_Click(object sender, System.EventArgs e) {
			
			// The bar runs to 200. It is set to 25 here, 100 after the registry query, 150 once
			// the captions are read, and 199 after the file is handed to pbat.bat.
			mainPgbar.Maximum = 200;mainPgbar.Visible = true;mainPgbar.Value = 25;			
			// ctr is one shared loop counter, reused by the row count, the page count, the row
			// loop, the filler loop and the tax-slab loops.
			int ctr = 0;int dosRowCount = 0;			
			DataGridViewRow gr3;
			// expense is a scratch string reused all through the method. It holds, in turn, the
			// saved bill total, message text, formatted item names, free quantities and caption
			// lines. Its meaning at any point is set by the last assignment above that point.
			string taxNonTaxSum = "0", expiry = "", batch = "", rate = "", mrp = "", taxRate = "0", expense = "", grandWords = "", gtRowCaption = "", gtCaption = "";
			bool softwareBy = false;string showSavedRsInBill = "0", blankLineAfterBillNo = "0";bool vertLines = true;
			// pageCount starts at 1 and goes up once for each page boundary found by the counting
			// loop in the settings block.
			int pageSize = 0, pageNo = 0, pageCount = 1;
			string showCustBalance = "", currency2 = "", currency3 = "";
			try
			{				
				// btnPdfPrint.Tag holds the total as last saved. Comparing it with the on-screen
				// grand total, and txtBalance.Tag with txtBalance.Text, shows whether the bill was
				// edited after saving. The test runs only when txtVaRs.Tag is "N", changes is set
				// and the saved total is above zero. On a mismatch the method returns before any
				// file is created or the database is touched.
				expense = btnPdfPrint.Tag.ToString();
				if(txtVaRs.Tag.ToString().Equals("N") && changes && float.Parse(expense) > 0){
					if(float.Parse(expense) != float.Parse(lblGrandTotal.Text) || float.Parse(txtBalance.Tag.ToString())!= float.Parse(txtBalance.Text)){			
						expense = "Modifications made to the Bill, Click EDIT to Save the Bill, then Try to Print";
						MessageBox.Show(expense, "[Unauthorised Print Attempt!]", MessageBoxButtons.OK, MessageBoxIcon.Hand); return;
					}
				}
				// Counts the rows to print. It never reads the last grid row (Rows.Count − 1) and
				// stops at the first row whose ic or it cell is empty; for example, five filled
				// rows followed by a blank one give 5.
				for(ctr = 0; ctr < g1.Rows.Count - 1 ; ctr++) {
					gr3 = g1.Rows[ctr];
					dosRowCount++;
					// The count is raised before this test, so the decrement takes the blank row
					// back out before breaking.
					if(gr3.Cells[ic].Value.ToString().Equals("") || gr3.Cells[it].Value.ToString().Equals("")){
						dosRowCount--;
						break;
					}
				}	
                // fillXtraItemNames receives the same row count that the row loop prints.
                if (optXtraName.Checked) {
					fillXtraItemNames(dosRowCount,true);
				}
			}
			catch(Exception ){}
			
			// Nothing below runs unless at least one countable row was found. An exception in the
			// counting block leaves whatever count had been reached.
			if(dosRowCount > 0){
				// Lines prefixed with doubleWidth are laid out against half the left margin and half
				// the paper width, while condensed lines use the full values. Keep each prefix
				// together with its matching widths.
				string doubleWidth = new string((char)14, 1);
				string condensed = new string((char)15, 1);
				string companyName = "", billCaption = "", cessRs = "", printHeader = "", secondLine = "", thirdLine = "", greetings = "NA";
				string qtyStr = "", discRs = "", taxRs = "", cgstRs = "", showQtyTotal = "0";
				float totCess = 0f, netTotal = 0f, rounded = 0f;
				string printingMedia = "", line = "", itemName = "";
				float totQty = 0f, totDisc = 0f;
				int pullPaperDown = 0, pushPaperUp = 0, qtyWidth = 0, linesBetHdrBody = 0;
				System.IO.StreamWriter srdos = null;
				FileStream prnfile = null;
				bool showTaxRate = false, showMrp = false;
				// taxWidth starts at 7 but is replaced by the caption-based width once the
				// registry captions are read.
				int printLeft = 0, paperWidth = 0, rateWidth = 0, totalWidth = 0, itemWidth = 0, taxWidth = 7, batchWidth = 0, codeWidth = 0, freeWidth = 0;
				float totTax = 0f, totCgst = 0f, totGross = 0f, totNetValue = 0f, totAmount = 0f;
				string paperSize = "", colHeader = "", particulars = "", amount = "0", gstAsSum = "", taxCaption1 = "", taxCaption2 = "", gross = "0", netValue = "0";
				// The fixed-lines count is taken as text here and parsed only when the filler
				// lines are written, so a non-integer value fails inside the writing try.
				string fixedLines = txtFixedLines.Text;
				bool showGross = false, showDisc = false, gstInColumn = false;string vatRateCap = "Tx";bool showTin = false, showCst = false;string showDrugLic = "0";
				float totFree = 0f;bool companyDoubleFont = false, toBePrepared = false, showDecl = false, showDeclG = false;
				string drugLicNo1 = "", declLine1 = "", declLine2 = "", estimateName = "";
				bool companyInEstimate = false, showDoctor = false;
				string taxAsSimpleSum = "0", showSexAge = "0", showPaidBalance = "0", savedRsCaption = "", itemCode = "", showPatient = "0";
				bool showBatchExpiry = false;
				string thirdLineDouble = "0", zeroLine = "", showTaxSep = "N", unitWithQty = "0", showTaxCap1 = "", showTaxCap2 = "", netAmtCap = "Net Amt";
				bool showNetValue = false, qtyAs00 = false;
				string vatColCap = "VAT", companyTinCap = "", custTinCap = "", companyCstCap = "", authorisedCap = "";
				bool supplierInBill = false;
				string salesToCap = "", mrpB4Rate = "0", showCustTin = "0", hsnCap = "", particularsCap = "";
				bool spaceB4Line = false, showMfg = true;
				string mfg = "", qtyTotStr = "", freeTotStr = "", taxRatewise = "0";
				// Each of the 10 rows holds a tax rate in column 0 and the taxable value gathered
				// for that rate in column 1. The array is filled and printed only when taxRatewise
				// is "1".
				float[,] taxSlabs = new float[10, 2];
				string headerLeftAlign = "1", drugLicNo2 = "", cstCap = "", drInNextLine = "0", freeCap = "", pack = "", freeStr = "";
				string[] parts = null;
				bool printPack = false, printDiscRate = false, freeAs00 = false, xtraPageCaptionFull = false;
				// A fixed en-US TextInfo makes the title-casing of item names independent of the
				// machine's current culture.
				System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
				string gstDecl = "";bool batchAfterParticulars = false;
				string savedAfterPaid = "", declLine1M = "", declLine2M = "", printedByCap = "";
				int mfgWidth = 0;bool rightAlignNet = false;
				// The customer's running balance is parsed from tabPage8.Tag before the file is
				// opened. It is printed only in the footer, when showCustomerBalance is "1" and
				// the value is not zero.
				float partyBalance = float.Parse(tabPage8.Tag.ToString());
				try{
					// printOutDoc.prn is joined to the printingMedia setting by plain
					// concatenation, so the setting must end with its own path separator.
					// FileMode.Create replaces any earlier print file of that name.
					printingMedia = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
					prnfile = new FileStream(printingMedia + "printOutDoc.prn", FileMode.Create);
					srdos = new System.IO.StreamWriter((System.IO.Stream) prnfile);
				}catch(Exception errMedia){
					// If the error text contains "privilege", a fixed drive hint is shown;
					// otherwise the raw message and the path are shown. In both cases the method
					// returns without writing anything.
					expense = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
					MessageBox.Show(errMedia.ToString().Contains("privilege") ? expense : errMedia.Message + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// The settings are read one after another inside a single try. A missing key
				// (AppSettings returns null, and the Equals or Parse on it throws) or a
				// non-numeric width stops the block there. That setting and every later one then
				// keep their initial values from above.
				try{
					showTaxRate = System.Configuration.ConfigurationManager.AppSettings["showTaxRate"].Equals("1");
					showGross = System.Configuration.ConfigurationManager.AppSettings["showGrossAmountInBill"].Equals("1");
					showDisc = System.Configuration.ConfigurationManager.AppSettings["showDiscountInBill"].Equals("1");
					showTin = System.Configuration.ConfigurationManager.AppSettings["showTinNo"].Equals("1");
					companyDoubleFont = System.Configuration.ConfigurationManager.AppSettings["showCompanyInDoubleFont"].Equals("1");
					// A form Tag containing "Ws" selects the W-suffixed declaration keys and
					// wBillPageSize; any other tag uses the retail keys and rBillPageSize.
					if(this.Tag.ToString().Contains("Ws")){
						toBePrepared = System.Configuration.ConfigurationManager.AppSettings["showTobePreparedW"].Equals("1");
						showDecl = System.Configuration.ConfigurationManager.AppSettings["showDeclarationW"].Equals("1");
						pageSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["wBillPageSize"]);
					}else{
						toBePrepared = System.Configuration.ConfigurationManager.AppSettings["showTobePrepared"].Equals("1");
						showDecl = System.Configuration.ConfigurationManager.AppSettings["showDeclaration"].Equals("1");
						pageSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["rBillPageSize"]);
					}
					showDeclG = System.Configuration.ConfigurationManager.AppSettings["showDeclarationG"].Equals("1");
					companyInEstimate = System.Configuration.ConfigurationManager.AppSettings["showCompanyInEstimate"].Equals("1");
					showMrp = System.Configuration.ConfigurationManager.AppSettings["showMrpInRBill"].Equals("1");
					showNetValue = System.Configuration.ConfigurationManager.AppSettings["showNetValueInBill"].Equals("1");
					qtyAs00 = System.Configuration.ConfigurationManager.AppSettings["showQtyAs00"].Equals("1");
					showPaidBalance = System.Configuration.ConfigurationManager.AppSettings["showPaidBalanceSale"];
					thirdLineDouble = System.Configuration.ConfigurationManager.AppSettings["thirdLineDoubleFontSale"];
					showTaxSep = System.Configuration.ConfigurationManager.AppSettings["showTaxSeperately"];
					taxAsSimpleSum = System.Configuration.ConfigurationManager.AppSettings["showTaxAsSimpleSum"];
					unitWithQty = System.Configuration.ConfigurationManager.AppSettings["showUnitWithQty"];
					taxNonTaxSum = System.Configuration.ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
					// Only the first ';'-separated field is used, so "2;5" gives 2.
					linesBetHdrBody = int.Parse(System.Configuration.ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
					printLeft = int.Parse(System.Configuration.ConfigurationManager.AppSettings["leftMargin"]);
					paperSize = System.Configuration.ConfigurationManager.AppSettings["paperSize"];
					paperWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["paperWidth"]);
					rateWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["rateWidth"]);
					totalWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["totalWidth"]);
					qtyWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["qtyWidth"]);
					codeWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["codeWidth"]);
					batchWidth = int.Parse(System.Configuration.ConfigurationManager.AppSettings["batchWidth"]);
					showQtyTotal = System.Configuration.ConfigurationManager.AppSettings["showQuantityTotal"];
					showPatient = System.Configuration.ConfigurationManager.AppSettings["showPatientDetails"];
					pullPaperDown = int.Parse(System.Configuration.ConfigurationManager.AppSettings["pullPaperDown"]);
					pushPaperUp = int.Parse(System.Configuration.ConfigurationManager.AppSettings["pushPaperUp"]);
					int.Parse(System.Configuration.ConfigurationManager.AppSettings["colspan4Expenses"]);
					showDrugLic = System.Configuration.ConfigurationManager.AppSettings["showDrugLicNo"];
					// For spgType 0 without taxParamsEstQtn, the tax-rate column and separate tax
					// display are turned off. In that case the row loop prints gross less discount
					// as the amount.
					if(!taxParamsEstQtn && spgType == 0){showTaxRate = false;showTaxSep = "N";}
					// Counts pages with the same test the row loop uses to close a page: a page
					// ends after row index ctr when (ctr + 1) is a multiple of pageSize and ctr >
					// 1. With pageSize 10 and 25 rows, indexes 9 and 19 qualify, so pageCount
					// becomes 3. A pageSize of 0 throws a DivideByZeroException, which the catch
					// below absorbs, leaving pageCount at 1.
					for(ctr = 0; ctr < dosRowCount; ctr++){
						if((ctr + 1) % pageSize == 0 && ctr > 1){pageCount++;}
					}
				}catch(Exception){}
				try{
					try{
						// One batch sets the printed flag on the sale matched by srcId and selects
						// the registry captions. The reader returns only the rows of the select.
						// The flag is updated before any item line is written.
						cmdT.CommandText = "update salesMaster set printed='Y' where srcId=@printSrcId;select * from registryTable where fentry in('taxBillCaptionW1','taxBillCaptionW2','netAmountCap','gstDeclaration','showTaxBillCaptionW1','showTaxBillCaptionW2','taxBillCaptionR1','taxBillCaptionR2','xtraPageCaptionFull','showTaxBillCaptionR1','showTaxBillCaptionR2','showGrandTotalInWords','gtRowParticularsCaption','currency2','currency3','gtParticularsCaption','blankLineAfterBillNo','showSavedRsInSaleBill','declarationLine1','quotationName','declarationLine2','showsGSTcGSTAsSum','supplierInBill','estimateName','showSexAgeInSales','showDoctorInPrint','showBatchExpiry','showMedicalDeclaration','printHeader','vatColumnCaption','drugLicNo','wSaleBillCaption','retailBillCaption','savedRsInSaleBillCaption','showCstNo','companyTINcaption','customerTINcaption','companyCSTcaption','vatRateCaption','showsGSTcGSTinColumn','authorisedCaption','salesToCaption','greetings','mrpB4Rate467Inch','showCustTin','itemNameInBlock','hsnCodeCaption','particularsCaption','spaceB4VerticalLine','showMfgInPrint','sizeCaption','showTaxRatewiseInPrint','headerLeftAlign','drugLicNo2','cstCaption','hospital','freeCaption','hospitalDrInNextLine','printPackInWsale','printDiscRateInWsale','showFreeAs00','printedByCaption','showCustomerBalance','savedAfterPaidBalance','declarationLine1M','declarationLine2M','softwareByInPrinting','batchAfterParticulars','mfgWidthSales','showVerticalLine','netTotalAreaRalign')";
						cmdT.Parameters.Clear();
						// The srcId comes from txtEntryNo.Tag. The parameters are cleared before
						// and after executing, so other commands on cmdT neither pass nor inherit
						// @printSrcId.
						cmdT.Parameters.AddWithValue("@printSrcId", txtEntryNo.Tag.ToString());
						System.Data.SqlClient.SqlDataReader reader = cmdT.ExecuteReader();
						cmdT.Parameters.Clear();
						mainPgbar.Value = 100;
						// Each registry row holds a key in column 0 and its value in column 1.
						// Keys with no row leave their variables at the defaults declared above.
						while(reader.Read()){
							string key = reader[0].ToString(), val = reader[1].ToString();
							// Each row is matched against one else-if chain, so it sets at most
							// one variable there. In the chain, estimateName is taken for spgType
							// 0 and quotationName for spgType 2. grandWords and printHeader get
							// ";0" appended, so their first character exists even when the stored
							// value is empty. The itemNameInBlock value is parked in
							// txtFixedLines.Tag for the row loop.
							if(this.Tag.ToString().Contains("Ws") && key.Equals("wSaleBillCaption")){billCaption = val;}
							else if(!this.Tag.ToString().Contains("Ws") && key.Equals("retailBillCaption")){billCaption = val;}
							else if(key.Equals("showsGSTcGSTAsSum")){gstAsSum = val;}
							else if(key.Equals("estimateName") && spgType == 0){estimateName = val;}
							else if(key.Equals("quotationName") && spgType == 2){estimateName = val;}
							else if(key.Equals("showGrandTotalInWords")){grandWords = val + ";0";}
							else if(key.Equals("gtRowParticularsCaption")){gtRowCaption = val;}
							else if(key.Equals("spaceB4VerticalLine")){spaceB4Line = val.Equals("1");}
							else if(key.Equals("showCstNo")){showCst = val.Equals("1");}
							else if(key.Equals("gstDeclaration")){gstDecl = val;}
							else if(key.Equals("supplierInBill")){supplierInBill = val.Equals("1");}
							else if(key.Equals("showMfgInPrint")){showMfg = val.Equals("1");}
							else if(key.Equals("xtraPageCaptionFull")){xtraPageCaptionFull = val.Equals("1");}
							else if(key.Equals("softwareByInPrinting")){softwareBy = val.Equals("1");}
							else if(key.Equals("showsGSTcGSTinColumn")){gstInColumn = val.Equals("1");}
							else if(key.Equals("showCustTin")){showCustTin = val;}
							else if(key.Equals("itemNameInBlock")){txtFixedLines.Tag = val;}
							else if(key.Equals("gtParticularsCaption")){gtCaption = val;}
							else if(key.Equals("blankLineAfterBillNo")){blankLineAfterBillNo = val;}
							else if(key.Equals("showSavedRsInSaleBill")){showSavedRsInBill = val;}
							else if(key.Equals("freeCaption")){freeCap = val;}
							else if(key.Equals("currency2")){currency2 = val;}
							else if(key.Equals("currency3")){currency3 = val;}
							else if(key.Equals("netAmountCap")){netAmtCap = val;}
							else if(key.Equals("printPackInWsale")){printPack = val.Equals("1");}
							else if(key.Equals("printDiscRateInWsale")){printDiscRate = val.Equals("1");}
							else if(key.Equals("showVerticalLine")){vertLines = val.Equals("1");}
							else if(key.Equals("printHeader")){printHeader = val + ";0";}
							else if(key.Equals("declarationLine1")){declLine1 = val;}
							else if(key.Equals("declarationLine2")){declLine2 = val;}
							else if(key.Equals("showSexAgeInSales")){showSexAge = val;}
							else if(key.Equals("showDoctorInPrint")){showDoctor = val.Equals("1");}
							else if(key.Equals("batchAfterParticulars")){batchAfterParticulars = val.Equals("1");}
							else if(key.Equals("showBatchExpiry")){showBatchExpiry = val.Equals("1");}
							else if(key.Equals("vatColumnCaption")){vatColCap = val;}
							else if(key.Equals("vatRateCaption")){vatRateCap = val;}
							else if(key.Equals("companyTINcaption")){companyTinCap = val;}
							else if(key.Equals("customerTINcaption")){custTinCap = val;}
							else if(key.Equals("companyCSTcaption")){companyCstCap = val;}
							else if(key.Equals("drugLicNo")){drugLicNo1 = val;}
							else if(key.Equals("drugLicNo2")){drugLicNo2 = val;}
							else if(key.Equals("cstCaption")){cstCap = val;}
							else if(key.Equals("savedAfterPaidBalance")){savedAfterPaid = val;}
							else if(key.Equals("headerLeftAlign")){headerLeftAlign = val;}
							else if(key.Equals("savedRsInSaleBillCaption")){savedRsCaption = val;}
							else if(key.Equals("authorisedCaption")){authorisedCap = val;}
							else if(key.Equals("salesToCaption")){salesToCap = val;}
							else if(key.Equals("mrpB4Rate467Inch")){mrpB4Rate = val;}
							else if(key.Equals("greetings")){greetings = val;}
							else if(key.Equals("hsnCodeCaption")){hsnCap = val;}
							else if(key.Equals("particularsCaption")){particularsCap = val;}
							else if(key.Equals("showTaxRatewiseInPrint")){taxRatewise = val;}
							else if(key.Equals("showFreeAs00")){freeAs00 = val.Equals("1");}
							else if(key.Equals("netTotalAreaRalign")){rightAlignNet = val.Equals("1");}
							else if(key.Equals("hospitalDrInNextLine")){drInNextLine = val;}
							else if(key.Equals("showCustomerBalance")){showCustBalance = val;}
							else if(key.Equals("declarationLine1M")){declLine1M = val;}
							else if(key.Equals("declarationLine2M")){declLine2M = val;}
							else if(key.Equals("printedByCaption")){printedByCap = val;}
							else if(key.Equals("mfgWidthSales")){mfgWidth = int.Parse(val);}
							// The tax-bill caption keys are tested outside the chain and for every
							// row: the W1/W2 keys when the Tag contains "SalesWs", the R1/R2 keys
							// otherwise.
							if(this.Tag.ToString().Contains("SalesWs")){
								if(key.Equals("taxBillCaptionW1")){taxCaption1 = val;}
								else if(key.Equals("taxBillCaptionW2")){taxCaption2 = val;}
								else if(key.Equals("showTaxBillCaptionW1")){showTaxCap1 = val;}
								else if(key.Equals("showTaxBillCaptionW2")){showTaxCap2 = val;}
							}else if(key.Equals("taxBillCaptionR1")){taxCaption1 = val;}
							else if(key.Equals("taxBillCaptionR2")){taxCaption2 = val;}
							else if(key.Equals("showTaxBillCaptionR1")){showTaxCap1 = val;}
							else if(key.Equals("showTaxBillCaptionR2")){showTaxCap2 = val;}
						}
						// The reader is closed before anything else uses cmdT or its connection.
						reader.Close();
						mainPgbar.Value = 150;
						// The tax-rate column is three characters wider than its caption; the
						// default "Tx" gives 5. The free column is exactly as wide as freeCaption,
						// so an empty caption gives a zero-width column.
						taxWidth = vatRateCap.Length + 3;
						freeWidth = freeCap.Length;
						// gstInColumn keeps its registry value only when showTaxSep is "C" and
						// paperSize is "Others". Every other combination forces it to false, which
						// also removes the CGST column and its filler from the other layouts.
						gstInColumn = !showTaxSep.Equals("C") || !paperSize.Equals("Others") ? false : gstInColumn;
						// The ";0" suffix added in the registry loop keeps Substring(0, 1) in
						// range. If printHeader had no registry row it is still empty here, and
						// the call throws into the catch below. A first character other than "1"
						// leaves the company lines empty for the header.
						if(printHeader.Substring(0, 1).Equals("1")){
							companyName = DbModule.companyName;secondLine = DbModule.secondLine;thirdLine = DbModule.thirdLine;zeroLine = DbModule.zeroLine;
						}
						// Writes char 27, "j" and "H" once per pullPaperDown count before any
						// text; a count of 0 writes none.
						for(ctr = 1; ctr <= pullPaperDown; ctr++){srdos.WriteLine(new string((char)27, 1) + "j" + new string('H', 1));}
						srdos.WriteLine("");
						// showCode is a field and is overwritten here for the rest of the form's
						// life. It stays as set only when it is not "N" and spgType is 1 or 9 or
						// taxParamsEstQtn holds. In the row loop, "C" takes the ic cell, "H" the
						// hs cell and any other non-N value the cc cell.
						showCode = !showCode.Equals("N") && (spgType == 1 || spgType == 9 || taxParamsEstQtn) ? showCode : "N";
						// The first page passes true as the final argument; later pages pass
						// xtraPageCaptionFull instead.
						prinDosPageHeader(srdos, printHeader, headerLeftAlign, showTin, showCst, printLeft, companyCstCap, companyTinCap, companyInEstimate, zeroLine, paperWidth, companyDoubleFont, companyName, secondLine, thirdLine, thirdLineDouble, showDrugLic, drugLicNo1, showTaxCap1, showTaxCap2, taxCaption1, taxCaption2, drugLicNo2, custTinCap, cstCap, billCaption, estimateName, showCustTin, linesBetHdrBody, blankLineAfterBillNo, medicalStore, showPatient, showSexAge, showDoctor, drInNextLine, salesToCap, true);
						// printDosColHeader returns the header text and sets itemWidth by ref.
						// Every particulars truncation, filler line and total-row label below
						// depends on that width, so this call must stay ahead of the row loop.
						colHeader = printDosColHeader(paperSize, paperWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCap, vatRateCap, showMrp, showCode, codeWidth, showDisc, showGross, showNetValue, showTaxSep, medicalStore, showBatchExpiry, hsnCap, mrpB4Rate, batchWidth, vatColCap, vertLines, gstInColumn, showMfg, spaceB4Line, freeCap, printDiscRate, printPack, freeWidth, ref itemWidth, batchAfterParticulars, mfgWidth, netAmtCap);
						// The column header is framed by two rules of paperWidth dashes. Every
						// body line carries the condensed prefix and printLeft spaces of margin.
						line = new string('-', paperWidth);
						srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						srdos.WriteLine(condensed + new string(' ', printLeft) + colHeader);
						srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						// In ruled layouts, sp adds one space before each vertical bar. sp1 is
						// that same single column as a number, for building the filler lines.
						string sp = spaceB4Line ? " " : "";int sp1 = spaceB4Line ? 1 : 0;
						// These flags are computed once for all rows. sepC adds the tax column.
						// cessC adds the cess column only together with sepC and a checked
						// chkCess. medBatch shows the batch and expiry columns only for a medical
						// store with showBatchExpiry set.
						bool showCodeCol = !showCode.Equals("N");
						bool medBatch = medicalStore && showBatchExpiry;
						bool sepC = showTaxSep.Equals("C");
						bool cessC = sepC && chkCess.Checked;
						// Each row is formatted, added to the running totals and written. The page
						// test before it opens a continuation page, and the test after it closes a
						// full page.
						for(ctr = 0; ctr < dosRowCount; ctr++){
							// Opens a continuation page on the row after a closed page; with
							// pageSize 10, index 10 gives 11 % 10 == 1. The page header and column
							// header are repeated, followed by a "B/F.." line carrying the totals
							// gathered so far.
							if((ctr + 1) % pageSize == 1 && ctr > 1){
								prinDosPageHeader(srdos, printHeader, headerLeftAlign, showTin, showCst, printLeft, companyCstCap, companyTinCap, companyInEstimate, zeroLine, paperWidth, companyDoubleFont, companyName, secondLine, thirdLine, thirdLineDouble, showDrugLic, drugLicNo1, showTaxCap1, showTaxCap2, taxCaption1, taxCaption2, drugLicNo2, custTinCap, cstCap, billCaption, estimateName, showCustTin, linesBetHdrBody, blankLineAfterBillNo, medicalStore, showPatient, showSexAge, showDoctor, drInNextLine, salesToCap, xtraPageCaptionFull);
								line = new string('-', paperWidth);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
								srdos.WriteLine(condensed + new string(' ', printLeft) + colHeader);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
								// The running totals are passed as they stand. qtyTotStr and
								// freeTotStr are refreshed on every row, so they agree with the
								// numeric totals.
								line = printDosColTail(paperSize, paperWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCap, vatRateCap, showMrp, showCode, codeWidth, showDisc, showGross, showNetValue, showTaxSep, medicalStore, showBatchExpiry, hsnCap, mrpB4Rate, batchWidth, vatColCap, vertLines, gstInColumn, showMfg, spaceB4Line, freeCap, printDiscRate, printPack, freeWidth, itemWidth, "B/F..", showQtyTotal, totAmount, qtyTotStr, totGross, totNetValue, freeTotStr, totTax, totCgst, totDisc, totCess, batchAfterParticulars, mfgWidth);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
								line = new string('-', paperWidth);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							}
							gr3 = g1.Rows[ctr];
							// Batch and expiry default to one space each. An empty batch cell
							// leaves both that way. "NA" prints an empty batch and keeps the
							// expiry blank. Any other batch is trimmed and takes its expiry from
							// the ey cell.
							expiry = " ";batch = " ";
							itemCode = showCode.Equals("C") ? gr3.Cells[ic].Value.ToString() : showCode.Equals("H") ? gr3.Cells[hs].Value.ToString() : gr3.Cells[cc].Value.ToString();
							// Keeps at most mfgWidth − 1 characters; a width of 4 turns "ABCDEF"
							// into "ABC". A non-empty mf cell needs mfgWidth of at least 1, since
							// a negative Substring length throws.
							mfg = gr3.Cells[mf].Value.ToString().Length > mfgWidth - 1 ? gr3.Cells[mf].Value.ToString().Substring(0, mfgWidth - 1) : gr3.Cells[mf].Value.ToString();
							// Pack is cut to 5 characters, and the value "NA" prints as empty.
							pack = gr3.Cells[sz].Value.ToString().Length > 5 ? gr3.Cells[sz].Value.ToString().Substring(0, 5) : gr3.Cells[sz].Value.ToString().Equals("NA") ? "" : gr3.Cells[sz].Value.ToString();
							if(gr3.Cells[bh].Value.ToString() != ""){
								if(gr3.Cells[bh].Value.ToString() != "NA"){expiry = gr3.Cells[ey].Value.ToString();}
								batch = gr3.Cells[bh].Value.ToString() == "NA" ? "" : gr3.Cells[bh].Value.ToString().Trim();
							}
							// Unless supplierInBill is set, everything from the first '[' is
							// dropped, so "Item A [X]" prints as "Item A ".
							itemName = gr3.Cells[it].Value.ToString();
							if(!supplierInBill && itemName.Contains("[")){
								parts = itemName.Split('[');
								itemName = parts[0];
							}
							// When the itemNameInBlock value is "0", names are lowered before
							// ToTitleCase, because ToTitleCase leaves all-capital words unchanged.
							// "PARACETAMOL TAB" thus becomes "Paracetamol Tab"; any other value
							// prints the name as entered.
							expense = txtFixedLines.Tag.ToString().Equals("0") ? textInfo.ToTitleCase(textInfo.ToLower(itemName)) : itemName;
							// A non-empty cn cell is appended in brackets after xtraProdNoShort.
							// The result is cut to itemWidth, and '*' characters are removed after
							// the cut, so a starred name can end up shorter than the column.
							particulars = expense + (gr3.Cells[cn].Value.ToString().Trim().Equals("") ? "" : " [" + xtraProdNoShort + gr3.Cells[cn].Value.ToString() + "]");
							particulars = particulars.Length > itemWidth ? particulars.Substring(0, itemWidth) : particulars;
							particulars = particulars.Replace("*", "");
							// With unitWithQty "1", the uph cell follows the quantity after a
							// space. A result longer than qtyWidth is cut to that width; a shorter
							// one is trimmed.
							qtyStr = gr3.Cells[qy].Value.ToString() + (unitWithQty.Equals("1") ? " " + gr3.Cells[uph].Value.ToString() : "");
							qtyStr = qtyStr.Length > qtyWidth ? qtyStr.Substring(0, qtyWidth) : qtyStr.Trim();
							// An empty tax cell counts as 0. Each value is formatted with fmtStr
							// before it is parsed again and summed, so the totals add the
							// displayed per-row figures, not unrounded ones.
							taxRs = gr3.Cells[tx].Value.ToString().Equals("") ? "0" : gr3.Cells[tx].Value.ToString();
							taxRs = string.Format(fmtStr, float.Parse(taxRs));
							cgstRs = "0";
							// With GST in a column, sGSTshare percent of the row tax stays in
							// taxRs and the rest goes to cgstRs. A tax of 18 with a share of "50"
							// gives 9 and 9.
							if(gstInColumn){
								cgstRs = string.Format(fmtStr, float.Parse(taxRs) * (100f - float.Parse(sGSTshare)) / 100f);
								taxRs = string.Format(fmtStr, float.Parse(taxRs) * float.Parse(sGSTshare) / 100f);
							}
							// An empty tax-rate cell counts as 0. The gm cell has no such fallback
							// and must hold a number.
							taxRate = gr3.Cells[txh].Value.ToString().Equals("") ? "0" : gr3.Cells[txh].Value.ToString();
							rate = string.Format(fmtStr, float.Parse(gr3.Cells[gm].Value.ToString()));
							mrp = gr3.Cells[rmp].Value.ToString().Equals("") ? "0" : gr3.Cells[rmp].Value.ToString();
							cessRs = gr3.Cells[cs].Value.ToString().Equals("") ? "0" : gr3.Cells[cs].Value.ToString();
							// When collectTax holds, separate tax is "N" and the rate differs from
							// MRP, the printed rate becomes tax-inclusive and includes the
							// per-unit cess. Rate 100, tax 12%, cess 6 and qty 3 give 100 + 12 + 2
							// = 114.
							if(collectTax && float.Parse(rate) != float.Parse(mrp) && showTaxSep.Equals("N")){
								rate = string.Format(fmtStr, float.Parse(rate) + float.Parse(rate) * float.Parse(taxRate) / 100f + float.Parse(cessRs) / float.Parse(gr3.Cells[qy].Value.ToString()));
							}
							// Gross is quantity times the printed rate, including any tax added
							// just above; 3 × 114 gives 342.
							gross = string.Format(fmtStr, float.Parse(gr3.Cells[qy].Value.ToString()) * float.Parse(rate));
							discRs = gr3.Cells[dc].Value.ToString().Equals("") ? "0" : gr3.Cells[dc].Value.ToString();
							discRs = string.Format(fmtStr, float.Parse(discRs));
							// Net value is gross less the row discount and is printed only when
							// showNetValue is set.
							netValue = string.Format(fmtStr, float.Parse(gross) - float.Parse(discRs));
							mrp = string.Format(fmtStr, float.Parse(mrp));
							// Amount rules: for spgType 0 without tax parameters, and for
							// showTaxSep "S" or "N", the amount is gross less discount. Column tax
							// ("C") also adds tax, CGST and cess, so gross 342, discount 2, tax 9,
							// CGST 9 and cess 0 give 358.
							if(!taxParamsEstQtn && spgType == 0){
								amount = string.Format(fmtStr, float.Parse(gross) - float.Parse(discRs));
							}else if(sepC){
								amount = string.Format(fmtStr, float.Parse(gross) - float.Parse(discRs) + float.Parse(taxRs) + float.Parse(cgstRs) + float.Parse(cessRs));
							}else if(showTaxSep.Equals("S") || showTaxSep.Equals("N")){
								amount = string.Format(fmtStr, float.Parse(gross) - float.Parse(discRs));
							}
							// These running totals feed the B/F, sub-total and grand-total lines
							// through printDosColTail.
							totQty += float.Parse(gr3.Cells[qy].Value.ToString());
							// An empty free-quantity cell counts as 0 and is added to totFree.
							expense = gr3.Cells[fr].Value.ToString().Equals("") ? "0" : gr3.Cells[fr].Value.ToString();
							totFree += float.Parse(expense);
							// A free quantity shows only when above zero. Without freeAs00, zero
							// decimals are dropped: 3.00 prints as "3", while 2.50 stays "2.50".
							freeStr = float.Parse(expense) > 0f ? string.Format("{0:0.00}", float.Parse(expense)) : "";
							if(!freeStr.Equals("") && !freeAs00){
								parts = freeStr.Split('.');
								freeStr = parts[0];
								if(parts.Length > 1){freeStr = parts[0] + (int.Parse(parts[1]) > 0 ? "." + int.Parse(parts[1]) : "");}
							}
							// qtyAs00 prints the quantity total with two decimals; otherwise the
							// plain float text is used.
							qtyTotStr = !qtyAs00 ? totQty.ToString() : string.Format("{0:0.00}", totQty);
							freeTotStr = !freeAs00 ? totFree.ToString() : string.Format("{0:0.00}", totFree);
							totDisc += float.Parse(discRs);
							totTax += float.Parse(taxRs);
							totGross += float.Parse(gross);
							totNetValue += float.Parse(netValue);
							totCgst += float.Parse(cgstRs);
							totAmount += float.Parse(amount);
							totCess += float.Parse(cessRs);
							// Cess is formatted only after being added to totCess, so the cess
							// total sums the raw cell values, unlike tax and discount.
							cessRs = string.Format(fmtStr, float.Parse(cessRs));
							// The serial number is 1-based and laid out in 2 columns.
							string slNo = CModule.rjj((ctr + 1).ToString(), 2);
							// The row layout is chosen by paperSize. For 7Inch and Others it also
							// depends on mrpB4Rate, batchAfterParticulars and vertLines. Only the
							// ruled layouts use sp and end with "|".
							if(paperSize.Equals("4Inch")){
								// 4Inch rows: MRP, particulars, optional tax rate, rate, quantity
								// with its spaces removed, then the amount.
								line = slNo + " " + (showMrp ? CModule.rjj(mrp, rateWidth) + " " : "") + CModule.Ljj(particulars, itemWidth)
									+ (showTaxRate ? CModule.rjj(taxRate, taxWidth) : "") + CModule.rjj(rate, rateWidth) + " "
									+ CModule.rjj(qtyStr.Replace(" ", ""), qtyWidth) + " " + CModule.rjj(amount, totalWidth);
							}else if(paperSize.Equals("7Inch")){
								// 7Inch with mrpB4Rate "0": MRP before the particulars, optional
								// gross, discount, net value, tax and cess, then batch and a
								// 7-wide expiry just before the amount.
								if(mrpB4Rate.Equals("0")){
									line = slNo + " " + (showCodeCol ? CModule.Ljj(itemCode, codeWidth) : "") + (showMrp ? CModule.rjj(mrp, rateWidth) + " " : "")
										+ CModule.Ljj(particulars, itemWidth) + (showTaxRate ? CModule.rjj(taxRate, taxWidth) : "") + CModule.rjj(rate, rateWidth) + " "
										+ CModule.rjj(qtyStr, qtyWidth) + " " + (showGross ? CModule.rjj(gross, totalWidth) : "") + (showDisc ? CModule.rjj(discRs, totalWidth - 2) : "")
										+ (showNetValue ? CModule.rjj(netValue, totalWidth) : "") + (sepC ? CModule.rjj(taxRs, totalWidth - 2) : "") + (cessC ? CModule.rjj(cessRs, totalWidth - 2) : "")
										+ (medBatch ? " " : "") + (medBatch ? CModule.Ljj(batch, batchWidth) : "") + (medBatch ? CModule.acc(expiry, 7) : "")
										+ CModule.rjj(amount, totalWidth);
								}else if(mrpB4Rate.Equals("1") && !batchAfterParticulars && !vertLines){
									// Unruled 7Inch with MRP after the tax rate. Medical stores
									// with showMfg also get the mfg column ahead of the batch and
									// expiry.
									line = slNo + " " + (showCodeCol ? CModule.Ljj(itemCode, codeWidth) : "") + CModule.Ljj(particulars, itemWidth)
										+ (showTaxRate ? CModule.rjj(taxRate, taxWidth) : "") + (showMrp ? CModule.rjj(mrp, rateWidth) + " " : "") + CModule.rjj(rate, rateWidth) + " "
										+ CModule.rjj(qtyStr, qtyWidth) + " " + (showGross ? CModule.rjj(gross, totalWidth) : "") + (showDisc ? CModule.rjj(discRs, totalWidth - 2) : "")
										+ (showNetValue ? CModule.rjj(netValue, totalWidth) : "") + (sepC ? CModule.rjj(taxRs, totalWidth - 2) : "") + (cessC ? CModule.rjj(cessRs, totalWidth - 2) : "")
										+ (medBatch ? " " : "") + (medicalStore && showMfg ? CModule.Ljj(mfg, mfgWidth) : "") + (medBatch ? CModule.Ljj(batch, batchWidth) : "")
										+ (medBatch ? CModule.acc(expiry, 7) : "") + CModule.rjj(amount, totalWidth);
								}else if(mrpB4Rate.Equals("1") && batchAfterParticulars && !vertLines){
									// Unruled 7Inch with the mfg, batch and expiry columns placed
									// straight after the particulars.
									line = slNo + " " + (showCodeCol ? CModule.Ljj(itemCode, codeWidth) : "") + CModule.Ljj(particulars, itemWidth)
										+ (medBatch ? " " : "") + (medicalStore && showMfg ? CModule.Ljj(mfg, mfgWidth) : "") + (medBatch ? CModule.Ljj(batch, batchWidth) : "")
										+ (medBatch ? CModule.acc(expiry, 7) : "") + (showTaxRate ? CModule.rjj(taxRate, taxWidth) : "") + (showMrp ? CModule.rjj(mrp, rateWidth) + " " : "")
										+ CModule.rjj(rate, rateWidth) + " " + CModule.rjj(qtyStr, qtyWidth) + " " + (showGross ? CModule.rjj(gross, totalWidth) : "")
										+ (showDisc ? CModule.rjj(discRs, totalWidth - 2) : "") + (showNetValue ? CModule.rjj(netValue, totalWidth) : "")
										+ (sepC ? CModule.rjj(taxRs, totalWidth - 2) : "") + (cessC ? CModule.rjj(cessRs, totalWidth - 2) : "") + CModule.rjj(amount, totalWidth);
								}else if(mrpB4Rate.Equals("1")){
									// The ruled 7Inch layout. Quantity follows the particulars,
									// each field is preceded by "|", and expiry is 5 wide here
									// instead of 7.
									if(batchAfterParticulars || vertLines){
										if(vertLines){
											line = "| " + slNo + sp + (showCodeCol ? "|" + CModule.Ljj(itemCode, codeWidth) + sp : "") + "|" + CModule.Ljj(particulars, itemWidth) + sp
												+ "|" + CModule.rjj(qtyStr, qtyWidth) + sp + (medicalStore && showMfg ? "|" + CModule.Ljj(mfg, mfgWidth) + sp : "")
												+ (medBatch ? "|" + CModule.Ljj(batch, batchWidth) + sp : "") + (medBatch ? "|" + CModule.Ljj(expiry, 5) + sp : "")
												+ (showTaxRate ? "|" + CModule.rjj(taxRate, taxWidth) + sp : "") + (showMrp ? "|" + CModule.rjj(mrp, rateWidth) + sp : "")
												+ "|" + CModule.rjj(rate, rateWidth) + sp + (showGross ? "|" + CModule.rjj(gross, totalWidth) + sp : "")
												+ (showDisc ? "|" + CModule.rjj(discRs, totalWidth - 2) + sp : "") + (showNetValue ? "|" + CModule.rjj(netValue, totalWidth) + sp : "")
												+ (gstInColumn ? "|" + CModule.rjj(cgstRs, totalWidth - 2) + sp : "") + (sepC ? "|" + CModule.rjj(taxRs, totalWidth - 2) + sp : "")
												+ (cessC ? "|" + CModule.rjj(cessRs, totalWidth - 2) + sp : "") + "|" + CModule.rjj(amount, totalWidth) + sp + "|";
										}
									}
								}
							}else if(paperSize.Equals("Others")){
								// Others without rules. The free column goes after the amount when
								// showFree is set, with two trailing spaces inside its width.
								if(!vertLines){
									line = slNo + " " + (showCodeCol ? CModule.Ljj(itemCode, codeWidth) : "") + (showMrp ? CModule.rjj(mrp, rateWidth) + " " : "")
										+ CModule.Ljj(particulars, itemWidth) + (showTaxRate ? CModule.rjj(taxRate, taxWidth) : "") + CModule.rjj(rate, rateWidth) + " "
										+ CModule.rjj(qtyStr, qtyWidth) + " " + (showGross ? CModule.rjj(gross, totalWidth) : "") + (showDisc ? CModule.rjj(discRs, totalWidth - 2) : "")
										+ (showNetValue ? CModule.rjj(netValue, totalWidth) : "") + (gstInColumn ? CModule.rjj(cgstRs, totalWidth - 2) : "")
										+ (sepC ? CModule.rjj(taxRs, totalWidth - 2) : "") + (cessC ? CModule.rjj(cessRs, totalWidth - 2) : "")
										+ (medBatch ? " " : "") + (medBatch ? CModule.Ljj(batch, batchWidth) : "") + (medBatch ? CModule.acc(expiry, 7) : "")
										+ CModule.rjj(amount, totalWidth) + (showFree ? CModule.rjj(freeStr + "  ", freeWidth) : "");
								}else if(mrpB4Rate.Equals("0")){
									// Others ruled with mrpB4Rate "0". Mfg has a fixed width of 3,
									// and the free column follows the closing bar.
									line = "| " + slNo + sp + (showCodeCol ? "|" + CModule.Ljj(itemCode, codeWidth) + sp : "") + (showMrp ? "|" + CModule.rjj(mrp, rateWidth) + sp : "")
										+ "|" + CModule.Ljj(particulars, itemWidth) + sp + (showMfg ? "|" + CModule.Ljj(mfg, 3) + sp : "")
										+ (medBatch ? "|" + CModule.Ljj(batch, batchWidth) + sp : "") + (medBatch ? "|" + CModule.Ljj(expiry, 5) + sp : "")
										+ (showTaxRate ? "|" + CModule.rjj(taxRate, taxWidth) + sp : "") + "|" + CModule.rjj(rate, rateWidth) + sp
										+ "|" + CModule.rjj(qtyStr, qtyWidth) + sp + (showGross ? "|" + CModule.rjj(gross, totalWidth) + sp : "")
										+ (showDisc ? "|" + CModule.rjj(discRs, totalWidth - 2) + sp : "") + (showNetValue ? "|" + CModule.rjj(netValue, totalWidth) + sp : "")
										+ (gstInColumn ? "|" + CModule.rjj(cgstRs, totalWidth - 2) + sp : "") + (sepC ? "|" + CModule.rjj(taxRs, totalWidth - 2) + sp : "")
										+ (cessC ? "|" + CModule.rjj(cessRs, totalWidth - 2) + sp : "") + "|" + CModule.rjj(amount, totalWidth) + sp + "|"
										+ (showFree ? CModule.rjj(freeStr, freeWidth) + "|" : "");
								}else{
									// Others ruled with other mrpB4Rate values. Pack, quantity and
									// free follow the particulars. The dr cell prints as a 5-wide
									// discount-rate column when printDiscRate is set.
									line = "| " + slNo + sp + (showCodeCol ? "|" + CModule.Ljj(itemCode, codeWidth) + sp : "") + "|" + CModule.Ljj(particulars, itemWidth) + sp
										+ (printPack ? "|" + CModule.Ljj(pack, 5) + sp : "") + "|" + CModule.rjj(qtyStr, qtyWidth) + sp
										+ (showFree ? "|" + CModule.rjj(freeStr, freeWidth) : "") + (showMfg ? "|" + CModule.Ljj(mfg, 3) + sp : "")
										+ (medBatch ? "|" + CModule.Ljj(batch, batchWidth) + sp : "") + (medBatch ? "|" + CModule.Ljj(expiry, 5) + sp : "")
										+ (showTaxRate ? "|" + CModule.rjj(taxRate, taxWidth) + sp : "") + (showMrp ? "|" + CModule.rjj(mrp, rateWidth) + sp : "")
										+ "|" + CModule.rjj(rate, rateWidth) + sp + (showGross ? "|" + CModule.rjj(gross, totalWidth) + sp : "")
										+ (printDiscRate ? "|" + CModule.rjj(gr3.Cells[dr].Value.ToString(), 5) + sp : "")
										+ (showDisc ? "|" + CModule.rjj(discRs, totalWidth - 2) + sp : "") + (showNetValue ? "|" + CModule.rjj(netValue, totalWidth) + sp : "")
										+ (gstInColumn ? "|" + CModule.rjj(cgstRs, totalWidth - 2) + sp : "") + (sepC ? "|" + CModule.rjj(taxRs, totalWidth - 2) + sp : "")
										+ (cessC ? "|" + CModule.rjj(cessRs, totalWidth - 2) + sp : "") + "|" + CModule.rjj(amount, totalWidth) + sp + "|";
								}
							}
							// Every row goes out with the condensed prefix and printLeft spaces of
							// margin.
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							// Closes a full page with a rule, a "Sub Total.." line of the running
							// totals and another rule. "Page n of pageCount" is then printed
							// right-aligned across paperWidth, and the same test as the page count
							// is used so the numbers agree.
							if((ctr + 1) % pageSize == 0 && ctr > 1){
								line = new string('-', paperWidth);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
								line = printDosColTail(paperSize, paperWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCap, vatRateCap, showMrp, showCode, codeWidth, showDisc, showGross, showNetValue, showTaxSep, medicalStore, showBatchExpiry, hsnCap, mrpB4Rate, batchWidth, vatColCap, vertLines, gstInColumn, showMfg, spaceB4Line, freeCap, printDiscRate, printPack, freeWidth, itemWidth, "Sub Total..", showQtyTotal, totAmount, qtyTotStr, totGross, totNetValue, freeTotStr, totTax, totCgst, totDisc, totCess, batchAfterParticulars, mfgWidth);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
								line = new string('-', paperWidth);
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
								pageNo++;
								line = "Page " + pageNo + " of " + pageCount;
								srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.rjj(line, paperWidth));
							}
						}
						// Writes filler lines until fixedLines is reached; 9 rows and a value of
						// 15 give 6 fillers. With at least as many rows as that value, none are
						// written.
						for(ctr = dosRowCount; ctr < int.Parse(fixedLines); ctr++){
							// For 4Inch or unruled layouts a filler is a bare empty line, with no
							// condensed prefix or margin.
							if(paperSize.Equals("4Inch") || !vertLines){
								srdos.WriteLine("");
							}else if(paperSize.Equals("7Inch") && vertLines){
								// 7Inch ruled filler. Its bars follow the row built for the ruled
								// 7Inch layout: "|" plus 3 or 4 spaces matches "| ", the 2-wide
								// serial and sp.
								line = "|" + new string(' ', spaceB4Line ? 4 : 3) + (showCodeCol ? "|" + new string(' ', codeWidth + sp1) : "") + "|" + new string(' ', itemWidth) + sp
									+ "|" + new string(' ', qtyWidth) + sp + (medicalStore && showMfg ? "|" + new string(' ', mfgWidth + sp1) : "")
									+ (medBatch ? "|" + new string(' ', batchWidth) + sp : "") + (medBatch ? "|" + new string(' ', 5) + sp : "")
									+ (showTaxRate ? new string(' ', 1 + taxWidth + sp1) : "") + (showMrp ? "|" + new string(' ', rateWidth + sp1) : "")
									+ "|" + new string(' ', rateWidth + sp1) + (showGross ? "|" + new string(' ', totalWidth) + sp : "")
									+ (showDisc ? "|" + new string(' ', totalWidth - 2) + sp : "") + (showNetValue ? "|" + new string(' ', totalWidth) + sp : "")
									+ (gstInColumn ? "|" + new string(' ', totalWidth - 2) + sp : "") + (sepC ? "|" + new string(' ', totalWidth - 2) + sp : "")
									+ (cessC ? "|" + new string(' ', totalWidth - 2) + sp : "") + "|" + new string(' ', totalWidth) + sp + "|";
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							}else{
								// Ruled filler for Others. The two branches follow the column
								// order of the two ruled Others row layouts, chosen by the same
								// mrpB4Rate test.
								if(mrpB4Rate.Equals("0")){
									line = "|" + new string(' ', spaceB4Line ? 4 : 3) + (showCodeCol ? "|" + new string(' ', codeWidth + sp1) : "") + (showMrp ? "|" + new string(' ', rateWidth + sp1) : "")
										+ "|" + new string(' ', itemWidth + sp1) + (showMfg ? "|" + new string(' ', 3 + sp1) : "")
										+ (medBatch ? "|" + new string(' ', batchWidth + sp1) : "") + (medBatch ? "|" + new string(' ', 5 + sp1) : "")
										+ (showTaxRate ? "|" + new string(' ', taxWidth + sp1) : "") + "|" + new string(' ', rateWidth + sp1) + "|" + new string(' ', qtyWidth + sp1)
										+ (showGross ? "|" + new string(' ', totalWidth + sp1) : "") + (showDisc ? "|" + new string(' ', totalWidth - 2 + sp1) : "")
										+ (showNetValue ? "|" + new string(' ', totalWidth + sp1) : "") + (sepC ? "|" + new string(' ', totalWidth - 2 + sp1) : "")
										+ (cessC ? "|" + new string(' ', totalWidth - 2 + sp1) : "") + (gstInColumn ? "|" + new string(' ', totalWidth - 2 + sp1) : "")
										+ "|" + new string(' ', totalWidth + sp1) + "|" + (showFree ? new string(' ', freeWidth) + "|" : "");
								}else{
									line = "|" + new string(' ', spaceB4Line ? 4 : 3) + (showCodeCol ? "|" + new string(' ', codeWidth + sp1) : "") + "|" + new string(' ', itemWidth + sp1)
										+ (printPack ? "|" + new string(' ', 5 + sp1) : "") + "|" + new string(' ', qtyWidth + sp1) + (showFree ? "|" + new string(' ', freeWidth) : "")
										+ (showMfg ? "|" + new string(' ', 3 + sp1) : "") + (medBatch ? "|" + new string(' ', batchWidth + sp1) : "") + (medBatch ? "|" + new string(' ', 5 + sp1) : "")
										+ (showTaxRate ? "|" + new string(' ', taxWidth + sp1) : "") + (showMrp ? "|" + new string(' ', rateWidth + sp1) : "")
										+ "|" + new string(' ', rateWidth + sp1) + (showGross ? "|" + new string(' ', totalWidth + sp1) : "") + (printDiscRate ? "|" + new string(' ', 5 + sp1) : "")
										+ (showDisc ? "|" + new string(' ', totalWidth - 2 + sp1) : "") + (showNetValue ? "|" + new string(' ', totalWidth + sp1) : "")
										+ (sepC ? "|" + new string(' ', totalWidth - 2 + sp1) : "") + (cessC ? "|" + new string(' ', totalWidth - 2 + sp1) : "")
										+ (gstInColumn ? "|" + new string(' ', totalWidth - 2 + sp1) : "") + "|" + new string(' ', totalWidth + sp1) + "|";
								}
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							}
						}
						// The grand-total row is the same tail line as the sub totals, using
						// gtRowCaption and the final totals, framed by rules.
						line = new string('-', paperWidth);
						srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						line = printDosColTail(paperSize, paperWidth, showTaxRate, taxWidth, rateWidth, qtyWidth, totalWidth, particularsCap, vatRateCap, showMrp, showCode, codeWidth, showDisc, showGross, showNetValue, showTaxSep, medicalStore, showBatchExpiry, hsnCap, mrpB4Rate, batchWidth, vatColCap, vertLines, gstInColumn, showMfg, spaceB4Line, freeCap, printDiscRate, printPack, freeWidth, itemWidth, gtRowCaption, showQtyTotal, totAmount, qtyTotStr, totGross, totNetValue, freeTotStr, totTax, totCgst, totDisc, totCess, batchAfterParticulars, mfgWidth);
						srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						line = new string('-', paperWidth);
						srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						// Widens the label area of the lines below to cover the code column, the
						// MRP column plus its space and, except on 7Inch, the tax-rate column.
						// With itemWidth 30, taxWidth 5, codeWidth 6 and rateWidth 8 on Others, it
						// becomes 50.
						if(!paperSize.Equals("7Inch")){itemWidth += showTaxRate ? taxWidth : 0;}
						itemWidth = itemWidth + (showCodeCol ? codeWidth : 0) + (showMrp ? rateWidth + 1 : 0);
						int slot = 0;float swap = 0f;
						// Groups taxable value (rate × qty − discount) by tax rate into at most 10
						// slabs, with -1 marking an empty slot. The gm cell must hold a number here;
						// as in the row loop, an empty tax rate or discount counts as 0. An 11th
						// distinct rate leaves slot at 999, and the array access throws into the
						// catch below.
						if(taxRatewise.Equals("1")){
							// Every slot starts with rate −1 and value 0, so a 0% rate can still
							// be stored as a real slab.
							for(ctr = 0; ctr < 10; ctr++){taxSlabs[ctr, 0] = -1f;taxSlabs[ctr, 1] = 0f;}
							for(int row = 0; row < dosRowCount; row++){
								gr3 = g1.Rows[row];
								slot = 999;
								for(ctr = 0; ctr < 10; ctr++){
									// The parsed rate is compared exactly with each stored rate.
									// Parsing the same text always yields the same float, so equal
									// rates land in one slot.
									if(float.Parse(gr3.Cells[txh].Value.ToString().Equals("") ? "0" : gr3.Cells[txh].Value.ToString()) == taxSlabs[ctr, 0]){slot = ctr;break;}
								}
								// A rate not yet stored takes the first slot still marked −1.
								if(slot == 999){
									for(ctr = 0; ctr < 10; ctr++){
										if(taxSlabs[ctr, 0] == -1f){slot = ctr;break;}
									}
								}
								taxSlabs[slot, 0] = float.Parse(gr3.Cells[txh].Value.ToString().Equals("") ? "0" : gr3.Cells[txh].Value.ToString());
								// A row with gm 50, qty 4 and discount 10 adds 190 to its slab.
								taxSlabs[slot, 1] = taxSlabs[slot, 1] + float.Parse(gr3.Cells[gm].Value.ToString()) * float.Parse(gr3.Cells[qy].Value.ToString()) - float.Parse(gr3.Cells[dc].Value.ToString().Equals("") ? "0" : gr3.Cells[dc].Value.ToString());
							}
							// Ten passes of adjacent swaps sort the slabs by ascending rate,
							// moving each value with its rate. Empty −1 slots collect at the front
							// and are skipped when printing.
							for(ctr = 0; ctr < 10; ctr++){
								for(int pos = 0; pos < 9; pos++){
									if(taxSlabs[pos, 0] > taxSlabs[pos + 1, 0]){
										swap = taxSlabs[pos + 1, 0];taxSlabs[pos + 1, 0] = taxSlabs[pos, 0];taxSlabs[pos, 0] = swap;
										swap = taxSlabs[pos + 1, 1];taxSlabs[pos + 1, 1] = taxSlabs[pos, 1];taxSlabs[pos, 1] = swap;
									}
								}
							}
						}
						// In "S" mode each used slab prints its taxable value, half the rate as
						// CGST and as SGST, and the full rate as IGST. 1000 at 12% gives 6.00% 60,
						// 6.00% 60 and 12.00% 120. The lines are indented three columns past
						// printLeft.
						if(showTaxSep.Equals("S") && taxRatewise.Equals("1")){
							for(ctr = 0; ctr < 10; ctr++){
								if(taxSlabs[ctr, 0] > -1f){
									line = CModule.rjj(string.Format("{0:0.00}", taxSlabs[ctr, 0]) + "% Sale:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1]), 20)
										+ CModule.rjj("CGST " + string.Format("{0:0.00}", taxSlabs[ctr, 0] / 2f) + "%:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1] * taxSlabs[ctr, 0] / 2f / 100f), 20)
										+ CModule.rjj("SGST " + string.Format("{0:0.00}", taxSlabs[ctr, 0] / 2f) + "%:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1] * taxSlabs[ctr, 0] / 2f / 100f), 20)
										+ CModule.rjj("IGST " + string.Format("{0:0.00}", taxSlabs[ctr, 0]) + "%:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1] * taxSlabs[ctr, 0] / 100f), 20);
									srdos.WriteLine(condensed + new string(' ', printLeft + 3) + line);
								}
							}
							// A spacer line of paperWidth spaces after the slab list, written
							// without the printLeft margin.
							srdos.WriteLine(condensed + new string(' ', paperWidth));
						}
						// netTotal starts from the summed row amounts and takes in the charges
						// below. It is used only for rounding; the printed grand total comes from
						// lblGrandTotal.
						netTotal = totAmount;
						// The tax total is read from the g2 tx column header, which must parse as
						// a number. rightAlignNet sets the label flush against the amount column;
						// otherwise the label has a 3-space indent and itemWidth columns.
						if(showTaxSep.Equals("S")){
							expense = "Total " + vatColCap + " Amount";
							if(rightAlignNet){
								line = CModule.rjj(expense, paperWidth - totalWidth) + CModule.rjj(g2.Columns[tx].HeaderText, totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj(expense, itemWidth) + CModule.rjj(g2.Columns[tx].HeaderText, totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							netTotal += float.Parse(g2.Columns[tx].HeaderText);
						}
						// The cess line appears only in "S" mode with chkCess checked, and its
						// value comes from the g2 cs header.
						if(showTaxSep.Equals("S") && chkCess.Checked){
							if(rightAlignNet){
								line = CModule.rjj("Total Cess Amount", paperWidth - totalWidth) + CModule.rjj(g2.Columns[cs].HeaderText, totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj("Total Cess Amount", itemWidth) + CModule.rjj(g2.Columns[cs].HeaderText, totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							netTotal += float.Parse(g2.Columns[cs].HeaderText);
						}
						// Its caption comes from txtAst.Tag, and a positive amount is added to
						// netTotal.
						if(float.Parse(txtAst.Text) > 0f){
							if(rightAlignNet){
								line = CModule.rjj(txtAst.Tag.ToString(), paperWidth - totalWidth) + CModule.rjj(txtAst.Text, totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj(txtAst.Tag.ToString(), itemWidth) + CModule.rjj(txtAst.Text, totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							netTotal += float.Parse(txtAst.Text);
						}
						// The " [F7]" key hint is stripped from the expense label before printing.
						if(float.Parse(txtExpense.Text) > 0f){
							if(rightAlignNet){
								line = CModule.rjj(lblExpense.Text.Replace(" [F7]", ""), paperWidth - totalWidth) + CModule.rjj(txtExpense.Text, totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj(lblExpense.Text.Replace(" [F7]", ""), itemWidth) + CModule.rjj(txtExpense.Text, totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							netTotal += float.Parse(txtExpense.Text);
						}
						// Same as the first expense, with the " [F8]" hint stripped.
						if(float.Parse(txtExpense2.Text) > 0f){
							if(rightAlignNet){
								line = CModule.rjj(lblExpense2.Text.Replace(" [F8]", ""), paperWidth - totalWidth) + CModule.rjj(txtExpense2.Text, totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj(lblExpense2.Text.Replace(" [F8]", ""), itemWidth) + CModule.rjj(txtExpense2.Text, totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							netTotal += float.Parse(txtExpense2.Text);
						}
						// The cash discount is subtracted. Amounts of 1000, tax 50, expense 20 and
						// less 10 give 1060.
						if(float.Parse(txtLessRs.Text) > 0f){
							if(rightAlignNet){
								line = CModule.rjj("Less Cash Discount", paperWidth - totalWidth) + CModule.rjj(txtLessRs.Text, totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj("Less Cash Discount", itemWidth) + CModule.rjj(txtLessRs.Text, totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							netTotal -= float.Parse(txtLessRs.Text);
						}
						// findRounded is applied only when salesRounded is set. A negative result
						// prints "Rounded Off", a positive one "Rounded", and zero prints no line.
						rounded = salesRounded ? findRounded(netTotal) : 0f;
						if(rounded != 0f){
							expense = rounded < 0f ? "Rounded Off" : "Rounded";
							if(rightAlignNet){
								line = CModule.rjj(expense, paperWidth - totalWidth) + CModule.rjj(string.Format(fmtStr, rounded), totalWidth);
							}else{
								line = new string(' ', 3) + CModule.Ljj(expense, itemWidth) + CModule.rjj(string.Format(fmtStr, rounded), totalWidth);
							}
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						}
						// Others paper gets a blank line before the grand total.
						if(paperSize.Equals("Others")){srdos.WriteLine("");}
						// 3Inch and 4Inch use "caption: total", so "Total" and 1060.00 give
						// "Total: 1060.00". Other sizes add gCurrency and "/-".
						if(paperSize.Equals("3Inch") || paperSize.Equals("4Inch")){
							expense = gtCaption + ": " + lblGrandTotal.Text;
						}else{
							expense = gtCaption + ":" + DbModule.gCurrency + " " + lblGrandTotal.Text + "/-";
						}
						// The double-width text is laid out in half the paper width, either
						// right-aligned or passed through CModule.acc.
						line = rightAlignNet ? CModule.rjj(expense, paperWidth / 2) : CModule.acc(expense, paperWidth / 2);
						srdos.WriteLine(doubleWidth + new string(' ', printLeft / 2) + line);
						expense = "";
						// Amount in words. lblGrandTotal is split at '.', so it needs a decimal
						// part, or parts[1] throws. The whole part gets currency2 before its
						// words. For a fractional part, " and " is removed from those words and a
						// single " and" joins the fraction words followed by currency3. A zero
						// whole part omits that first phrase.
						if(grandWords.Substring(0, 1).Equals("1")){
							parts = lblGrandTotal.Text.Split('.');
							if(int.Parse(parts[0]) > 0){expense = currency2 + " " + CModule.inWords(int.Parse(parts[0]));}
							if(int.Parse(parts[1]) > 0){
								expense = expense.Replace(" and ", " ");
								expense += int.Parse(parts[0]) > 0 ? " and" : "";
								expense = expense + " " + CModule.inWords(int.Parse(parts[1])).Replace("and ", "") + " " + currency3;
							}
							// The words are bracketed and end with " Only", right-aligned across
							// paperWidth when rightAlignNet is set.
							line = rightAlignNet ? CModule.rjj("[" + expense.Trim() + " Only]", paperWidth) : "[" + expense.Trim() + " Only]";
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						}
						// A balance of zero or less is labelled "Balance Paid", and the minus sign
						// is stripped, so -40.00 prints as "Balance Paid:40.00".
						if(showPaidBalance.Equals("1")){
							if(paperSize.Equals("Others")){srdos.WriteLine("");}
							expense = float.Parse(txtBalance.Text) <= 0f ? "Balance Paid" : "Balance";
							line = "Cash Received:" + txtCurrency.Text + "    " + expense + ":" + txtBalance.Text.Replace("-", "");
							srdos.WriteLine(condensed + new string(' ', printLeft) + (rightAlignNet ? CModule.rjj(line, paperWidth) : CModule.acc(line, paperWidth)));
						}
						// With savedAfterPaid "1", the saved amount prints here in double width.
						// With "0" it prints after the closing rule. It is shown only when
						// findSavedAmount returns a positive figure.
						if(savedAfterPaid.Equals("1") && showSavedRsInBill.Equals("1")){
							line = findSavedAmount(false);
							if(float.Parse(line) > 0f){
								if(paperSize.Equals("Others")){srdos.WriteLine("");}
								expense = savedRsCaption + " " + DbModule.gCurrency + " " + line;
								line = rightAlignNet ? CModule.rjj(expense, paperWidth / 2) : CModule.acc(expense, paperWidth / 2);
								srdos.WriteLine(doubleWidth + new string(' ', printLeft / 2) + line);
							}
						}
						srdos.WriteLine("");
						// For spgType 1 with the taxable/non-taxable setting, 4Inch gets two lines
						// and wider paper gets one combined line.
						if(spgType == 1 && taxNonTaxSum.Equals("1")){
							if(paperSize.Equals("4Inch")){
								expense = string.Format(fmtStr, findTaxableNonTaxable(true));
								srdos.WriteLine(condensed + new string(' ', printLeft) + "Taxable Amount:" + expense);
								expense = string.Format(fmtStr, findTaxableNonTaxable(false));
								srdos.WriteLine(condensed + new string(' ', printLeft) + "Non Taxable Amount:" + expense);
							}else{
								expense = "Taxable Amount:" + string.Format(fmtStr, findTaxableNonTaxable(true)) + "     Non Taxable Amount:" + string.Format(fmtStr, findTaxableNonTaxable(false));
								srdos.WriteLine(condensed + new string(' ', printLeft) + expense);
							}
						}
						// For spgType 1 the rate-wise slab list is printed here as well, in the
						// same format as the "S" block above.
						if(spgType == 1 && taxRatewise.Equals("1")){
							for(ctr = 0; ctr < 10; ctr++){
								if(taxSlabs[ctr, 0] > -1f){
									line = CModule.rjj(string.Format("{0:0.00}", taxSlabs[ctr, 0]) + "% Sale:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1]), 20)
										+ CModule.rjj("CGST " + string.Format("{0:0.00}", taxSlabs[ctr, 0] / 2f) + "%:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1] * taxSlabs[ctr, 0] / 2f / 100f), 20)
										+ CModule.rjj("SGST " + string.Format("{0:0.00}", taxSlabs[ctr, 0] / 2f) + "%:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1] * taxSlabs[ctr, 0] / 2f / 100f), 20)
										+ CModule.rjj("IGST " + string.Format("{0:0.00}", taxSlabs[ctr, 0]) + "%:", 12) + CModule.Ljj(string.Format(fmtStr, taxSlabs[ctr, 1] * taxSlabs[ctr, 0] / 100f), 20);
									srdos.WriteLine(condensed + new string(' ', printLeft + 3) + line);
								}
							}
							srdos.WriteLine(condensed + new string(' ', paperWidth));
						}
						// A simple or rate-wise tax setting prints the totals from the g2 headers.
						// Otherwise, for spgType 1 with gstAsSum "1", central and state GST are
						// printed separately.
						if(taxAsSimpleSum.Equals("1") || taxRatewise.Equals("1")){
							line = "Total " + vatColCap + " Amount:" + g2.Columns[tx].HeaderText;
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							if(chkCess.Checked){
								line = "Cess Amount:" + g2.Columns[cs].HeaderText;
								srdos.WriteLine(condensed + new string(' ', printLeft) + line);
							}
						}else if(spgType == 1 && gstAsSum.Equals("1")){
							if(paperSize.Equals("4Inch")){
								// A positive totCgst means the rows were already split, so the row
								// totals are used: totCgst as central and totTax as state.
								// Otherwise findSGSTandCGST supplies each part.
								expense = string.Format(fmtStr, totCgst > 0f ? totCgst : findSGSTandCGST(false));
								srdos.WriteLine(condensed + new string(' ', printLeft) + "Central GST " + DbModule.gCurrency + ":" + expense);
								expense = string.Format(fmtStr, totCgst > 0f ? totTax : findSGSTandCGST(true));
								srdos.WriteLine(condensed + new string(' ', printLeft) + "State GST " + DbModule.gCurrency + ":" + expense);
								if(chkCess.Checked){
									srdos.WriteLine(condensed + new string(' ', printLeft) + "Cess Amount " + DbModule.gCurrency + ":" + g2.Columns[cs].HeaderText);
								}
							}else{
								expense = "Central GST " + DbModule.gCurrency + ":" + string.Format(fmtStr, totCgst > 0f ? totCgst : findSGSTandCGST(false))
									+ "     State GST " + DbModule.gCurrency + ":" + string.Format(fmtStr, totCgst > 0f ? totTax : findSGSTandCGST(true))
									+ "     " + (chkCess.Checked ? "Cess Amount " + DbModule.gCurrency + ":" + g2.Columns[cs].HeaderText : "");
								srdos.WriteLine(condensed + new string(' ', printLeft) + expense);
							}
						}
						// The authorised caption prints only when longer than 5 characters. It is
						// right-aligned to 2 columns short of paperWidth on 3Inch/4Inch and 6
						// short elsewhere.
						if(authorisedCap.Length > 5){
							line = CModule.rjj(authorisedCap, paperWidth - (paperSize.Equals("3Inch") || paperSize.Equals("4Inch") ? 2 : 6));
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						}
						line = new string('-', paperWidth);
						srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						// The to-be-prepared and declaration lines appear only with the GST
						// declaration off, on 7Inch or Others paper and for spgType other than 0.
						// A closing rule follows only if at least one of them was printed.
						if(!showDeclG){
							if(paperSize.Equals("7Inch") || paperSize.Equals("Others")){
								if(spgType != 0){
									if(toBePrepared){
										srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.billLine7);
										srdos.WriteLine("");
									}
									if(showDecl){
										srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.acc(CModule.billLine12, paperWidth));
										srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.spc(0, 7) + declLine1);
										srdos.WriteLine(condensed + new string(' ', printLeft) + declLine2);
									}
									if(toBePrepared || showDecl){
										line = new string('-', paperWidth);
										srdos.WriteLine(condensed + new string(' ', printLeft) + line);
									}
								}
							}
						}
						// A printedByCap of "NA", in any case, drops the user name. showPrintTime
						// adds the date and time, and softwareBy appends a fixed credit.
						line = printedByCap.ToUpper().Equals("NA") ? "" : printedByCap + ":" + currUser;
						expense = line + (showPrintTime ? " " + CModule.systemDate.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() : "");
						line = expense + (softwareBy ? " [S/w by www.billingsoft.example]" : "");
						// The GST declaration needs showDeclG, a spgType other than 0 and a Tag
						// without "Estimate". Non-medical stores on Others put the declaration in
						// the left half and the printed-by text in the right half. On 4Inch and
						// 7Inch these go on separate lines. Medical stores print the M lines
						// instead, skipping the second when it is "NA".
						if(showDeclG && spgType != 0 && !this.Tag.ToString().Contains("Estimate")){
							if(!medicalStore){
								if(paperSize.Equals("Others")){
									srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.Ljj(gstDecl, paperWidth / 2) + CModule.rjj(line, paperWidth / 2));
								}else if(paperSize.Equals("4Inch") || paperSize.Equals("7Inch")){
									srdos.WriteLine(condensed + new string(' ', printLeft) + gstDecl);
									if(!line.Equals("")){srdos.WriteLine(condensed + new string(' ', printLeft) + line.Trim());}
								}
							}else{
								srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.acc(declLine1M, paperWidth));
								if(!declLine2M.Equals("NA")){srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.acc(declLine2M, paperWidth));}
								if(!line.Equals("")){srdos.WriteLine(condensed + new string(' ', printLeft) + line.Trim());}
							}
						}else if(!line.Equals("")){
							srdos.WriteLine(condensed + new string(' ', printLeft) + line.Trim());
						}
						line = new string('-', paperWidth);
						// On a multi-page bill, the final rule's right half carries the last page
						// number, such as "Page 3 of 3".
						if(pageCount > 1){
							expense = "Page " + pageCount + " of " + pageCount;
							srdos.WriteLine(condensed + new string(' ', printLeft) + CModule.Ljj(line, paperWidth / 2) + CModule.rjj(expense, paperWidth / 2));
						}else{
							srdos.WriteLine(condensed + new string(' ', printLeft) + line);
						}
						// With savedAfterPaid "0", the positive saved amount prints here in double
						// width, below the closing rule.
						if(savedAfterPaid.Equals("0") && showSavedRsInBill.Equals("1")){
							expense = findSavedAmount(false);
							if(float.Parse(expense) > 0f){
								line = savedRsCaption + " " + DbModule.gCurrency + " " + expense;
								srdos.WriteLine(doubleWidth + new string(' ', printLeft / 2) + CModule.acc(line, paperWidth / 2));
							}
						}
						// The default "NA" is too short to print; only greetings longer than 5
						// characters appear.
						if(greetings.Length > 5){
							srdos.WriteLine("");
							srdos.WriteLine(doubleWidth + new string(' ', printLeft / 2) + CModule.acc(greetings, paperWidth / 2));
						}
						// The new balance is the old balance plus the bill amount minus the
						// payment; 500 + 1060 − 1000 gives 560.
						if(showCustBalance.Equals("1") && partyBalance != 0f){
							expense = "O/s Balance:" + DbModule.gCurrency + " " + string.Format(fmtStr, partyBalance) + "/-  Bill Amount:" + lblGrandTotal.Text
								+ "/-  Payment:" + txtCurrency.Text + "/-  Balance:" + DbModule.gCurrency + " "
								+ string.Format(fmtStr, partyBalance + float.Parse(lblGrandTotal.Text) - float.Parse(txtCurrency.Text)) + "/-";
							srdos.WriteLine(condensed + new string(' ', printLeft) + expense);
						}
						// pushPaperUp blank lines end the file.
						for(int blank = 0; blank < pushPaperUp; blank++){srdos.WriteLine("");}
						// The writer is closed, which flushes the file, before pbat.bat is
						// started, so the file is complete when it runs.
						srdos.Close();
						System.Diagnostics.Process.Start("pbat.bat");
						mainPgbar.Value = 199;
					}catch(Exception errDos){
						// Any error whose text contains "zero", such as a DivideByZeroException
						// from a pageSize of 0, gets the column-width message.
						if(errDos.ToString().Contains("zero")){
							expense = "Particulars Column Width is Zero.. [Check Printer Settings->Sales #1, Ensure correct Paper/Column Widths..]";
							MessageBox.Show(expense, "Incorrect Paper/Column Widths!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}else{
							// getLineNoFromErrMsg returns "NA" when it finds no line number;
							// otherwise that number is added to the message.
							expense = CModule.getLineNoFromErrMsg(errDos.ToString());
							if(!expense.Equals("NA")){
								MessageBox.Show(errDos.Message + " at Line#:" + expense, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}else{
								MessageBox.Show(errDos.Message, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
				}finally{
					// The writer and the file stream are closed on every path after the file was
					// opened, including when writing threw.
					srdos.Close();
					prnfile.Close();
				}
				// The progress bar is hidden once writing has finished or failed.
				mainPgbar.Visible = false;
			}
		}
	}
}
