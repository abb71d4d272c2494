/*
 * Builds an A4 PDF of the sale shown on the RetailSales form with iTextSharp and opens it. The
 * click handler refuses to print when amounts or the stamp differ from their saved values. It
 * builds fonts and flags from app settings, then in one SQL batch marks the sale printed and loads
 * its layout keys. A three-column header grid and an item table, whose columns those flags select,
 * are laid out with page-total and brought-forward rows every pageSize items, filler rows and a
 * grand-total row. Footer tables from pdfCommonBottomArea and an optional QR code follow before
 * RetailBill.pdf is written and launched.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
	public partial class RetailSales : Form
	{
		/// <summary>
		/// Click handler that does all the work in one pass through four try blocks: font setup,
		/// settings flags, the database read, and document building. It returns early, before any
		/// PDF file is created, in three cases: the bill was changed after saving, the database
		/// step fails, or the PDF file cannot be opened for writing. Otherwise the finished PDF is
		/// opened through the shell.
		/// </summary>
		private void btnPrintPdfSpecial_Click(object sender, EventArgs e)
		{
			// The bar runs from 0 to 200 and is moved to 25, 75, 100, 150 and 199 as each stage
			// finishes, so a stalled value shows which stage was reached.
			this.mainPgbar.Maximum = 200;
			this.mainPgbar.Visible = true;
			this.mainPgbar.Value = 25;
			// itemCount is the number of rows of g1, apart from the last, whose ic and it cells
			// are both non-empty; it bounds the render loop, the filler rows and the footer.
			int itemCount = 0;
			int colIndex = 0;
			// particularsIndex remembers where the particulars column lands once optional columns
			// are placed before it, so its width can be set from the leftover space and the
			// separate tax rows can put their labels there.
			int particularsIndex = 0;
			DataGridViewRow row;
			string text = "";
			string work = "";
			string[] parts = null;
			// Set when the bill on screen no longer matches what was saved; a true value blocks
			// printing.
			bool modified = false;

			string showTaxAndNonTaxSum = "0";
			string grandTotalInWords = "";
			string companyName = "";
			string secondLine = "";
			string thirdLine = "";
			// The ";12" suffix gives the later Split a second part to read as the greeting font
			// size. A registry value is stored with ";12" appended, so "Thank you" becomes "Thank
			// you;12" and prints at size 12, while "Thanks;14" becomes "Thanks;14;12" and prints
			// at size 14 because only the first two parts are read.
			string greetings = "NA;12";
			string showTaxRatewise = "0";
			string printingMedia = "";
			string cstText = "";
			string dateCaption = "";
			string showTaxSeperately = "N";
			string sGSTcGSTAsSum = "";
			string showHSNwise = "";
			// Stored as the registry value plus ";0" and tested at character index 2 for caption
			// shading: "1;1" becomes "1;1;0" and shades, "0;1" becomes "0;1;0" and shades, while
			// "1" becomes "1;0" and does not. The key must be present, because Substring(2, 1) on
			// the empty default throws and the handler's last catch reports it.
			string printHeader = "";
			string showTaxAsSimpleSum = "0";
			string panInQRcode = "";
			string showPaidBalance = "0";
			string showCustTin = "";
			string unitCaption = "";
			string taxBillCaption1 = "";
			string taxBillCaption2 = "";
			string netAmountCaption = "Net Amt";
			string companyNameNational = "";
			string showQuantityTotal = "0";
			string printedByCaption = "";
			string showDrugLicNo = "0";
			// Minimum number of body rows; blank filler rows are added until the item table
			// reaches this count. It must parse as an integer whenever at least one item exists.
			string fixedLines = this.txtFixedLines.Text;
			string drugLicNo = "";
			string declarationLine1 = "";
			string declarationLine2 = "";
			string printBillType = "";
			string authorisedCaption2 = "";
			// Caption used instead of the bill caption when the document is not a bill; the
			// registry replaces it with estimateName only when spgType is 0, or with quotationName
			// when spgType is 2 or 4.
			string estimateName = "Sales Order";
			string reportContentBold = "";
			string cashBillCaption = "";
			string showCustomerLogo = "0";
			string currency2 = "";
			string currency3 = "";
			string showTaxBillCaption1 = "0";
			string showTaxBillCaption2 = "0";
			string billCaption = "";
			string showUnitWithQty = "0";
			string showBorderInLogo = "0";
			// Tax column caption; forced to "IGST" for an inter-state sale.
			string vatCaption = "VAT";
			string showCustomerBalance = "0";
			string companyTinCaption = "";
			string customerTinCaption = "";
			string companyCstCaption = "";
			string vatRateCaption = "Tx";
			string particularsCaption = "";
			string authorisedCaption = "";
			string gtRowParticularsCaption = "";
			string shipAddressCaption = "";
			string hsnCodeCaption = "";
			string gstDeclaration = "";
			string gtParticularsCaption = "";
			string bankDetails = "";
			string billCaptionCashCreditVary = "";
			string printSalesman = "";
			string taxSumCaption = "";
			string printNetTotalOnSameNetGt = "";
			string savedRsCaption = "";
			string showSavedRs = "";
			string receivedBy = "";
			string qrHeightWidth = "";
			string customerCaption = "";
			string slNoCaption = "";
			string qtyCaption = "";
			string rateCaption = "";

			// Per-row display strings, recomputed for each item inside the render loop; the
			// numeric ones are parsed back with float.Parse to feed the running totals.
			string itemText = "";
			string qtyText = "";
			string taxText = "";
			string cgstText = "";
			string taxRateText = "0";
			string rateText = "";
			string crateRate = "";
			string mrpText = "";
			string cessText = "0";
			string discText = "";
			string grossText = "0";
			string netText = "0";
			string lineTotalText = "0";
			// Reset to a single space for each row; they keep that value when the bh cell is
			// empty.
			string expiry = " ";
			string batch = " ";

			bool printCess = false;
			bool printCrate = false;
			bool printUnitColumn = false;
			bool showTaxRate = false;
			bool showMrp = false;
			bool saleToIsArabic = false;
			bool showTakenBy = false;
			bool showGross = false;
			bool showDiscount = false;
			bool sgstCgstInColumn = false;
			bool printDiscRate = false;
			bool showTinNo = false;
			bool showCstNo = false;
			bool showDeclaration = false;
			bool showDeclarationG = false;
			bool taxRateDelivery = false;
			bool cashBillOnSettlement = false;
			bool bagInUnitColumn = false;
			bool showTaxSeperateNbox = false;
			bool showBatchExpiry = false;
			bool horizontalLines = false;
			bool softwareBy = false;
			bool qrCodeInBox = false;
			bool showNetValue = false;
			bool printPaymentMode = false;
			bool rateAsNRateInOrder = false;
			bool netTotalAreaInBorder = false;
			bool netTotalAreaRalign = false;
			bool mrp2GrandTotal = false;
			bool netTotalRalign = false;
			bool printQrCode = false;
			bool printCompany2InQRCode = false;

			// Running totals over all rows rendered so far. They are never reset at a page break,
			// so the "Page Total.." and "B/f.." rows both carry the cumulative amounts up to that
			// page, and the final grand-total row holds the whole bill.
			float totalQty = 0f;
			float totalDisc = 0f;
			float totalTax = 0f;
			float totalCgst = 0f;
			float totalGross = 0f;
			float totalNet = 0f;
			float grandTotal = 0f;
			float totalBags = 0f;
			float totalCess = 0f;
			// Column widths read from the registry are divided by 10, so a stored "15" becomes a
			// relative width of 1.5; keys that are absent leave the width at 0.
			float rateWidth = 0f;
			float totalWidth = 0f;
			float batchWidth = 0f;
			float codeWidth = 0f;
			float qtyWidth = 0f;
			float unitWidth = 0f;
			float taxRateWidth = 0f;
			// Sum of every column width, including the particulars placeholder of 0, used to give
			// the particulars column whatever is left of 15.75.
			float widthSum = 0f;
			int codeFontSize = 0;
			// Items per printed page before a page-total break. It is parsed outside any try block
			// and must be a positive integer: zero makes the modulo test divide by zero once a
			// second item is reached.
			int pageSize = int.Parse(this.txtBillPageSize.Text);

			// Fixed en-US casing rules, so names are title-cased the same way whatever culture the
			// machine uses.
			TextInfo textInfo = new CultureInfo("en-us", false).TextInfo;
			BaseColor foreColor = null;
			Font contentFont = null;
			Font companyFont = null;
			Font secondLineFont = null;
			Font contentBoldFont = null;
			Font italicFont = null;
			Font contentItalicFont = null;
			Font codeFont = null;
			Font greetingsFont = null;
			Font arabicContentFont = null;
			Font arabicCompanyFont = null;
			Font arabicSecondLineFont = null;
			Font arabic12Font = null;
			Font arabicBoldFont = null;
			Font arabicSmallFont = null;
			// A4 page with 50-point left, right and top margins and a 35-point bottom margin.
			Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
			try
			{
				// The button tag holds a total recorded for this bill. When this.changes is set
				// and that total is positive, a difference from the current grand total, or
				// between the balance box's tag and its text, counts as a modification.
				text = this.btnPdfPrint.Tag.ToString();
				if (this.changes && float.Parse(text) > 0f)
				{
					if (float.Parse(text) != float.Parse(this.lblGrandTotal.Text) || float.Parse(this.txtBalance.Tag.ToString()) != float.Parse(this.txtBalance.Text))
					{
						modified = true;
					}
				}
				// A stamp entry also counts as a modification when txtStamped.Tag is "1" and the
				// trimmed text differs from the value kept in lblStamped.Tag.
				if (this.changes && this.txtStamped.Tag.ToString().Equals("1") && !this.lblStamped.Tag.ToString().Equals(this.txtStamped.Text.Trim()))
				{
					modified = true;
				}
				// Printing is refused so the PDF cannot show figures that differ from the stored
				// bill; the user must save with EDIT first.
				if (modified)
				{
					text = "Modifications made to the Bill, Click EDIT to Save the Bill, then Try to Print";
					MessageBox.Show(text, "[Unauthorised Print Attempt!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Colors come from numeric codes in app settings mapped by CModule.getForeColor;
				// the style argument follows iTextSharp numbering, where 0 is normal, 1 bold, 2
				// italic and 3 bold italic.
				foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfCompnayColor"]));
				int companyFontSize = int.Parse(ConfigurationManager.AppSettings["pdfCompanyFontSize"]);
				int secondLineFontSize = int.Parse(ConfigurationManager.AppSettings["pdf2ndLineFontSize"]);
				companyFont = FontFactory.GetFont(DbModule.pdfFontName, (float)companyFontSize, 1, foreColor);
				foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdf2ndLineColor"]));
				secondLineFont = FontFactory.GetFont(DbModule.pdfFontName, (float)secondLineFontSize, 1, foreColor);
				reportContentBold = ConfigurationManager.AppSettings["reportContentBold"];
				int contentFontSize = int.Parse(ConfigurationManager.AppSettings["reportContentSize"].ToString());
				foreColor = CModule.getForeColor(int.Parse(ConfigurationManager.AppSettings["pdfReportContentColor"]));
				// Body text is bold only when reportContentBold is "1"; the italic variant
				// likewise switches between bold italic (3) and italic (2).
				contentFont = FontFactory.GetFont(DbModule.pdfFontName, (float)contentFontSize, reportContentBold.Equals("1") ? 1 : 0, foreColor);
				contentBoldFont = FontFactory.GetFont(DbModule.pdfFontName, (float)contentFontSize, 1);
				italicFont = FontFactory.GetFont(DbModule.pdfFontName, 9f, 2);
				contentItalicFont = FontFactory.GetFont(DbModule.pdfFontName, (float)contentFontSize, reportContentBold.Equals("1") ? 3 : 2, foreColor);
				// Arabic fonts are created only when optArabic.Tag is "1": they embed ARIALUNI.TTF
				// from the Images folder with Identity-H encoding so right-to-left text renders.
				// Otherwise they stay null.
				if (this.optArabic.Tag.ToString().Equals("1"))
				{
					BaseFont baseFont = BaseFont.CreateFont(Application.StartupPath + "\\Images\\ARIALUNI.TTF", "Identity-H", true);
					arabicContentFont = new Font(baseFont, (float)contentFontSize, reportContentBold.Equals("1") ? 1 : 0, foreColor);
					arabicSmallFont = new Font(baseFont, (float)(contentFontSize - 2), 0, foreColor);
					arabicCompanyFont = new Font(baseFont, (float)companyFontSize, 1, foreColor);
					arabicSecondLineFont = new Font(baseFont, (float)secondLineFontSize, 1, foreColor);
					arabic12Font = new Font(baseFont, 12f, 1, foreColor);
					arabicBoldFont = new Font(baseFont, (float)contentFontSize, 1, foreColor);
				}
			}
			catch (Exception)
			{
			}
			// Created outside the try blocks so they exist even if the settings-driven fonts
			// failed. font12Bold takes the last color assigned above, the report content color, or
			// null if setup stopped before that.
			Font font11Bold = FontFactory.GetFont(DbModule.pdfFontName, 11f, 1);
			Font font12Bold = FontFactory.GetFont(DbModule.pdfFontName, 12f, 1, foreColor);
			Font font9 = FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
			Font font9Bold = FontFactory.GetFont(DbModule.pdfFontName, 9f, 1);
			Font font8 = FontFactory.GetFont(DbModule.pdfFontName, 8f, 0);
			Font font7 = FontFactory.GetFont(DbModule.pdfFontName, 7f, 0);
			// Each flag is read by calling Equals on the setting; a missing key returns null, the
			// call throws, and the catch leaves that flag and every later one in this block at its
			// default.
			try
			{
				text = ConfigurationManager.AppSettings["showTaxRate"];
				showTaxRate = text.Equals("1");
				text = ConfigurationManager.AppSettings["showGrossAmountInBill"];
				showGross = text.Equals("1");
				text = ConfigurationManager.AppSettings["showDiscountInBill"];
				showDiscount = text.Equals("1");
				text = ConfigurationManager.AppSettings["showNetValueInBill"];
				showNetValue = text.Equals("1");
				text = ConfigurationManager.AppSettings["showTinNo"];
				showTinNo = text.Equals("1");
				// Forms whose Tag contains "Ws" read the W-suffixed declaration key instead of the
				// plain one.
				if (this.Tag.ToString().Contains("Ws"))
				{
					text = ConfigurationManager.AppSettings["showTobePreparedW"];
					text.Equals("1");
					text = ConfigurationManager.AppSettings["showDeclarationW"];
					showDeclaration = text.Equals("1");
				}
				else
				{
					text = ConfigurationManager.AppSettings["showTobePrepared"];
					text.Equals("1");
					text = ConfigurationManager.AppSettings["showDeclaration"];
					showDeclaration = text.Equals("1");
				}
				text = ConfigurationManager.AppSettings["showDeclarationG"];
				showDeclarationG = text.Equals("1");
				text = ConfigurationManager.AppSettings["showCompanyInEstimate"];
				text.Equals("1");
				text = ConfigurationManager.AppSettings["showMrpInRBill"];
				showMrp = text.Equals("1");
				text = ConfigurationManager.AppSettings["showQtyAs00"];
				text.Equals("1");
				// These keep the raw setting strings; later code compares them with "1".
				showPaidBalance = ConfigurationManager.AppSettings["showPaidBalanceSale"];
				showTaxSeperately = ConfigurationManager.AppSettings["showTaxSeperately"];
				showTaxAsSimpleSum = ConfigurationManager.AppSettings["showTaxAsSimpleSum"];
				showQuantityTotal = ConfigurationManager.AppSettings["showQuantityTotal"];
				showUnitWithQty = ConfigurationManager.AppSettings["showUnitWithQty"];
				int.Parse(ConfigurationManager.AppSettings["colspan4Expenses"]);
				showTaxAndNonTaxSum = ConfigurationManager.AppSettings["showTaxAndNonTaxSum"];
				showDrugLicNo = ConfigurationManager.AppSettings["showDrugLicNo"];
				int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBody"].Split(';')[0]);
				showCustomerLogo = ConfigurationManager.AppSettings["showCustomerLogo"];
				this.mainPgbar.Value = 75;
			}
			catch (Exception)
			{
			}
			// Declared outside the try so the catch can close the reader before reporting an
			// error.
			SqlDataReader sqlDataReader = null;
			try
			{
				// One batch: the update flags this sale as printed before anything is drawn, so
				// the flag is set even if a later step fails. Three selects joined by UNION then
				// return (key, value) rows: the registry keys, bankDetails from entryvalue and
				// companyName from nentryvalue in companytable. UNION needs registryTable's
				// columns to line up with those two and drops duplicate rows.
				string sql = "update salesMaster set printed='Y' where srcId=@srcId;select * from registryTable where fentry in('estimateName','declarationLine1','showsGSTcGSTinColumn','printBillType','printHeader','shipAdressCap','declarationLine2','showCustTin','printedByCaption','printSalesman','codeFontSize','pmodeInSpecialPdf','cashBillOnSettlement','drugLicNo','taxBillCaptionW1','taxBillCaptionW2','showTaxBillCaptionW1','showTaxBillCaptionW2','salesToCaption','currency2','custLogoRowspan','taxBillCaptionR1','taxBillCaptionR2','showTaxBillCaptionR1','showTaxBillCaptionR2','gtRowParticularsCaption','currency3','pdfCustomerFontSize','showSexAgeInSales','showDoctorInPrint','vehicleNoInSales','showBatchExpiry','showMedicalDeclaration','particularsCaption','gstDeclaration','horizontalLinesSales','showBorderInLogoPdf','vatColumnCaption','rateWidthPdf','qtyWidthPdf','svcSeperate','softwareByInPrinting','showTaxRatewiseInPrint','codeWidthPdf','batchWidthPdf','totalWidthPdf','showCustomerBalance','wSaleBillCaption','retailBillCaption','itemNameInBlock','printCrateInBill','companyTINcaption','customerTINcaption','companyCSTcaption','showPagenofnInPdfBill','vatRateCaption','printPaymentMode','showCstNo','authorisedCaption2','authorisedCaption','greetings','showSvcSeperateInPrint','hsnCodeCaption','gtParticularsCaption','showGrandTotalInWords','printCessColumn','deliveryRemarks','deliveryRemarks2','showTaxSeperateNbox','showHSNwiseInPrint','printUnitColumn','unitWidthPdf','showTakenBy','printDiscRateInWsale','netTotalAreaInBorder','netTotalAreaRalign','mrp2GrandTotal','netTotalRAlign','printQrCode','printCompany2InQRCode','taxSumCaption','printNetTotalOnSameNetGt','savedRsInSaleBillCaption','showSavedRsInSaleBill','receivedBySale','qrHeightWidth','customerCapPrint','dateCaption','panInQRcode','qrCodeInBox','bagInUnitColumn','rateAsNRateInOrder','slNoCaption','unitCaption','qtyCaption','rateCaption','odrQtyCaption','totQtyCaption','lineBreakEng2Arabic','invNoFontPdf','taxRateWidthPdf','quotationName','billCaptionCashCreditVary','netAmountCap','showsGSTcGSTAsSum','taxRateDelivery','cashBillCaption') UNION select fentry,entryvalue from companytable where fentry in('bankDetails') UNION select fentry,nentryvalue from companytable where fentry in('companyName')";
				this.cmdT.CommandText = sql;
				this.cmdT.Parameters.Clear();
				// The sale is identified by the id kept in txtEntryNo.Tag, not by the number shown
				// in the box.
				this.cmdT.Parameters.AddWithValue("@srcId", this.txtEntryNo.Tag.ToString());
				sqlDataReader = this.cmdT.ExecuteReader();
				// Parameters are cleared once the reader exists, so the shared cmdT command starts
				// clean for its next use.
				this.cmdT.Parameters.Clear();
				this.mainPgbar.Value = 100;
				// Rows arrive in no fixed order; each one is routed to its setting by key, so the
				// loop works however many keys are present.
				while (sqlDataReader.Read())
				{
					string key = sqlDataReader[0].ToString();
					string value = sqlDataReader[1].ToString();
					// Keys are matched exactly and case-sensitively. The first two branches depend
					// on the form: a "Ws" form takes wSaleBillCaption as the bill caption, any
					// other form takes retailBillCaption. Three keys write outside this method's
					// locals: itemNameInBlock goes to chkMRsearch.Tag, pmodeInSpecialPdf to
					// cmbMode.Tag, and showPagenofnInPdfBill to the shared DbModule.showPageNoPdf.
					if (this.Tag.ToString().Contains("Ws") && key.Equals("wSaleBillCaption"))
						billCaption = value;
					else if (!this.Tag.ToString().Contains("Ws") && key.Equals("retailBillCaption"))
						billCaption = value;
					else if (key.Equals("cashBillOnSettlement"))
						cashBillOnSettlement = value.Equals("1");
					else if (key.Equals("cashBillCaption"))
						cashBillCaption = value;
					else if (key.Equals("showsGSTcGSTAsSum"))
						sGSTcGSTAsSum = value;
					else if (key.Equals("customerCapPrint"))
						customerCaption = value;
					else if (key.Equals("dateCaption"))
						dateCaption = value;
					else if (key.Equals("estimateName") && this.spgType == 0)
						estimateName = value;
					else if (key.Equals("quotationName") && (this.spgType == 2 || this.spgType == 4))
						estimateName = value;
					else if (key.Equals("itemNameInBlock"))
						this.chkMRsearch.Tag = value;
					else if (key.Equals("hsnCodeCaption"))
						hsnCodeCaption = value;
					else if (key.Equals("gstDeclaration"))
						gstDeclaration = value;
					else if (key.Equals("currency2"))
						currency2 = value;
					else if (key.Equals("currency3"))
						currency3 = value;
					else if (key.Equals("netAmountCap"))
						netAmountCaption = value;
					else if (key.Equals("particularsCaption"))
						particularsCaption = value;
					else if (key.Equals("showCustTin"))
						showCustTin = value;
					else if (key.Equals("showCstNo"))
						showCstNo = value.Equals("1");
					else if (key.Equals("printCessColumn"))
						printCess = value.Equals("1");
					else if (key.Equals("printCrateInBill"))
						printCrate = value.Equals("1");
					else if (key.Equals("showTaxRatewiseInPrint"))
						showTaxRatewise = value;
					else if (key.Equals("shipAdressCap"))
						shipAddressCaption = value;
					else if (key.Equals("authorisedCaption2"))
						authorisedCaption2 = value;
					else if (key.Equals("gtParticularsCaption"))
						gtParticularsCaption = value;
					else if (key.Equals("pdfCustomerFontSize"))
						int.Parse(value);
					else if (key.Equals("printHeader"))
						printHeader = value + ";0";
					else if (key.Equals("printedByCaption"))
						printedByCaption = value;
					else if (key.Equals("declarationLine1"))
						declarationLine1 = value;
					else if (key.Equals("declarationLine2"))
						declarationLine2 = value;
					else if (key.Equals("showGrandTotalInWords"))
						grandTotalInWords = value + ";0";
					else if (key.Equals("softwareByInPrinting"))
						softwareBy = value.Equals("1");
					else if (key.Equals("drugLicNo"))
						drugLicNo = value;
					else if (key.Equals("printPaymentMode"))
						printPaymentMode = value.Equals("1");
					else if (key.Equals("bankDetails"))
						bankDetails = value;
					else if (key.Equals("companyName"))
						companyNameNational = value;
					else if (key.Equals("showHSNwiseInPrint"))
						showHSNwise = value;
					else if (key.Equals("showBatchExpiry"))
						showBatchExpiry = value.Equals("1");
					else if (key.Equals("horizontalLinesSales"))
						horizontalLines = value.Equals("1");
					else if (key.Equals("showBorderInLogoPdf"))
						showBorderInLogo = value;
					else if (key.Equals("taxRateDelivery"))
						taxRateDelivery = value.Equals("1");
					else if (key.Equals("vatColumnCaption"))
						vatCaption = value;
					else if (key.Equals("gtRowParticularsCaption"))
						gtRowParticularsCaption = value;
					else if (key.Equals("companyTINcaption"))
						companyTinCaption = value;
					else if (key.Equals("customerTINcaption"))
						customerTinCaption = value;
					else if (key.Equals("companyCSTcaption"))
						companyCstCaption = value;
					else if (key.Equals("rateWidthPdf"))
						rateWidth = float.Parse(value) / 10f;
					else if (key.Equals("qtyWidthPdf"))
						qtyWidth = float.Parse(value) / 10f;
					else if (key.Equals("codeWidthPdf"))
						codeWidth = float.Parse(value) / 10f;
					else if (key.Equals("batchWidthPdf"))
						batchWidth = float.Parse(value) / 10f;
					else if (key.Equals("totalWidthPdf"))
						totalWidth = float.Parse(value) / 10f;
					else if (key.Equals("showCustomerBalance"))
						showCustomerBalance = value;
					else if (key.Equals("showPagenofnInPdfBill"))
						DbModule.showPageNoPdf = value.Equals("1");
					else if (key.Equals("vatRateCaption"))
						vatRateCaption = value;
					else if (key.Equals("showsGSTcGSTinColumn"))
						sgstCgstInColumn = value.Equals("1");
					else if (key.Equals("authorisedCaption"))
						authorisedCaption = value;
					else if (key.Equals("unitWidthPdf"))
						unitWidth = float.Parse(value) / 10f;
					else if (key.Equals("greetings"))
						greetings = value + ";12";
					else if (key.Equals("billCaptionCashCreditVary"))
						billCaptionCashCreditVary = value;
					else if (key.Equals("printBillType"))
						printBillType = value;
					else if (key.Equals("taxRateWidthPdf"))
						taxRateWidth = float.Parse(value) / 10f;
					else if (key.Equals("showTaxSeperateNbox"))
						showTaxSeperateNbox = value.Equals("1");
					else if (key.Equals("printUnitColumn"))
						printUnitColumn = value.Equals("1");
					else if (key.Equals("bagInUnitColumn"))
						bagInUnitColumn = value.Equals("1");
					else if (key.Equals("showTakenBy"))
						showTakenBy = value.Equals("1");
					else if (key.Equals("printDiscRateInWsale"))
						printDiscRate = value.Equals("1");
					else if (key.Equals("netTotalAreaInBorder"))
						netTotalAreaInBorder = value.Equals("1");
					else if (key.Equals("taxSumCaption"))
						taxSumCaption = value;
					else if (key.Equals("netTotalAreaRalign"))
						netTotalAreaRalign = value.Equals("1");
					else if (key.Equals("mrp2GrandTotal"))
						mrp2GrandTotal = value.Equals("1");
					else if (key.Equals("netTotalRalign"))
						netTotalRalign = value.Equals("1");
					else if (key.Equals("printNetTotalOnSameNetGt"))
						printNetTotalOnSameNetGt = value;
					else if (key.Equals("savedRsInSaleBillCaption"))
						savedRsCaption = value;
					else if (key.Equals("showSavedRsInSaleBill"))
						showSavedRs = value;
					else if (key.Equals("receivedBySale"))
						receivedBy = value;
					else if (key.Equals("printQrCode"))
						printQrCode = value.Equals("1");
					else if (key.Equals("qrCodeInBox"))
						qrCodeInBox = value.Equals("1");
					else if (key.Equals("qrHeightWidth"))
						qrHeightWidth = value;
					else if (key.Equals("printCompany2InQRCode"))
						printCompany2InQRCode = value.Equals("1");
					else if (key.Equals("rateAsNRateInOrder"))
						rateAsNRateInOrder = value.Equals("1");
					else if (key.Equals("printSalesman"))
						printSalesman = value;
					else if (key.Equals("codeFontSize"))
						codeFontSize = int.Parse(value);
					else if (key.Equals("pmodeInSpecialPdf"))
						this.cmbMode.Tag = value;
					else if (key.Equals("slNoCaption"))
						slNoCaption = value;
					else if (key.Equals("unitCaption"))
						unitCaption = value;
					else if (key.Equals("qtyCaption"))
						qtyCaption = value;
					else if (key.Equals("rateCaption"))
						rateCaption = value;
					else if (key.Equals("panInQRcode"))
						panInQRcode = value;

					// A second, independent check on every row picks the tax bill caption keys:
					// forms whose Tag contains "SalesWs" take the W1/W2 keys and all others take
					// R1/R2. This test is on "SalesWs", narrower than the "Ws" test used for the
					// bill caption above.
					if (this.Tag.ToString().Contains("SalesWs"))
					{
						if (key.Equals("taxBillCaptionW1"))
							taxBillCaption1 = value;
						else if (key.Equals("taxBillCaptionW2"))
							taxBillCaption2 = value;
						else if (key.Equals("showTaxBillCaptionW1"))
							showTaxBillCaption1 = value;
						else if (key.Equals("showTaxBillCaptionW2"))
							showTaxBillCaption2 = value;
					}
					else if (key.Equals("taxBillCaptionR1"))
						taxBillCaption1 = value;
					else if (key.Equals("taxBillCaptionR2"))
						taxBillCaption2 = value;
					else if (key.Equals("showTaxBillCaptionR1"))
						showTaxBillCaption1 = value;
					else if (key.Equals("showTaxBillCaptionR2"))
						showTaxBillCaption2 = value;
				}
				// Closed before the connection is used again, since an open reader keeps it busy.
				sqlDataReader.Close();
				this.mainPgbar.Value = 150;
				// The split CGST column exists only when tax is shown in columns ("C") and the
				// registry asks for the split.
				sgstCgstInColumn = showTaxSeperately.Equals("C") && sgstCgstInColumn;
				this.mainPgbar.Value = 150;
				// For an inter-state sale the tax is labelled IGST and is neither split into
				// columns nor summed as SGST plus CGST.
				if (this.cmbInterState.SelectedIndex > 0)
				{
					vatCaption = "IGST";
					sgstCgstInColumn = false;
					sGSTcGSTAsSum = "0";
				}
				// The tax-rate-on-delivery option counts only on forms whose Tag contains
				// "delivery".
				taxRateDelivery = this.Tag.ToString().Contains("delivery") && taxRateDelivery;
				// A spgType 0 document without tax parameters shows no tax-rate column and no
				// separate tax.
				if (!this.taxParamsEstQtn && this.spgType == 0)
				{
					showTaxRate = false;
					showTaxSeperately = "N";
				}
				// The code column survives only on bills (spgType 1 or 9), documents with tax
				// parameters, or delivery tax-rate prints; otherwise showCode becomes "N". The
				// form field itself is overwritten, so the value stays changed for later prints
				// from the same form.
				this.showCode = (!this.showCode.Equals("N") && (this.spgType == 1 || this.spgType == 9 || this.taxParamsEstQtn || taxRateDelivery)) ? this.showCode : "N";
				// Item codes and batch cells use a separate font sized by the registry
				// codeFontSize.
				codeFont = FontFactory.GetFont(DbModule.pdfFontName, (float)codeFontSize, reportContentBold.Equals("1") ? 1 : 0, foreColor);
				// Cash-on-settlement applies only when the amount in txtCurrency equals the grand
				// total exactly.
				cashBillOnSettlement = cashBillOnSettlement && float.Parse(this.lblGrandTotal.Text) == float.Parse(this.txtCurrency.Text);
				// Example: "Thank you;12" gives the greeting "Thank you" and a 12-point font;
				// parts[1] must parse as an integer.
				parts = greetings.Split(new char[] { ';' });
				greetings = parts[0];
				greetingsFont = FontFactory.GetFont(DbModule.pdfFontName, (float)int.Parse(parts[1]), 0);
				// The last row of g1 is left out of the count. The render loop later reads rows 0
				// to itemCount-1 by position, so filled rows must come before any row that lacks
				// an ic or it value.
				for (int i = 0; i < this.g1.Rows.Count - 1; i++)
				{
					row = this.g1.Rows[i];
					if (!row.Cells[ic].Value.ToString().Equals("") && !row.Cells[it].Value.ToString().Equals(""))
					{
						itemCount++;
					}
				}
				// Called with the counted rows before rendering whenever Arabic, both-language or
				// extra-name output is chosen; the second argument tells it whether the extra-name
				// option is on.
				if (this.optArabic.Checked || this.optBoth.Checked || this.optXtraName.Checked)
				{
					this.fillXtraItemNames(itemCount, this.optXtraName.Checked);
				}
			}
			catch (Exception ex)
			{
				// The reader is closed if the failure happened while it was open; the message
				// shows and the handler returns before any PDF file is created.
				if (sqlDataReader != null)
					sqlDataReader.Close();
				MessageBox.Show(ex.Message, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			try
			{
				// Header lines come from the shared DbModule values rather than from the registry
				// rows just read.
				companyName = DbModule.companyName;
				secondLine = DbModule.secondLine;
				thirdLine = DbModule.thirdLine;
				printingMedia = ConfigurationManager.AppSettings["printingMedia"];
				PdfWriter pdfWriter = null;
				try
				{
					// FileMode.Create replaces the previous RetailBill.pdf each time. The page
					// event object is attached before Open so it is in place for every page. If
					// the file is open elsewhere or the folder cannot be written, a message points
					// at the Printing Media setting and the handler stops.
					pdfWriter = PdfWriter.GetInstance(document, new FileStream(printingMedia + "RetailBill.pdf", FileMode.Create));
					TwoColumnHeaderFooter pageEvent = new TwoColumnHeaderFooter();
					pdfWriter.PageEvent = pageEvent;
					document.Open();
				}
				catch (Exception ex)
				{
					text = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
					MessageBox.Show(ex.ToString().Contains("privilege") ? text : (ex.Message + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Bills are spgType 1 or 9; taxBill widens that to documents with tax parameters,
				// and most tax columns require it.
				bool isBill = this.spgType == 1 || this.spgType == 9;
				bool taxBill = isBill || this.taxParamsEstQtn;
				bool showTaxRateColumn = showTaxRate && (taxBill || taxRateDelivery);
				bool showUnit = this.Tag.ToString().Contains("delivery") || printUnitColumn;
				bool showBatch = this.medicalStore && showBatchExpiry;
				bool showCess = this.chkCess.Checked && printCess && taxBill;
				// isArabic follows optArabic.Tag, the same test that decided whether the Arabic
				// fonts were created.
				bool isArabic = this.optArabic.Tag.ToString().Equals("1");

				// Starts at 5 for the columns that are always present (serial number, particulars,
				// quantity, rate and total) and adds one per enabled optional column, two for
				// batch and expiry. Every caption block, item row and total row below must add
				// exactly columnCount cells in the same order, or PdfPTable wraps cells into the
				// wrong columns. Example: code, MRP and tax-rate columns on gives 8.
				int columnCount = 5;
				// The crate-rate column is allowed only on spgType 1 documents, and is decided
				// before counting so the count agrees.
				printCrate = this.spgType == 1 && printCrate;
				if (!this.showCode.Equals("N"))
					columnCount++;
				if (printCrate)
					columnCount++;
				if (showMrp)
					columnCount++;
				if (showUnit)
					columnCount++;
				if (printBillType.Equals("1") && this.spgType != 2)
					columnCount++;
				if (showTaxRateColumn)
					columnCount++;
				if (showGross)
					columnCount++;
				if (showNetValue && taxBill)
					columnCount++;
				if (showDiscount)
					columnCount++;
				if (printDiscRate)
					columnCount++;
				if (showBatch)
					columnCount += 2;
				if (showTaxSeperately.Equals("C") && taxBill)
					columnCount++;
				if (sgstCgstInColumn && taxBill)
					columnCount++;
				if (this.showFree)
					columnCount++;
				if (showCess)
					columnCount++;

				// Header grid of three columns in relative widths 7.75 : 4 : 4 across the full
				// page width; the left column holds the company and customer blocks and the right
				// two hold caption/value pairs.
				PdfPTable pdfPTable = new PdfPTable(3);
				pdfPTable.WidthPercentage = 100f;
				PdfPCell pdfPCell;
				pdfPTable.SetWidths(new float[]
				{
					7.75f,
					4f,
					4f
				});
				pdfPTable.SpacingBefore = 4f;
				Image image = null;
				// On request the CST caption and number are appended to the tax number encoded in
				// the QR code.
				cstText = panInQRcode.Equals("1") ? (" " + companyCstCaption + ":" + this.cstNo) : "";
				// qrHeightWidth is read as "height;width": parts[1] is passed as the width and
				// parts[0] as the height, so "100;120" makes a code 120 wide and 100 high. It must
				// have two integer parts whenever a QR code is printed on a bill.
				if (printQrCode && isBill)
				{
					parts = qrHeightWidth.Split(new char[] { ';' });
					// The QR name is the company name title-cased, or the national-language
					// company name when printCompany2InQRCode is on.
					work = !printCompany2InQRCode ? textInfo.ToTitleCase(DbModule.companyName.ToLower()) : companyNameNational;
					TLBQrCode qrCode = new TLBQrCode();
					// TLBQrCode.getBase64 receives the name, the tax number, the sale date and
					// time as yyyymmdd and hhmmss, the grand total and the header text of g2's tx
					// column; its result is the text encoded in the QR image.
					text = qrCode.getBase64(work, this.gstTinNo + cstText, CModule.yyyymmdd(this.dtpSalesDate.Text) + " " + CModule.hhmmss(this.lblDate.Tag.ToString()), this.lblGrandTotal.Text, this.g2.Columns[tx].HeaderText);
					BarcodeQRCode barcodeQRCode = new BarcodeQRCode(text, int.Parse(parts[1]), int.Parse(parts[0]), null);
					image = barcodeQRCode.GetImage();
				}
				// Two header layouts share one grid. With a customer logo, the company name spans
				// all three columns on top, and the logo then fills the left column for three rows
				// beside the bill caption, number and date. Without a logo, the company name
				// itself fills that left cell.
				if (showCustomerLogo.Equals("1"))
				{
					pdfPCell = new PdfPCell(new Phrase(companyName, companyFont));
					// RunDirection 3 is right-to-left in iTextSharp, used for every Arabic cell.
					if (isArabic)
					{
						pdfPCell = new PdfPCell(new Phrase(companyNameNational + "\n" + companyName, arabicCompanyFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 3;
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable.AddCell(pdfPCell);
					// Tax bill captions print only for bills and spgType 2, the second only when
					// the first is shown; each spans the full width and two rows.
					if (isBill || this.spgType == 2)
					{
						if (showTaxBillCaption1.Equals("1"))
						{
							pdfPCell = new PdfPCell(new Phrase(taxBillCaption1, font12Bold));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.Colspan = 3;
							pdfPCell.Rowspan = 2;
							pdfPCell.HorizontalAlignment = 1;
							pdfPTable.AddCell(pdfPCell);
							if (showTaxBillCaption2.Equals("1"))
							{
								pdfPCell = new PdfPCell(new Phrase(taxBillCaption2, font8));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.Colspan = 3;
								pdfPCell.Rowspan = 2;
								pdfPCell.HorizontalAlignment = 1;
								pdfPTable.AddCell(pdfPCell);
							}
						}
					}
					// customerLogoPosition is split on ';' and its third and fourth parts give the
					// logo's width and height in points, so "0;0;100;60" scales it to 100 by 60.
					// The logo file must exist at Images\LOGO100x60.jpg.
					string[] logoPosition = ConfigurationManager.AppSettings["customerLogoPosition"].Split(new char[] { ';' });
					string logoPath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
					System.Drawing.Image logoBitmap = System.Drawing.Image.FromFile(logoPath);
					Image logo = Image.GetInstance(logoBitmap, ImageFormat.Jpeg);
					logo.ScaleAbsolute((float)int.Parse(logoPosition[2]), (float)int.Parse(logoPosition[3]));
					// showBorderInLogoPdf "0" gives an invisible border and "1" a thin black one;
					// other values keep the image defaults. Border 15 turns on all four sides in
					// iTextSharp's rectangle flags.
					if (showBorderInLogo.Equals("0"))
					{
						logo.BorderColor = BaseColor.WHITE;
						logo.BorderWidth = 0f;
					}
					else if (showBorderInLogo.Equals("1"))
					{
						logo.BorderColor = BaseColor.BLACK;
						logo.BorderWidth = 0.001f;
					}
					logo.Border = 15;
					pdfPCell = new PdfPCell(logo);
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Rowspan = 3;
					pdfPCell.HorizontalAlignment = 1;
					pdfPCell.VerticalAlignment = 1;
					pdfPCell.PaddingTop = 1f;
					pdfPCell.PaddingBottom = 1f;
					pdfPTable.AddCell(pdfPCell);
					// When the caption varies with payment, a cmbSaleTo tag below 2 or a cash
					// settlement switches the bill caption to the cash caption.
					if (billCaptionCashCreditVary.Equals("1"))
					{
						billCaption = (int.Parse(this.cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement) ? cashBillCaption : billCaption;
					}
					// Bills print the bill caption; other documents print estimateName.
					text = isBill ? billCaption : estimateName;
					pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 2;
					pdfPTable.AddCell(pdfPCell);
					// Bills use the label kept in lblEntryNo.Tag; other documents print "No: ".
					text = isBill ? (this.lblEntryNo.Tag.ToString() + ": ") : "No: ";
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = dateCaption;
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					// With chkB2b checked the number gets the prefix "B2B/" on a "SalesWs" form
					// and "B2C/" on others, so entry 152 on a SalesWs form prints as "B2B/152".
					pdfPCell = new PdfPCell(new Phrase((this.chkB2b.Checked ? ("B2" + (this.Tag.ToString().Contains("SalesWs") ? "B" : "C") + "/") : "") + this.txtEntryNo.Text, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase(this.dtpSalesDate.Text, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					// The company block stacks the second line, the third line unless it is "NA",
					// dealsIn in brackets or else the drug licence number when enabled, and on tax
					// bills the tax caption and number, with the CST number beside it when
					// showCstNo is on. It spans four rows of the left column.
					text = secondLine;
					if (!thirdLine.Equals("NA"))
					{
						text = text + "\n" + thirdLine;
					}
					if (!DbModule.dealsIn.Equals("NA"))
					{
						text = text + "\n[" + DbModule.dealsIn + "]";
					}
					else if (showDrugLicNo.Equals("1"))
					{
						text = text + "\n[" + drugLicNo + "]";
					}
					if (showTinNo && taxBill)
					{
						text = string.Concat(new string[] { text, "\n", companyTinCaption, ":", this.gstTinNo });
						text += (showCstNo ? ("    " + companyCstCaption + ":" + this.cstNo) : "");
					}
					pdfPCell = new PdfPCell(new Phrase(text, contentFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicContentFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.Colspan = 1;
					pdfPCell.Rowspan = 4;
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable.AddCell(pdfPCell);
				}
				else
				{
					if (isBill || this.spgType == 2)
					{
						if (showTaxBillCaption1.Equals("1"))
						{
							pdfPCell = new PdfPCell(new Phrase(taxBillCaption1, font12Bold));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.Colspan = 3;
							pdfPCell.Rowspan = 2;
							pdfPCell.HorizontalAlignment = 1;
							pdfPTable.AddCell(pdfPCell);
							if (showTaxBillCaption2.Equals("1"))
							{
								pdfPCell = new PdfPCell(new Phrase(taxBillCaption2, font8));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.Colspan = 3;
								pdfPCell.Rowspan = 2;
								pdfPCell.HorizontalAlignment = 1;
								pdfPTable.AddCell(pdfPCell);
							}
						}
					}
					// In Arabic mode the company cell shows the text kept in optBoth2.Tag instead
					// of the English name.
					pdfPCell = new PdfPCell(new Phrase(companyName, companyFont));
					if (isArabic)
					{
						pdfPCell = new PdfPCell(new Phrase(this.optBoth2.Tag.ToString(), arabicCompanyFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Rowspan = 3;
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable.AddCell(pdfPCell);
					if (billCaptionCashCreditVary.Equals("1"))
					{
						billCaption = (int.Parse(this.cmbSaleTo.Tag.ToString()) < 2 || cashBillOnSettlement) ? cashBillCaption : billCaption;
					}
					text = isBill ? billCaption : estimateName;
					pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 2;
					pdfPTable.AddCell(pdfPCell);
					text = isBill ? (this.lblEntryNo.Tag.ToString() + ": ") : "No: ";
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = dateCaption;
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase((this.chkB2b.Checked ? ("B2" + (this.Tag.ToString().Contains("SalesWs") ? "B" : "C") + "/") : "") + this.txtEntryNo.Text, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase(this.dtpSalesDate.Text, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					// In Arabic mode the English company name moves into this block, because the
					// top cell shows the other name.
					text = (isArabic ? companyName : "") + "\n" + secondLine;
					if (!thirdLine.Equals("NA"))
					{
						text = text + "\n" + thirdLine;
					}
					if (!DbModule.dealsIn.Equals("NA"))
					{
						text = text + "\n[" + DbModule.dealsIn + "]";
					}
					else if (showDrugLicNo.Equals("1"))
					{
						text = text + "\n[" + drugLicNo + "]";
					}
					if (showTinNo && taxBill)
					{
						text = string.Concat(new string[] { text, "\n", companyTinCaption, ":", this.gstTinNo });
						text += (showCstNo ? ("    " + companyCstCaption + ":" + this.cstNo) : "");
					}
					pdfPCell = new PdfPCell(new Phrase(text, contentFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicContentFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 1;
					pdfPCell.Rowspan = 4;
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable.AddCell(pdfPCell);
				}
				// The right-hand caption/value pairs depend on the mode: cmbBtp.Tag "1" gives
				// vehicle fields, txtEwayNo.Tag "1" gives e-way fields, and otherwise order and
				// despatch fields are printed.
				text = (this.cmbBtp.Tag.ToString().Equals("1") ? "Vehicle RC No/TEMP Regn" : (this.txtEwayNo.Tag.ToString().Equals("1") ? "Eway Bill No & Date" : "Customer Order No & Date"));
				pdfPCell = new PdfPCell(new Phrase(text, italicFont));
				pdfPCell.BorderWidth = 0.1f;
				pdfPTable.AddCell(pdfPCell);
				// WinForms labels show a literal '&' as "&&", so the doubled ampersand is undone
				// for the PDF.
				pdfPCell = new PdfPCell(new Phrase(this.lblDeliveryNo.Text.Replace("&&", "&"), italicFont));
				pdfPCell.BorderWidth = 0.1f;
				pdfPTable.AddCell(pdfPCell);
				// Empty or "NA" values print as a single space, so each value cell still holds a
				// character.
				text = ((this.txtOrderNo.Text.Equals("") || this.txtOrderNo.Text.Equals("NA")) ? " " : this.txtOrderNo.Text);
				if (this.cmbBtp.Tag.ToString().Equals("1"))
				{
					text = (this.txtVehicleNo.Text.Equals("") ? " " : this.txtVehicleNo.Text);
				}
				else if (this.txtEwayNo.Tag.ToString().Equals("1"))
				{
					text = (this.txtEwayNo.Text.Equals("") ? " " : this.txtEwayNo.Text);
				}
				pdfPCell = new PdfPCell(new Phrase(text, font9Bold));
				pdfPCell.BorderWidth = 0.1f;
				// For service-only bills the two value cells span three rows, taking the place of
				// the two despatch rows that are skipped so the grid stays aligned.
				pdfPCell.Rowspan = (this.serviceOnly ? 3 : 1);
				pdfPTable.AddCell(pdfPCell);
				text = ((this.txtDeliveryNo.Text.Equals("") || this.txtDeliveryNo.Text.Equals("NA")) ? " " : this.txtDeliveryNo.Text);
				pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
				pdfPCell.BorderWidth = 0.1f;
				pdfPCell.Rowspan = (this.serviceOnly ? 3 : 1);
				pdfPTable.AddCell(pdfPCell);
				if (!this.serviceOnly)
				{
					text = (this.cmbBtp.Tag.ToString().Equals("1") ? "Engine No" : (this.txtEwayNo.Tag.ToString().Equals("1") ? this.lblLRNo.Text : "Despatch No & Date"));
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.cmbBtp.Tag.ToString().Equals("1") ? "Chasis No" : "Despatched through");
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.txtEngineNo42.Text.Equals("") ? " " : this.txtEngineNo42.Text);
					if (this.txtEwayNo.Tag.ToString().Equals("1"))
					{
						text = (this.txtLRNo.Text.Equals("") ? " " : this.txtLRNo.Text);
					}
					pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.cmbCarrier.Text.Equals("-Select One-") ? " " : this.cmbCarrier.Text);
					if (this.cmbBtp.Tag.ToString().Equals("1"))
					{
						text = (this.txtChasisNo42.Text.Equals("") ? " " : this.txtChasisNo42.Text);
					}
					pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
				}
				// The customer caption opens the left column of the customer section; the right
				// two columns get captions for vehicle, e-way or ship-to details.
				text = customerCaption;
				pdfPCell = new PdfPCell(new Phrase(text, italicFont));
				if (isArabic && CModule.isArabic(text))
				{
					pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
					pdfPCell.RunDirection = 3;
				}
				pdfPCell.BorderWidth = 0.1f;
				pdfPTable.AddCell(pdfPCell);
				if (this.cmbBtp.Tag.ToString().Equals("1"))
				{
					pdfPCell = new PdfPCell(new Phrase("Vehicle Model", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase("Running Kms", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
				}
				else if (this.txtEwayNo.Tag.ToString().Equals("1"))
				{
					pdfPCell = new PdfPCell(new Phrase(shipAddressCaption, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase("Weighing Place", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
				}
				else
				{
					pdfPCell = new PdfPCell(new Phrase(shipAddressCaption, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 2;
					pdfPTable.AddCell(pdfPCell);
				}
				// In Arabic mode with no prefix set in optArabic2.Tag, the customer name itself is
				// tested for Arabic script.
				if (isArabic && this.optArabic2.Tag.ToString().Equals("NA"))
				{
					saleToIsArabic = CModule.isArabic(this.cmbSaleTo.Text);
				}
				// The English font is used only when English is chosen and the name is not Arabic.
				// Otherwise the cell joins the optArabic2.Tag text (skipped when "NA") with the
				// title-cased name when the name is Arabic or both languages are chosen, and
				// prints right to left.
				if (this.optEnglish2.Checked && !saleToIsArabic)
				{
					pdfPCell = new PdfPCell(new Phrase(this.cmbSaleTo.Text, secondLineFont));
				}
				else
				{
					text = this.optArabic2.Tag.ToString();
					text = (text.Equals("NA") ? "" : (text + " "));
					text += ((saleToIsArabic || this.optBoth2.Checked) ? textInfo.ToTitleCase(textInfo.ToLower(this.cmbSaleTo.Text)) : "");
					pdfPCell = new PdfPCell(new Phrase(text.Trim(), arabicSecondLineFont));
					pdfPCell.RunDirection = 3;
				}
				pdfPCell.BorderWidth = 0.1f;
				pdfPCell.BorderWidthTop = 0f;
				pdfPCell.BorderWidthBottom = 0f;
				pdfPCell.Colspan = 1;
				pdfPTable.AddCell(pdfPCell);
				if (this.cmbBtp.Tag.ToString().Equals("1"))
				{
					text = (this.cmbModel.Text.Equals("-Select One-") ? " " : this.cmbModel.Text);
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.txtKms42.Text.Equals("0") ? " " : this.txtKms42.Text);
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
				}
				else if (this.txtEwayNo.Tag.ToString().Equals("1"))
				{
					text = (this.txtDestination.Text.Equals("") ? " " : this.txtDestination.Text);
					pdfPCell = new PdfPCell(new Phrase(text, font9Bold));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.txtWeighPlace.Text.Equals("") ? " " : this.txtWeighPlace.Text);
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
				}
				else
				{
					// Ship-to cell: a blank line when txtVehicleNo.Tag is "0", otherwise the
					// customer name and, if present, the address, both title-cased. It spans two
					// columns and two rows.
					text = (this.txtVehicleNo.Tag.ToString().Equals("0") ? "\n" : (textInfo.ToTitleCase(textInfo.ToLower(this.cmbSaleTo.Text)) + (this.txtAddress.Text.Equals("") ? "" : ("," + textInfo.ToTitleCase(textInfo.ToLower(this.txtAddress.Text))))));
					pdfPCell = new PdfPCell(new Phrase(text, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 2;
					pdfPCell.Rowspan = 2;
					pdfPTable.AddCell(pdfPCell);
				}
				// The customer block lists the address unless it is "NA", the phone number, the
				// tax number in brackets when showCustTin is "1" and one is entered, and a state
				// code when txtStamped.Tag is "0" and a value is entered.
				text = (!this.txtAddress.Text.Equals("NA") ? (this.txtAddress.Text + ".\n") : "");
				text = text + "Ph:" + this.txtMobile.Text;
				string tinLine;
				if (!showCustTin.Equals("1") || this.txtTin.Text.Equals("") || this.txtTin.Text.Equals("NA"))
				{
					tinLine = "";
				}
				else
				{
					tinLine = string.Concat(new string[] { "\n[", customerTinCaption, ":", this.txtTin.Text, "]" });
				}
				text = text + tinLine;
				text += (this.txtStamped.Tag.Equals("0") && !this.txtStamped.Text.Equals("NA") && !this.txtStamped.Text.Equals("")) ? (" State Code:" + this.txtStamped.Text) : "";
				pdfPCell = new PdfPCell(new Phrase(text, contentFont));
				pdfPCell.BorderWidth = 0.1f;
				pdfPCell.BorderWidthTop = 0f;
				pdfPCell.BorderWidthBottom = 0.1f;
				// Spans two rows in the vehicle layout and three otherwise, matching the rows the
				// right-hand cells occupy beside it.
				pdfPCell.Rowspan = (this.cmbBtp.Tag.ToString().Equals("1") ? 2 : 3);
				pdfPTable.AddCell(pdfPCell);
				// Vehicle layout: insurance number and expiry, then two full rows of captions and
				// values for payment, job card or battery, and insurer or next service.
				if (this.cmbBtp.Tag.ToString().Equals("1"))
				{
					pdfPCell = new PdfPCell(new Phrase("Insurance No", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase("Ins Expiry Date", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.txtInsNo42.Text.Equals("") ? " " : this.txtInsNo42.Text);
					pdfPCell = new PdfPCell(new Phrase(text, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthLeft = 0f;
					pdfPCell.BorderWidthTop = 0f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.txtInsNo42.Text.Equals("") ? " " : this.dtpInsExpDate42.Text);
					pdfPCell = new PdfPCell(new Phrase(text, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthLeft = 0f;
					pdfPCell.BorderWidthTop = 0f;
					pdfPTable.AddCell(pdfPCell);

					pdfPCell = new PdfPCell(new Phrase("Mode/Terms of Payment", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					// "Job Card No" is printed when an order number is entered, and that number
					// fills the value; otherwise the battery number is shown.
					text = (!this.txtOrderNo.Text.Trim().Equals("") ? "Job Card No" : "Battery No");
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					// When no insurer is chosen, the caption switches to the next-service wording
					// and the value cell below holds a space.
					text = (this.cmbInsCo42.Text.Equals("-Select One-") ? "Next Service Due Date" : "Insurance Company");
					pdfPCell = new PdfPCell(new Phrase(text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					// The financier name is title-cased with "Fin by:" in front, and printed bold
					// when chkFinCo42 is checked.
					text = (this.cmbFinCo42.Text.Equals("-Select One-") ? " " : ("Fin by:" + textInfo.ToTitleCase(textInfo.ToLower(this.cmbFinCo42.Text))));
					pdfPCell = new PdfPCell(new Phrase(text, this.chkFinCo42.Checked ? font9Bold : italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					pdfPTable.AddCell(pdfPCell);
					text = (!this.txtOrderNo.Text.Trim().Equals("") ? this.txtOrderNo.Text : this.txtBateryNo42.Text);
					pdfPCell = new PdfPCell(new Phrase(text.Trim().Equals("") ? " " : text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
					text = (this.cmbInsCo42.Text.Equals("-Select One-") ? " " : textInfo.ToTitleCase(textInfo.ToLower(this.cmbInsCo42.Text)));
					// When title-casing left the insurer name unchanged, it is title-cased again,
					// keeping the part after the first '[' exactly as typed.
					if (!text.Equals(" ") && text.Equals(this.cmbInsCo42.Text))
					{
						text = textInfo.ToTitleCase(textInfo.ToLower(this.cmbInsCo42.Text));
						if (this.cmbInsCo42.Text.Contains("["))
						{
							parts = this.cmbInsCo42.Text.Split(new char[] { '[' });
							text = textInfo.ToTitleCase(textInfo.ToLower(parts[0])) + " [" + parts[1];
						}
					}
					pdfPCell = new PdfPCell(new Phrase(text, this.chkInsCo42.Checked ? font9Bold : italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable.AddCell(pdfPCell);
				}
				else
				{
					// Non-vehicle layout: the payment caption reads "Stamped On" when
					// txtStamped.Tag is not "0" and a stamp value is entered. A Vehicle No column
					// is added only when a vehicle number is entered; otherwise the payment cells
					// span both right columns.
					text = this.txtStamped.Text.Trim();
					work = ((this.txtStamped.Tag.ToString().Equals("0") || text.Equals("") || text.Equals("NA")) ? "Mode/Terms of Payment" : "Stamped On");
					text = ((this.txtVehicleNo.Text.Trim().Equals("") || this.txtVehicleNo.Text.Trim().Equals("NA")) ? "" : "Vehicle No");
					pdfPCell = new PdfPCell(new Phrase(work, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = (text.Equals("") ? 2 : 1);
					pdfPTable.AddCell(pdfPCell);
					if (!text.Equals(""))
					{
						pdfPCell = new PdfPCell(new Phrase(text, italicFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPTable.AddCell(pdfPCell);
					}
					// The stamp text must hold a '/' followed by an integer. The next stamping
					// repeats the first part and adds one to the second, so "5/7" prints "5/7.
					// Next Stamping on 5/8".
					if (work.Contains("Stamped"))
					{
						parts = this.txtStamped.Text.Split(new char[] { '/' });
						work = string.Concat(new string[]
						{
							this.txtStamped.Text,
							". Next Stamping on ",
							parts[0],
							"/",
							(int.Parse(parts[1]) + 1).ToString()
						});
					}
					else
					{
						// The payment text comes from cmbMode.Tag, which the registry loop filled
						// from pmodeInSpecialPdf.
						work = (printPaymentMode ? this.cmbMode.Tag.ToString() : " ");
					}
					pdfPCell = new PdfPCell(new Phrase(work, secondLineFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = (text.Equals("") ? 2 : 1);
					pdfPTable.AddCell(pdfPCell);
					if (!text.Equals(""))
					{
						pdfPCell = new PdfPCell(new Phrase(this.txtVehicleNo.Text, secondLineFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPTable.AddCell(pdfPCell);
					}
					pdfPCell = new PdfPCell(new Phrase("Terms of Delivery/Service", italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 3;
					pdfPTable.AddCell(pdfPCell);
					text = "1 Year warranty for weighing machine & 6 months for battery. No warranty for consumables";
					// The fixed warranty text shows unless txtStamped.Tag is "0", which prints a
					// blank line instead.
					pdfPCell = new PdfPCell(new Phrase(this.txtStamped.Tag.ToString().Equals("0") ? "\n" : text, italicFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.Colspan = 3;
					pdfPTable.AddCell(pdfPCell);
				}

				// Item table. Its first row is a borderless blank spanning every column and its
				// second row holds the captions.
				PdfPTable pdfPTable2 = new PdfPTable(columnCount);
				pdfPTable2.WidthPercentage = 100f;
				pdfPCell = new PdfPCell(new Phrase("", contentFont));
				pdfPCell.BorderWidth = 0f;
				pdfPCell.Colspan = columnCount;
				pdfPTable2.AddCell(pdfPCell);
				string[] captions = new string[columnCount];
				float[] widths = new float[columnCount];
				captions[0] = slNoCaption;
				// The serial number column is wider (1 instead of 0.6) when an Arabic caption is
				// printed there.
				widths[0] = (this.chkArabicColumnCap.Checked && CModule.isArabic(slNoCaption)) ? 1f : 0.6f;
				colIndex = 1;
				if (!this.showCode.Equals("N"))
				{
					captions[colIndex] = this.showCode.Equals("H") ? hsnCodeCaption : "Code";
					widths[colIndex] = codeWidth;
					colIndex++;
				}
				if (printCrate)
				{
					captions[colIndex] = "N/Rate";
					widths[colIndex] = rateWidth;
					colIndex++;
				}
				if (showMrp)
				{
					captions[colIndex] = "MRP";
					widths[colIndex] = rateWidth;
					colIndex++;
				}
				// Width 0 for now; it becomes the leftover space once all other widths are known.
				particularsIndex = colIndex;
				captions[colIndex] = particularsCaption;
				widths[colIndex] = 0f;
				colIndex++;
				captions[colIndex] = qtyCaption;
				widths[colIndex] = qtyWidth;
				colIndex++;
				if (showUnit)
				{
					captions[colIndex] = unitCaption;
					widths[colIndex] = unitWidth;
					colIndex++;
				}
				if (printBillType.Equals("1") && this.spgType != 2)
				{
					captions[colIndex] = "B/T";
					widths[colIndex] = 1f;
					colIndex++;
				}
				if (showTaxRateColumn)
				{
					captions[colIndex] = vatRateCaption + "[%]";
					widths[colIndex] = taxRateWidth;
					colIndex++;
				}
				captions[colIndex] = rateCaption;
				widths[colIndex] = rateWidth;
				colIndex++;
				if (showGross)
				{
					captions[colIndex] = "Gr.Amt";
					widths[colIndex] = totalWidth;
					colIndex++;
				}
				if (printDiscRate)
				{
					captions[colIndex] = "Disc [%]";
					widths[colIndex] = taxRateWidth;
					colIndex++;
				}
				if (showDiscount)
				{
					captions[colIndex] = "Disc";
					// Discount, split tax and cess columns are 0.4 narrower than the total column,
					// and the net column is 0.1 narrower.
					widths[colIndex] = totalWidth - 0.4f;
					colIndex++;
				}
				if (showNetValue && taxBill)
				{
					captions[colIndex] = netAmountCaption;
					widths[colIndex] = totalWidth - 0.1f;
					colIndex++;
				}
				if (sgstCgstInColumn && taxBill)
				{
					captions[colIndex] = "CGST";
					widths[colIndex] = totalWidth - 0.4f;
					colIndex++;
				}
				if (showTaxSeperately.Equals("C") && taxBill)
				{
					captions[colIndex] = (sgstCgstInColumn ? "SGST" : vatCaption);
					widths[colIndex] = totalWidth - 0.4f;
					colIndex++;
				}
				if (showCess)
				{
					captions[colIndex] = "Cess";
					widths[colIndex] = totalWidth - 0.4f;
					colIndex++;
				}
				if (showBatch)
				{
					captions[colIndex] = "Batch#";
					widths[colIndex] = batchWidth;
					colIndex++;
					captions[colIndex] = "Expry";
					widths[colIndex] = 1.2f;
					colIndex++;
				}
				captions[colIndex] = this.colTotalCap;
				widths[colIndex] = totalWidth;
				colIndex++;
				if (this.showFree)
				{
					captions[colIndex] = "Free";
					widths[colIndex] = 1f;
					colIndex++;
				}
				for (colIndex = 0; colIndex < columnCount; colIndex++)
				{
					widthSum += widths[colIndex];
				}
				// Widths are relative, and 15.75 equals the header grid's 7.75 + 4 + 4. Example:
				// serial 0.6, quantity 1.0, rate 1.5 and total 2.0 sum to 5.1, leaving 10.65 for
				// particulars. The other widths must total less than 15.75 for particulars to get
				// a positive width.
				widths[particularsIndex] = 15.75f - widthSum;
				pdfPTable2.SetWidths(widths);
				for (colIndex = 0; colIndex < columnCount; colIndex++)
				{
					// Caption cells switch to the Arabic font and right-to-left only when
					// chkArabicColumnCap is checked and the caption is Arabic.
					text = captions[colIndex];
					pdfPCell = new PdfPCell(new Phrase(text, secondLineFont));
					if (this.chkArabicColumnCap.Checked && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicSecondLineFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					// Only the last cell in a row gets a right border; the others rely on the next
					// cell's left border, so lines are not doubled. The same pattern repeats in
					// every row below.
					pdfPCell.BorderWidthRight = ((colIndex + 1 == columnCount) ? 0.1f : 0f);
					if (printHeader.Substring(2, 1).Equals("1"))
					{
						pdfPCell.BackgroundColor = BaseColor.LIGHT_GRAY;
					}
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable2.AddCell(pdfPCell);
				}
				// The header grid goes on the page before the item loop so the first page has it;
				// each page break below adds it again.
				document.Add(pdfPTable);
				// Both the spacer and caption rows repeat at the top of every page the table
				// spills onto, and they survive DeleteBodyRows.
				pdfPTable2.HeaderRows = 2;
				// Every pageSize items a break is inserted before the next item. Example with
				// pageSize 20: at i = 20 the first pass adds a "Page Total.." row, writes the
				// table, clears its body rows, starts a new page and re-adds the header grid. The
				// second pass then adds a "B/f.." row with the same figures to the cleared table,
				// so the next page opens with brought-forward totals.
				for (int i = 0; i < itemCount; i++)
				{
					if (i > 0 && i % pageSize == 0)
					{
						for (int pass = 0; pass < 2; pass++)
						{
							pdfPCell = new PdfPCell(new Phrase("", contentFont));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.BorderWidthRight = 0f;
							pdfPCell.HorizontalAlignment = 1;
							pdfPTable2.AddCell(pdfPCell);
							if (!this.showCode.Equals("N"))
							{
								pdfPCell = new PdfPCell(new Phrase("", codeFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (printCrate)
							{
								pdfPCell = new PdfPCell(new Phrase("", contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showMrp)
							{
								pdfPCell = new PdfPCell(new Phrase("", contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							// The blanks before this cell fill the serial, code, crate and MRP
							// columns; this cell sits in the particulars column.
							pdfPCell = new PdfPCell(new Phrase(pass == 0 ? "Page Total.." : "B/f..", contentFont));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.BorderWidthRight = 0f;
							pdfPTable2.AddCell(pdfPCell);
							// The quantity total is shown only when showQuantityTotal is "1"; the
							// unit column shows the bag total only when bags go in that column.
							pdfPCell = new PdfPCell(new Phrase(showQuantityTotal.Equals("1") ? totalQty.ToString() : "", contentFont));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.BorderWidthRight = 0f;
							pdfPCell.HorizontalAlignment = 2;
							pdfPTable2.AddCell(pdfPCell);
							if (showUnit)
							{
								text = (showQuantityTotal.Equals("1") && bagInUnitColumn) ? totalBags.ToString() : "";
								pdfPCell = new PdfPCell(new Phrase(text, contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = (!bagInUnitColumn ? 0 : 1);
								pdfPTable2.AddCell(pdfPCell);
							}
							if (printBillType.Equals("1") && this.spgType != 2)
							{
								pdfPCell = new PdfPCell(new Phrase("", contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showTaxRateColumn)
							{
								pdfPCell = new PdfPCell(new Phrase("", contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							// The rate column stays blank in summary rows.
							pdfPCell = new PdfPCell(new Phrase("", contentFont));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.BorderWidthRight = 0f;
							pdfPCell.HorizontalAlignment = 2;
							pdfPTable2.AddCell(pdfPCell);
							if (showGross)
							{
								pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalGross), contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = 2;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (printDiscRate)
							{
								pdfPCell = new PdfPCell(new Phrase("", contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showDiscount)
							{
								pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalDisc), contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = 2;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showNetValue && taxBill)
							{
								pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalNet), contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = 2;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (sgstCgstInColumn && taxBill)
							{
								pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalCgst), contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = 2;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showTaxSeperately.Equals("C") && taxBill)
							{
								pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalTax), contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = 2;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showCess)
							{
								pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalCess), contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPCell.HorizontalAlignment = 2;
								pdfPTable2.AddCell(pdfPCell);
							}
							if (showBatch)
							{
								pdfPCell = new PdfPCell(new Phrase("", codeFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
								pdfPCell = new PdfPCell(new Phrase("", codeFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.BorderWidthRight = 0f;
								pdfPTable2.AddCell(pdfPCell);
							}
							// The running grand total fills the total column; a Free column, if
							// present, shows the header text of g2's fr column rather than an
							// amount.
							pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grandTotal), contentFont));
							pdfPCell.BorderWidth = 0.1f;
							pdfPCell.BorderWidthRight = (this.showFree ? 0f : 0.1f);
							pdfPCell.HorizontalAlignment = 2;
							pdfPTable2.AddCell(pdfPCell);
							if (this.showFree)
							{
								pdfPCell = new PdfPCell(new Phrase(this.g2.Columns[fr].HeaderText, contentFont));
								pdfPCell.BorderWidth = 0.1f;
								pdfPCell.HorizontalAlignment = 1;
								pdfPTable2.AddCell(pdfPCell);
							}
							// DeleteBodyRows keeps the two header rows, so the same table carries
							// on onto the next page without redefining its columns.
							if (pass == 0)
							{
								document.Add(pdfPTable2);
								pdfPTable2.DeleteBodyRows();
								document.NewPage();
								document.Add(pdfPTable);
							}
						}
					}
					// Batch and expiry reset to a space for each row. Expiry is taken only when
					// the bh cell is neither empty nor "NA", and a "NA" batch prints as empty.
					row = this.g1.Rows[i];
					batch = " ";
					expiry = " ";
					if (row.Cells[bh].Value.ToString() != "")
					{
						if (row.Cells[bh].Value.ToString() != "" && row.Cells[bh].Value.ToString() != "NA")
						{
							expiry = row.Cells[ey].Value.ToString();
						}
						batch = (row.Cells[bh].Value.ToString() == "NA") ? "" : row.Cells[bh].Value.ToString().Trim();
					}
					// Names are title-cased only when chkMRsearch.Tag, filled from
					// itemNameInBlock, is "0"; any other value prints them as entered.
					text = (this.chkMRsearch.Tag.ToString().Equals("0") ? textInfo.ToTitleCase(textInfo.ToLower(row.Cells[it].Value.ToString())) : row.Cells[it].Value.ToString());
					// When btnPdfPrintS.Tag does not start with "N" and the cyh cell is neither
					// "VH" nor "SV", the cc value is bracketed before the name if the tag starts
					// with "B" and after it otherwise; "soap" with cc "A1" becomes "[A1] Soap".
					// "VH" rows with a batch other than "NA" get the batch text appended unless it
					// contains "MRP". Other rows append xtraProdNoShort and the cn value in
					// brackets when cn is filled.
					if (!this.btnPdfPrintS.Tag.ToString().Substring(0, 1).Equals("N") && !row.Cells[cyh].Value.ToString().Equals("VH") && !row.Cells[cyh].Value.ToString().Equals("SV"))
					{
						work = row.Cells[cc].Value.ToString().Equals("") ? "" : ("[" + row.Cells[cc].Value.ToString() + "] ");
						itemText = (this.btnPdfPrintS.Tag.ToString().Substring(0, 1).Equals("B") ? (work + text) : (text + " " + work.Trim()));
					}
					else if (row.Cells[cyh].Value.ToString().Equals("VH") && !row.Cells[bh].Value.ToString().Equals("NA"))
					{
						itemText = text + (row.Cells[bh].Value.ToString().Contains("MRP") ? "" : (" " + row.Cells[bh].Value.ToString()));
					}
					else
					{
						string extra;
						if (!row.Cells[cn].Value.ToString().Trim().Equals(""))
						{
							extra = string.Concat(new string[] { " [", this.xtraProdNoShort, " ", row.Cells[cn].Value.ToString(), "]" });
						}
						else
						{
							extra = "";
						}
						itemText = text + extra;
					}
					// Asterisks are removed from every item description.
					itemText = itemText.Replace("*", "");
					// The quantity text gains the uph cell's value when showUnitWithQty is "1".
					qtyText = row.Cells[qy].Value.ToString() + (showUnitWithQty.Equals("1") ? (" " + row.Cells[uph].Value.ToString()) : "");
					// Tax is formatted with fmtStr, and when split into columns it is divided by
					// sGSTshare. With tax 18 and a share of 60, CGST gets 7.2 and the tax column
					// 10.8; with a share of 50 each gets 9.
					taxText = (row.Cells[tx].Value.ToString().Equals("") ? "0" : row.Cells[tx].Value.ToString());
					taxText = string.Format(this.fmtStr, float.Parse(taxText));
					cgstText = "0";
					if (sgstCgstInColumn)
					{
						cgstText = string.Format(this.fmtStr, float.Parse(taxText) * (100f - float.Parse(this.sGSTshare)) / 100f);
						taxText = string.Format(this.fmtStr, float.Parse(taxText) * float.Parse(this.sGSTshare) / 100f);
					}
					taxRateText = (row.Cells[txh].Value.ToString().Equals("") ? "0" : row.Cells[txh].Value.ToString());
					rateText = string.Format(this.fmtStr, float.Parse(row.Cells[rt].Value.ToString()));
					crateRate = (row.Cells[cr].Value.ToString().Equals("") ? "0" : row.Cells[cr].Value.ToString());
					mrpText = (row.Cells[rmp].Value.ToString().Equals("") ? "0" : row.Cells[rmp].Value.ToString());
					cessText = (row.Cells[cs].Value.ToString().Equals("") ? "0" : row.Cells[cs].Value.ToString());
					// When tax is collected, the rate differs from the MRP and tax is not shown
					// separately ("N"), the printed rate becomes tax-inclusive with the cess
					// spread per unit. Rate 100, tax rate 5 and cess 10 on a quantity of 2 gives
					// 100 + 5 + 5 = 110.
					if (this.collectTax && float.Parse(rateText) != float.Parse(mrpText) && showTaxSeperately.Equals("N"))
					{
						rateText = string.Format(this.fmtStr, float.Parse(rateText) + float.Parse(rateText) * float.Parse(taxRateText) / 100f + float.Parse(cessText) / float.Parse(row.Cells[qy].Value.ToString()));
					}
					// Gross uses the possibly adjusted rate: quantity 2 at 110 gives 220; with a
					// 20 discount the net is 200.
					grossText = string.Format(this.fmtStr, float.Parse(row.Cells[qy].Value.ToString()) * float.Parse(rateText));
					discText = (row.Cells[dc].Value.ToString().Equals("") ? "0" : row.Cells[dc].Value.ToString());
					discText = string.Format(this.fmtStr, float.Parse(discText));
					cessText = string.Format(this.fmtStr, float.Parse(cessText));
					netText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText));
					mrpText = string.Format(this.fmtStr, float.Parse(mrpText));
					// Line total: spgType 0 documents without tax parameters, and "S" or "N" tax
					// display, print gross minus discount. "C" adds both tax parts and, when
					// printCess is on, the cess. Example: 220 gross, 20 discount, 9 CGST and 9
					// SGST give 218, or 228 with a cess of 10.
					if (!this.taxParamsEstQtn && this.spgType == 0)
					{
						lineTotalText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText));
					}
					else if (showTaxSeperately.Equals("C"))
					{
						lineTotalText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText) + float.Parse(taxText) + float.Parse(cgstText) + (printCess ? float.Parse(cessText) : 0f));
					}
					else if (showTaxSeperately.Equals("S") || showTaxSeperately.Equals("N"))
					{
						lineTotalText = string.Format(this.fmtStr, float.Parse(grossText) - float.Parse(discText));
					}
					// Totals add the formatted strings parsed back to floats, so each line
					// contributes the value as printed through fmtStr.
					totalQty += float.Parse(row.Cells[qy].Value.ToString());
					totalDisc += float.Parse(discText);
					totalTax += float.Parse(taxText);
					totalGross += float.Parse(grossText);
					totalNet += float.Parse(netText);
					totalCgst += float.Parse(cgstText);
					totalCess += float.Parse(cessText);
					grandTotal += float.Parse(lineTotalText);
					// Serial numbers run from 1 to itemCount across all pages.
					pdfPCell = new PdfPCell(new Phrase((i + 1).ToString(), contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					// With horizontal lines off, top and bottom borders are removed so rows merge
					// into continuous columns; every body cell repeats this test.
					if (!horizontalLines)
					{
						pdfPCell.BorderWidthTop = 0f;
						pdfPCell.BorderWidthBottom = 0f;
					}
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable2.AddCell(pdfPCell);
					if (!this.showCode.Equals("N"))
					{
						// showCode "C" prints the ic cell, "H" the hs cell and any other value the
						// cc cell.
						text = (this.showCode.Equals("C") ? row.Cells[ic].Value.ToString() : (this.showCode.Equals("H") ? row.Cells[hs].Value.ToString() : row.Cells[cc].Value.ToString()));
						pdfPCell = new PdfPCell(new Phrase(text, codeFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPTable2.AddCell(pdfPCell);
					}
					if (printCrate)
					{
						pdfPCell = new PdfPCell(new Phrase(crateRate, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showMrp)
					{
						pdfPCell = new PdfPCell(new Phrase(mrpText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					pdfPCell = new PdfPCell(new Phrase(itemText, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					// With Arabic or both-language item names, the xnh cell leads, and the English
					// text follows it when both languages are chosen or the xnh value is "0"; the
					// cell prints right to left.
					if (this.optArabic.Checked || this.optBoth.Checked)
					{
						text = row.Cells[xnh].Value.ToString();
						itemText = text + ((this.optBoth.Checked || text.Equals("0")) ? (" " + itemText) : "");
						pdfPCell = new PdfPCell(new Phrase(itemText.Trim(), arabicContentFont));
						pdfPCell.RunDirection = 3;
					}
					if (!horizontalLines)
					{
						pdfPCell.BorderWidthTop = 0f;
						pdfPCell.BorderWidthBottom = 0f;
					}
					pdfPTable2.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase(qtyText, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					if (!horizontalLines)
					{
						pdfPCell.BorderWidthTop = 0f;
						pdfPCell.BorderWidthBottom = 0f;
					}
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					if (showUnit)
					{
						// The unit column shows the ut cell, or the bg cell when bags go in that
						// column. Whenever the column is shown, bg is added to totalBags, parsed
						// as an integer with empty treated as 0.
						text = !bagInUnitColumn ? row.Cells[ut].Value.ToString() : row.Cells[bg].Value.ToString();
						pdfPCell = new PdfPCell(new Phrase(text, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = (!bagInUnitColumn ? 0 : 1);
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPTable2.AddCell(pdfPCell);
						text = row.Cells[bg].Value.ToString().Equals("") ? "0" : row.Cells[bg].Value.ToString();
						totalBags += int.Parse(text);
					}
					if (printBillType.Equals("1") && this.spgType != 2)
					{
						pdfPCell = new PdfPCell(new Phrase(row.Cells[btp].Value.ToString(), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showTaxRateColumn)
					{
						pdfPCell = new PdfPCell(new Phrase(taxRateText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 1;
						pdfPTable2.AddCell(pdfPCell);
					}
					// On order forms (Tag containing "odr" in any case) with rateAsNRateInOrder
					// on, the rate column shows the cr value instead of the computed rate.
					pdfPCell = new PdfPCell(new Phrase((this.Tag.ToString().ToLower().Contains("odr") && rateAsNRateInOrder) ? crateRate : rateText, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					if (!horizontalLines)
					{
						pdfPCell.BorderWidthTop = 0f;
						pdfPCell.BorderWidthBottom = 0f;
					}
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					if (showGross)
					{
						pdfPCell = new PdfPCell(new Phrase(grossText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (printDiscRate)
					{
						pdfPCell = new PdfPCell(new Phrase(row.Cells[dr].Value.ToString(), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 1;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showDiscount)
					{
						pdfPCell = new PdfPCell(new Phrase(discText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showNetValue && taxBill)
					{
						pdfPCell = new PdfPCell(new Phrase(netText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (sgstCgstInColumn && taxBill)
					{
						pdfPCell = new PdfPCell(new Phrase(cgstText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showTaxSeperately.Equals("C") && taxBill)
					{
						pdfPCell = new PdfPCell(new Phrase(taxText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showCess)
					{
						// The cess cell prints the cs cell as entered, while the total row uses
						// the formatted sum.
						pdfPCell = new PdfPCell(new Phrase(row.Cells[cs].Value.ToString(), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showBatch)
					{
						pdfPCell = new PdfPCell(new Phrase(batch, codeFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPTable2.AddCell(pdfPCell);
						pdfPCell = new PdfPCell(new Phrase(expiry, codeFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 1;
						pdfPTable2.AddCell(pdfPCell);
					}
					// The line total cell closes the row on the right unless a Free column follows
					// it.
					pdfPCell = new PdfPCell(new Phrase(lineTotalText, contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = (this.showFree ? 0f : 0.1f);
					if (!horizontalLines)
					{
						pdfPCell.BorderWidthTop = 0f;
						pdfPCell.BorderWidthBottom = 0f;
					}
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					if (this.showFree)
					{
						pdfPCell = new PdfPCell(new Phrase(row.Cells[fr].Value.ToString(), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						if (!horizontalLines)
						{
							pdfPCell.BorderWidthTop = 0f;
							pdfPCell.BorderWidthBottom = 0f;
						}
						pdfPCell.HorizontalAlignment = 1;
						pdfPTable2.AddCell(pdfPCell);
					}
				}
				// Rows after the items are added only when there is at least one item. With the QR
				// code boxed, one row carries the image in the second column, which is why the
				// blank loop starts at column 2.
				if (itemCount > 0)
				{
					if (printQrCode && qrCodeInBox && isBill)
					{
						pdfPCell = new PdfPCell(new Phrase(" ", secondLineFont));
						pdfPCell.BorderWidth = 0f;
						pdfPCell.BorderWidthLeft = 0.1f;
						pdfPTable2.AddCell(pdfPCell);
						pdfPCell = new PdfPCell(image);
						pdfPCell.BorderWidth = 0f;
						pdfPCell.BorderWidthLeft = 0.1f;
						pdfPCell.Padding = 1f;
						pdfPTable2.AddCell(pdfPCell);
						for (colIndex = 2; colIndex < columnCount; colIndex++)
						{
							pdfPCell = new PdfPCell(new Phrase(" ", secondLineFont));
							pdfPCell.BorderWidth = 0f;
							pdfPCell.BorderWidthLeft = 0.1f;
							pdfPCell.BorderWidthRight = ((colIndex + 1 == columnCount) ? 0.1f : 0f);
							pdfPTable2.AddCell(pdfPCell);
						}
					}
					// Blank filler rows keep the table at least fixedLines rows tall: with
					// fixedLines 15 and 6 items, 9 filler rows are added, and none are added once
					// the items reach that count.
					for (int fillerRow = itemCount; fillerRow < int.Parse(fixedLines); fillerRow++)
					{
						for (colIndex = 0; colIndex < columnCount; colIndex++)
						{
							pdfPCell = new PdfPCell(new Phrase("\n", secondLineFont));
							pdfPCell.BorderWidth = 0f;
							pdfPCell.BorderWidthLeft = 0.1f;
							pdfPCell.BorderWidthRight = ((colIndex + 1 == columnCount) ? 0.1f : 0f);
							pdfPTable2.AddCell(pdfPCell);
						}
					}
				}
				// Two rows, CGST then SGST, print the same amount and each adds it to grandTotal.
				// Because the CGST column needs tax display "C", totalCgst is 0 here and the
				// amount comes from findSGSTandCGST(false); if that returns 9, the grand total
				// rises by 18.
				if (showTaxSeperateNbox && showTaxSeperately.Equals("S") && isBill)
				{
					for (int taxRow = 1; taxRow <= 2; taxRow++)
					{
						text = "";
						work = string.Format(this.fmtStr, (totalCgst > 0f) ? totalCgst : this.findSGSTandCGST(false));
						grandTotal += float.Parse(work);
						for (colIndex = 0; colIndex < columnCount; colIndex++)
						{
							// Only the particulars column gets a label and only the last column
							// gets the amount; every other cell is blank with side borders, and
							// text is cleared after each cell.
							if (colIndex == particularsIndex || colIndex == columnCount - 1)
							{
								text = (colIndex == particularsIndex) ? ((taxRow == 1) ? "Total CGST Amount" : "Total SGST Amount") : work;
							}
							pdfPCell = new PdfPCell(new Phrase(text, contentItalicFont));
							pdfPCell.BorderWidth = 0f;
							pdfPCell.HorizontalAlignment = ((colIndex == columnCount - 1) ? 2 : 0);
							pdfPCell.BorderWidthLeft = 0.1f;
							pdfPCell.BorderWidthRight = ((colIndex + 1 == columnCount) ? 0.1f : 0f);
							pdfPTable2.AddCell(pdfPCell);
							text = "";
						}
					}
				}
				// Grand-total row, laid out in the same column order as the captions; the
				// particulars cell holds gtRowParticularsCaption in bold.
				if (itemCount > 0)
				{
					pdfPCell = new PdfPCell(new Phrase("", contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					pdfPCell.HorizontalAlignment = 1;
					pdfPTable2.AddCell(pdfPCell);
					if (!this.showCode.Equals("N"))
					{
						pdfPCell = new PdfPCell(new Phrase("", codeFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (printCrate)
					{
						pdfPCell = new PdfPCell(new Phrase("", contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showMrp)
					{
						pdfPCell = new PdfPCell(new Phrase("", contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
					}
					text = gtRowParticularsCaption;
					pdfPCell = new PdfPCell(new Phrase(text, contentBoldFont));
					if (isArabic && CModule.isArabic(text))
					{
						pdfPCell = new PdfPCell(new Phrase(text, arabicBoldFont));
						pdfPCell.RunDirection = 3;
					}
					pdfPCell.BorderWidth = 0.1f;
					pdfPTable2.AddCell(pdfPCell);
					pdfPCell = new PdfPCell(new Phrase(showQuantityTotal.Equals("1") ? totalQty.ToString() : "", contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					if (showUnit)
					{
						text = (showQuantityTotal.Equals("1") && bagInUnitColumn) ? totalBags.ToString() : "";
						pdfPCell = new PdfPCell(new Phrase(text, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = (!bagInUnitColumn ? 0 : 1);
						pdfPTable2.AddCell(pdfPCell);
					}
					if (printBillType.Equals("1") && this.spgType != 2)
					{
						pdfPCell = new PdfPCell(new Phrase("", contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showTaxRateColumn)
					{
						pdfPCell = new PdfPCell(new Phrase("", contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
					}
					pdfPCell = new PdfPCell(new Phrase("", contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.BorderWidthRight = 0f;
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					if (showGross)
					{
						pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalGross), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (printDiscRate)
					{
						pdfPCell = new PdfPCell(new Phrase("", contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showDiscount)
					{
						pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalDisc), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showNetValue && taxBill)
					{
						pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalNet), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (sgstCgstInColumn && taxBill)
					{
						pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalCgst), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showTaxSeperately.Equals("C") && taxBill)
					{
						pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalTax), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showCess)
					{
						pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, totalCess), contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 2;
						pdfPTable2.AddCell(pdfPCell);
					}
					if (showBatch)
					{
						pdfPCell = new PdfPCell(new Phrase("", codeFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
						pdfPCell = new PdfPCell(new Phrase("", codeFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPTable2.AddCell(pdfPCell);
					}
					// This grand total includes any separate CGST and SGST rows added above.
					pdfPCell = new PdfPCell(new Phrase(string.Format(this.fmtStr, grandTotal), contentFont));
					pdfPCell.BorderWidth = 0.1f;
					pdfPCell.HorizontalAlignment = 2;
					pdfPTable2.AddCell(pdfPCell);
					if (this.showFree)
					{
						pdfPCell = new PdfPCell(new Phrase(this.g2.Columns[fr].HeaderText, contentFont));
						pdfPCell.BorderWidth = 0.1f;
						pdfPCell.BorderWidthRight = 0f;
						pdfPCell.HorizontalAlignment = 1;
						pdfPTable2.AddCell(pdfPCell);
					}
				}
				// The footer is built as two tables by pdfCommonBottomArea, called with identical
				// arguments except the leading flag (true for the first, false for the second) and
				// with the grandTotal that already includes any separate tax rows.
				PdfPTable pdfPTable3 = this.pdfCommonBottomArea(true, grandTotal, netTotalAreaInBorder, totalWidth, showTaxSeperateNbox, showTaxSeperately, taxSumCaption, netTotalAreaRalign, contentFont, font11Bold, arabic12Font, font7, secondLineFont, font12Bold, font9, arabicContentFont, mrp2GrandTotal, netTotalRalign, printNetTotalOnSameNetGt, gtParticularsCaption, savedRsCaption, grandTotalInWords, currency2, currency3, showSavedRs, showPaidBalance, showTaxAndNonTaxSum, printSalesman, showTaxAsSimpleSum, sGSTcGSTAsSum, totalTax, greetings, greetingsFont, totalCgst, vatCaption, bankDetails, authorisedCaption, authorisedCaption2, showTaxRatewise, itemCount, showDeclaration, showHSNwise, font9Bold, font8, declarationLine1, declarationLine2, showDeclarationG, gstDeclaration, showTakenBy, printedByCaption, softwareBy, receivedBy, showCustomerBalance, false);
				PdfPTable pdfPTable4 = this.pdfCommonBottomArea(false, grandTotal, netTotalAreaInBorder, totalWidth, showTaxSeperateNbox, showTaxSeperately, taxSumCaption, netTotalAreaRalign, contentFont, font11Bold, arabic12Font, font7, secondLineFont, font12Bold, font9, arabicContentFont, mrp2GrandTotal, netTotalRalign, printNetTotalOnSameNetGt, gtParticularsCaption, savedRsCaption, grandTotalInWords, currency2, currency3, showSavedRs, showPaidBalance, showTaxAndNonTaxSum, printSalesman, showTaxAsSimpleSum, sGSTcGSTAsSum, totalTax, greetings, greetingsFont, totalCgst, vatCaption, bankDetails, authorisedCaption, authorisedCaption2, showTaxRatewise, itemCount, showDeclaration, showHSNwise, font9Bold, font8, declarationLine1, declarationLine2, showDeclarationG, gstDeclaration, showTakenBy, printedByCaption, softwareBy, receivedBy, showCustomerBalance, false);
				// Order on the page: item table, the two footer tables, then the QR code when it
				// is not boxed.
				document.Add(pdfPTable2);
				document.Add(pdfPTable3);
				document.Add(pdfPTable4);
				// An unboxed QR code on a service-only bill with the GST declaration enabled goes
				// into a five-column table with the declaration under it; otherwise the image is
				// added on its own.
				if (printQrCode && !qrCodeInBox && isBill)
				{
					if (this.serviceOnly && showDeclarationG)
					{
						PdfPTable qrTable = new PdfPTable(5);
						qrTable.WidthPercentage = 100f;
						pdfPCell = new PdfPCell(image);
						pdfPCell.Colspan = 3;
						pdfPCell.BorderWidth = 0f;
						qrTable.AddCell(pdfPCell);
						pdfPCell = new PdfPCell(new Phrase(" ", font8));
						pdfPCell.Colspan = 2;
						pdfPCell.BorderWidth = 0f;
						qrTable.AddCell(pdfPCell);
						text = gstDeclaration;
						pdfPCell = new PdfPCell(new Phrase(text, font8));
						if (isArabic && CModule.isArabic(text))
						{
							pdfPCell = new PdfPCell(new Phrase(text, arabicSmallFont));
							pdfPCell.RunDirection = 3;
						}
						pdfPCell.BorderWidth = 0f;
						pdfPCell.VerticalAlignment = 0;
						pdfPCell.Colspan = 3;
						qrTable.AddCell(pdfPCell);
						pdfPCell = new PdfPCell(new Phrase(" ", font8));
						pdfPCell.Colspan = 2;
						pdfPCell.BorderWidth = 0f;
						qrTable.AddCell(pdfPCell);
						document.Add(qrTable);
					}
					else
					{
						document.Add(image);
					}
				}
				// Closing finishes writing RetailBill.pdf; it must happen before the file is
				// launched below.
				document.Close();
				this.mainPgbar.Value = 199;
				Process process = new Process();
				// Set back to true after the file is closed, since the registry value may have
				// switched page numbers off for this bill only.
				DbModule.showPageNoPdf = true;
				// The status label and mail button point at the saved file, and the mail button is
				// enabled for sending it.
				this.lblPdfName7.Text = "[Bill Saved in]  " + printingMedia + "RetailBill.pdf";
				this.btnSendMail.Text = "[STEP 2] Send Mail [" + this.txtEntryNo.Text + "]";
				this.btnSendMail.Tag = "RetailBill.pdf";
				this.btnSendMail.Enabled = true;
				// The file is opened by its path, so whatever program the machine associates with
				// PDF files shows it.
				ProcessStartInfo startInfo = new ProcessStartInfo(printingMedia + "RetailBill.pdf");
				process.StartInfo = startInfo;
				process.Start();
			}
			catch (Exception ex5)
			{
				// Errors are told apart by the exception text: a file still open elsewhere, a
				// folder without write permission, or any other failure, which is shown in full
				// with the location text from CModule.getLineNoFromErrMsg.
				if (ex5.ToString().Contains("used by another process"))
				{
					MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (ex5.ToString().Contains("required privilege") || ex5.ToString().Contains("UnauthorizedAccess"))
				{
					MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					text = CModule.getLineNoFromErrMsg(ex5.ToString()) + " [Check Language Settings TAB!]";
					if (!text.Equals("NA"))
					{
						MessageBox.Show(ex5.ToString() + " at Line#:" + text, "[DATA ENTRY ERROR!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show(ex5.ToString(), "[Check Language Settings TAB!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			// Reached after success or after an error caught just above; the earlier returns skip
			// it.
			this.mainPgbar.Visible = false;
		}
	}
}
