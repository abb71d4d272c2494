/*
 * Code for a patient search window. A background worker reads the form's controls on the UI thread
 * and builds a SQL SELECT from them. It fills the shared adapter and data set through cmdT, while
 * timer1 keeps the progress bar moving. When the search ends, control passes to cmdSearch_Click.
 * The nationality and state boxes refill their dependent boxes through cmdR, with the formLoaded
 * flag blocking re-entry. A second tab lists patients in grid g2, lets Display# be edited, and
 * writes changed values back through cmdW. Grid g1 can be exported to a PDF that is then opened,
 * or a clicked row can be handed back to the caller through Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{

	public partial class PatientSearch : System.Windows.Forms.Form
	{
	
		/// <summary>
		/// Writes PatientReport.pdf into the folder named by the printingMedia app setting, then
		/// opens it. The file holds two tables: a company and title header, followed by one line
		/// per non-blank row of g1. The path is built by plain concatenation, so the setting must
		/// end with a path separator.
		/// </summary>
		private void btnPrintPdf_Click(object sender, EventArgs e)
		{
            int J = 0;
            int K = 0;
            int L = 0;
            System.Windows.Forms.DataGridViewRow row;


            System.Globalization.TextInfo ti = new System.Globalization.CultureInfo ("en-us",false).TextInfo;

            string printerPath = "", companyTitle = "", companyAddress = "",errMsg="";
            int noOfColumns = 5;
            iTextSharp.text.pdf.PdfPCell xCell;
            System.Data.DataSet matchInfo = new System.Data.DataSet();
            string selCriteria = "From:" + dtpFromDate.Text + " To:" + dtpToDate.Text;
            string reportContentBold = "0";
            int reportContentFontSize = 0;
            string headingText = txtHeading.Text;
            // A4 page with margins of 50 points left, right and top, and 35 points at the bottom.
            iTextSharp.text.Document mdoc=new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 50, 50, 50, 35);
            iTextSharp.text.Font titleFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font footerFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 0);

            iTextSharp.text.Font headingFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font smallTitleFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font smallTitleFont1 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font matchHeadingFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font matchContentFont = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);

            try
			{
                // Company name and second address line are read from companyTable as entryValue
                // rows keyed by fentry, and appear centred at the top of the report.
                companyTitle = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                companyAddress = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printerPath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];

                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // int.Parse throws if reportContentSize is missing or not numeric; the outer catch
                // then shows the exception message and no PDF is written.
                reportContentFontSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));

                // Report rows are bold only when reportContentBold is exactly "1"; any other
                // value, empty included, gives normal weight.
                iTextSharp.text.Font matchContentFont2 = iTextSharp.text.FontFactory.GetFont(DbModule.pdfFontName, reportContentFontSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                iTextSharp.text.pdf.PdfWriter pdfWriter;
                TwoColumnHeaderFooter ev;
                try
                {
                    // FileMode.Create overwrites an earlier report. If the file cannot be created,
                    // the catch just below shows a drive message plus the path and returns, so
                    // nothing further runs.
                    pdfWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(mdoc, new System.IO.FileStream(printerPath + "PatientReport.pdf", System.IO.FileMode.Create));
                    ev = new TwoColumnHeaderFooter();
                    // The page event is attached before Open so the header and footer handler also
                    // covers the first page.
                    pdfWriter.PageEvent = ev;
                    mdoc.Open();
                }

                catch (Exception errorSaveAs)
                { errMsg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]"; System.Windows.Forms.MessageBox.Show(errorSaveAs.ToString().Contains("privilege") ? errMsg : errorSaveAs.Message.ToString() + " " + printerPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                // Header table with five columns; every text cell below spans all five, so each
                // one fills a whole row.
                iTextSharp.text.pdf.PdfPTable oTable = new iTextSharp.text.pdf.PdfPTable(noOfColumns);
                oTable.WidthPercentage = 100;
                iTextSharp.text.pdf.PdfPCell headingCell = new iTextSharp.text.pdf.PdfPCell();
                // The logo is added only when the showCustomerLogo registry entry is "1". It is
                // loaded from Images\LOGO100x60.jpg under the startup folder, drawn 100 by 61
                // points with a 1-point black border, and spans five rows.
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string LogoPath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    // Image.FromFile throws if the logo file is absent; the outer catch reports it
                    // and the report is abandoned.
                    System.Drawing.Image picture = System.Drawing.Image.FromFile(LogoPath);
                    iTextSharp.text.Image CustomerLogo = iTextSharp.text.Image.GetInstance(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
                    CustomerLogo.ScaleAbsolute(100f, 61f);
                    CustomerLogo.Border = iTextSharp.text.Rectangle.RIGHT_BORDER | iTextSharp.text.Rectangle.TOP_BORDER | iTextSharp.text.Rectangle.LEFT_BORDER | iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    CustomerLogo.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    CustomerLogo.BorderWidth = 1f;
                    headingCell = new iTextSharp.text.pdf.PdfPCell(CustomerLogo);
                    headingCell.Rowspan = 5;
                    oTable.AddCell(headingCell);
                }
               
                headingCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyTitle, titleFont));
                headingCell.BorderWidth = 0f; headingCell.Colspan = 5; headingCell.HorizontalAlignment = 1;
                oTable.AddCell(headingCell);
             
                headingCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyAddress, smallTitleFont1));
                headingCell.BorderWidth = 0f; headingCell.Colspan = 5; headingCell.HorizontalAlignment = 1;
                oTable.AddCell(headingCell);
              
                // Three empty full-width rows act as vertical spacing between the address and the
                // report heading.
                for (L = 0 ; L < 3; L++)
                {
                    headingCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", smallTitleFont1));
                    headingCell.BorderWidth = 0f; headingCell.Colspan = 5; headingCell.Rowspan = 2; headingCell.HorizontalAlignment = 1;
                    oTable.AddCell(headingCell);
                }
		
				// Heading text directly followed by the date range in brackets, for example
				// heading "Patients" gives "Patients(From:… To:…)" using the pickers' displayed
				// text.
				headingCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(headingText+"("+ selCriteria+")", headingFont));
				headingCell.BorderWidth=0f;headingCell.Colspan=5; headingCell.HorizontalAlignment=1; 
				oTable.AddCell(headingCell);
                // Two more empty rows separate the heading from the data table.
                for (L = 0; L < 2; L++)
                {
                    headingCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", smallTitleFont1));
                    headingCell.BorderWidth = 0f; headingCell.Colspan = 5; headingCell.Rowspan = 2; headingCell.HorizontalAlignment = 1;
                    oTable.AddCell(headingCell);
                }
		
                iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(noOfColumns);
                // Relative column widths total 15.75, so S# gets about 5% of the page width and
                // Name of Patient about 32%.
                table.WidthPercentage = 100; table.SetWidths(new float[] { 0.75f, 3, 5, 4.5f, 2.5f });
                table.SpacingBefore = 4f;

                // The five headings must match noOfColumns; the loop below indexes this array up
                // to noOfColumns - 1.
                string[] headings = new string[] { "S#", "Ref# - Date", "Name of Patient", "Name of Doctor", "Age - Sex" };		  
				for(K=0;K<noOfColumns;K++)
				{
					headingCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(headings[K]));
					// Light grey background marks the heading row.
					headingCell.BackgroundColor = new iTextSharp.text.BaseColor(0xCC, 0xCC, 0xCC);headingCell.HorizontalAlignment=1;
					table.AddCell(headingCell);
				}
			    // L is reused as the printed serial number, starting at 1. HeaderRows = 1 repeats
			    // the grey heading row at the top of every page the table spills onto.
			    L = 1; table.HeaderRows = 1;
			// Stops one short of RowCount, leaving out the last grid row, which is the empty
			// new-row entry when the grid allows adding rows.
			for(J=0;J<g1.RowCount-1;J++)
			{
				   row=g1.Rows[J];
				  
				   // Rows whose column 1 is empty are skipped and do not advance L. If grid rows
				   // 0, 1 and 2 exist and row 1 is blank, the printout numbers rows 0 and 2 as 1
				   // and 2. A null cell value throws, and the outer catch handles it.
				   if(!row.Cells[1].Value.ToString().Equals(""))
				   {
                       xCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase((L).ToString(), matchContentFont2));
                       xCell.HorizontalAlignment = 1; xCell.VerticalAlignment = 1; table.AddCell(xCell);
                       // Column 15 holds parts joined by ';'. Only the text before the first ';'
                       // is printed, so "a;b" shows as "a".
                       string[] patientDate = (row.Cells[15].Value.ToString().Split(';'));
                       // Ref# - Date cell: the column 1 number, a hyphen, then that first part.
                       xCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[1].Value.ToString() + "-" + patientDate[0], matchContentFont2));
                       xCell.VerticalAlignment = 1; table.AddCell(xCell);
                       xCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[3].Value.ToString(), matchContentFont2));
                       xCell.VerticalAlignment = 1; table.AddCell(xCell);

                       xCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[4].Value.ToString(), matchContentFont2));
                       xCell.VerticalAlignment = 1; table.AddCell(xCell);

                       // Age - Sex cell joins columns 5 and 6 with a hyphen.
                       xCell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[5].Value.ToString() + "-" + row.Cells[6].Value.ToString(), matchContentFont2));
                       xCell.VerticalAlignment = 1; table.AddCell(xCell);
                       L++;
				   }
			}//End of For J Loop (of g1)
		
		
                // Header table first, then the data table, so the company block opens page one.
                mdoc.Add(oTable);
                mdoc.Add(table);
			
                // Close finishes and releases the file before the viewer is started; launching
                // earlier could open an incomplete PDF.
                mdoc.Close();
                System.Diagnostics.Process printReport = new System.Diagnostics.Process();
                // Starting a process on the file path relies on shell execution to open the PDF
                // with whatever program is associated with the file type.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(printerPath + "PatientReport.pdf");
                printReport.StartInfo = startInfo;
                printReport.Start();
			 }//End of Try
				
			catch(Exception pdfError)
			{
                // Failures are sorted by text in the exception's ToString: a locked file asks the
                // user to close the open document; privilege or UnauthorizedAccess text asks for
                // another drive; anything else shows the bare message.
                if (pdfError.ToString().Contains("used by another process"))
                { System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else if (pdfError.ToString().Contains("required privilege") || pdfError.ToString().Contains("UnauthorizedAccess"))
                { System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                else System.Windows.Forms.MessageBox.Show(pdfError.Message.ToString());
			}
			
		}
        /// <summary>
        /// Shows fixed help text describing each search filter in a message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string helpText =
                "I. How to get Patient Details based on Patient No:\n\n" +
                "1. Type Patient No\n" +
                "2. Then Click Search\n\n" +
                "II. How to get Patient Details based on Patient Name:\n\n" +
                "1. Type Patient Name\n" +
                "2. Then Click Search\n\n" +
                "III.  How to get Patient Details based on Department:\n\n" +
                "1. Select Department\n" +
                "2. Then Click Search\n\n" +
                "IV. How to get Patient Details based on Doctor:\n\n" +
                "1. Select Doctor\n" +
                "2. Then Click Search\n\n" +
                "V. How to get Patient Details based on Case:\n\n" +
                "1. Select Case\n" +
                "2. Then Click Search\n\n" +
                "VI. How to get Patient Details based on Phone No:\n\n" +
                "1. Type Phone No\n" +
                "2. Then Click Search\n\n" +
                "VII. How to get Patient Details based on IP No:\n\n" +
                "1.  Type IP No\n" +
                "2. Then Click Search\n\n" +
                "VIII. How to get Patient Details based on Heading Report:\n\n" +
                "1. Type Heading Report\n" +
                "2. Then Click Search\n\n" +
                "IX. How to get Patient Details based on City:\n\n" +
                "1. Select City\n" +
                "2. Then Click Search\n\n" +
                "X. How to get Patient Details based on Place:\n\n" +
                "1. Select Place\n" +
                "2. Then Click Search\n\n" +
                "XI. How to get Patient Details based on State:\n\n" +
                "1. Select State\n" +
                "2. Then Click Search\n\n" +
                "XII. How to get Patient Details based on Nationality:\n\n" +
                "1. Select Nationality\n" +
                "2. Then Click Search\n\n" +
                "XIII. How to get Patient Details based on Age:\n\n" +
                "1. Select Age\n" +
                "2. Then Click Search\n\n" +
                "XIV. How to get Patient Details based on Gender:\n\n" +
                "1. Tick  gender\n" +
                "2. Then Click Search\n\n" +
                "XV.  How to get Patient Details based on OP or IP:\n\n" +
                "1. Tick  OP or Ip\n" +
                "2. Then Click Search\n\n" +
                "XV.How to get Patient Details based on Date:\n\n" +
                "1. S elect Date\n" +
                "2. Then Click Search\n\n";
            MessageBox.Show(helpText, "[Help?]");
        }
        /// <summary>
        /// Reloads the state list for the chosen country through select_states_all_on_country. It
        /// adds the "-Select One-" entry, selects it, then calls the state handler once so that
        /// cities and places follow.
        /// </summary>
        private void cmbNationality_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbState.Items.Clear();
                    // formLoaded is cleared while the list is rebuilt, so selection events raised
                    // by Clear and by setting Text do nothing. It is set back before the explicit
                    // cascade call.
                    formLoaded = false;

                    cmdR.CommandText = "select_states_all_on_country";
                    // cmdR is shared by every lookup, so its parameters are cleared before each
                    // new procedure.
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCountry", System.Data.SqlDbType.VarChar).Value = cmbNationality.Text;
                    System.Data.SqlClient.SqlDataReader stReader = cmdR.ExecuteReader();
                    while (stReader.Read()){cmbState.Items.Add(stReader["fstate"].ToString()); }
                    stReader.Close();

                    // "-Select One-" is added last and selected. bgWorker_DoWork treats this exact
                    // text as "no filter" for the box.
                    cmbState.Items.Add("-Select One-");
                    
                    cmbState.Text = "-Select One-";
                    formLoaded = true; cmbState_SelectedIndexChanged(sender, e);
                }
                catch (Exception selCategoryError) { }
            }
        }
        /// <summary>
        /// Refills the city and place lists for the selected state, each ending with a selected
        /// "-Select One-" entry. Any exception is caught and ignored, leaving the boxes as far as
        /// they were filled.
        /// </summary>
        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formLoaded)
            {
                try
                {
                    cmbPlace.Items.Clear();
                    cmbCity.Items.Clear();
                    cmdR.CommandText = "select_cities_all_on_state";
                    // @pState is added once and kept for the places query below, so both lists use
                    // the same state text.
                    cmdR.Parameters.Clear(); cmdR.Parameters.Add("@pState", System.Data.SqlDbType.VarChar).Value = cmbState.Text;
                    System.Data.SqlClient.SqlDataReader ctReader = cmdR.ExecuteReader();
                    while (ctReader.Read()) { cmbCity.Items.Add(ctReader["city"].ToString()); }
                    ctReader.Close(); cmbCity.Items.Add("-Select One-");
                    
                    cmbCity.Text = "-Select One-";

                    // Only CommandText changes here; the parameter set from the city query is
                    // reused unchanged.
                    cmdR.CommandText = "select_places_all_on_state"; ctReader = cmdR.ExecuteReader();
                    while (ctReader.Read()) { cmbPlace.Items.Add(ctReader["place"].ToString()); }
                    ctReader.Close();
                    cmbPlace.Items.Add("-Select One-");

                    cmbPlace.Text = "-Select One-";

                    DbModule.getSingleFieldT("states", "stateId", "fstate='" + cmbState.Text.Replace("'", "''") + "'");
                    // Reads the dfStateId registry entry through select_entryValue. ExecuteScalar
                    // returns the first column of the first row, and ToString throws if no row
                    // comes back, which lands in the catch.
                    cmdR.CommandText = "select_entryValue";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar, 40).Value = "dfStateId";
                    string stateId = cmdR.ExecuteScalar().ToString();

                }
                catch (Exception selCategoryError) { }
            }
        }
        /// <summary>
        /// When this form was opened for picking a patient, clicking a data row writes the patient
        /// number from column 1 into Tag, prefixed "LabMaster;" or "validEntry;", and closes the
        /// form so the opener can read Tag.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header and the last index is the empty new-row line; both are
                // ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    if (this.Tag.ToString().Contains("LabMaster")) { this.Tag = "LabMaster;" + g1.CurrentRow.Cells[1].Value.ToString(); this.Close(); }
                    else if (this.Tag.ToString().Contains("opNewRegn")) { this.Tag = "validEntry;" + g1.CurrentRow.Cells[1].Value.ToString(); this.Close(); }
                }
            }
            catch (Exception medicineNameError) { }
        }
        /// <summary>
        /// Search for the renumbering tab. It fills g2 from patients with an editable Display#
        /// column, plus hidden original dpNo and patientId columns that btnOK_Click relies on.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            string patientSelectCommand = "",criteria="";
            mainPgbar.Visible = true; mainPgbar.Maximum = 200; mainPgbar.Value = 5;
            System.Data.SqlClient.SqlDataAdapter adp = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            // Dates are built as year-month-day without zero padding; the third of March gives
            // month 3 and day 3.
            string fromDate = dtpFromDate2.Value.Year+"-"+dtpFromDate2.Value.Month+"-"+dtpFromDate2.Value.Day;
            string toDate = dtpToDate2.Value.Year+"-"+dtpToDate2.Value.Month+"-"+dtpToDate2.Value.Day;

            try
            {
                // Age text from date of birth: ten years or more gives "N Ys"; one to nine years
                // gives years and leftover months (30 months gives 30/12 = 2 and 30 - 24 = 6, so
                // "2 Ys 6 Ms"); under a year gives months, else days. The column order fixes the
                // indexes used below: 5 is Display#, 11 the original dpNo, 12 patientId.
                patientSelectCommand ="SELECT 0 'S#'," +
                    "patientNo 'Patient#',patient 'Patient'," +
                    "case " +
                        "when datediff(year,p.dob,current_timestamp)>=10 " +
                            "then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys' " +
                        "when datediff(year,p.dob,current_timestamp)>=1 " +
                            "then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  " +
                                "convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms' " +
                        "when datediff(month,p.dob,current_timestamp)>=1 " +
                            "then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms' " +
                        "else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'Age',sex 'Sex'," +
                    "dpNo 'Display#'," +
                    "p.guardian + case " +
                        "when p.guardian='NA' then '' " +
                        "else ' [' + co + ']' " +
                    "end " +
                    "AS Guardian,p.adress + ',' + city 'Address',place + 'Place'," +
                    "CASE WHEN p.patientType='O' THEN 'Y' ELSE 'N' END AS 'OP',CONVERT(varchar,regDate,3) 'Regn Date',dpNo,patientId " +
                    "FROM patients p " +
                    "LEFT JOIN relations r ON  p.relationId=r.relationId " +
                    "LEFT JOIN cities c ON p.cityId=c.cityId " +
                    "LEFT JOIN places pl ON p.placeId=pl.placeId WHERE";

                // A number range overrides the other filters. If To is empty it is set to From, so
                // a single number searches for itself. The patient type, date and name conditions
                // sit in the else branch and apply only when From is empty.
                if (!txtPatientNoFrom.Text.Equals(""))
                {
                    txtPatientNoTo.Text = txtPatientNoTo.Text.Equals("") ? txtPatientNoFrom.Text : txtPatientNoTo.Text;
                    criteria = criteria + " p.dpNo between '" + txtPatientNoFrom.Text.Replace("'", "''") + "' and '" + txtPatientNoTo.Text.Replace("'", "''") + "'";
                }
                else
                {
                    // Without a number range, types E and U are left out.
                    criteria = criteria + " patientType NOT IN('E','U')";
                

                if (chkDate2.Checked) { criteria = criteria + " and regDate BETWEEN '"+fromDate+"' AND '"+toDate+"'"; }
                if (txtPatient2.Text != "") { criteria = criteria + " AND p.patient LIKE '"+txtPatient2.Text.Replace("'", "''")+"%'"; }
                }
                // Ordering by dpNo then patientId lists patients in display order; otherwise they
                // are ordered by name.
                if (chkOrderByNo2.Checked) { criteria += " ORDER BY p.dpNo,p.patientId"; }
                else { criteria += " ORDER BY p.patient"; }

               cmdT.CommandText = patientSelectCommand + criteria;
                // cmdT is shared with the background search; adp and ds here are locals, separate
                // from that search.
                adp.SelectCommand = cmdT; adp.Fill(ds);

                g2.DataSource = ds.Tables[0];mainPgbar.Maximum = g2.RowCount + 200; mainPgbar.Value = 150;
                // Widths and visibility are set by position, so they depend on the SELECT column
                // order above. Columns 11 and 12 are hidden but still read by btnOK_Click.
                g2.Columns[0].Width = 50; g2.Columns[1].Width = 70; g2.Columns[2].Width = 150; g2.Columns[3].Width = 50; g2.Columns[4].Width = 40;g2.Columns[5].Width = 80; g2.Columns[6].Width = 120; g2.Columns[7].Width = 250; g2.Columns[8].Width = 120; g2.Columns[9].Width = 40; g2.Columns[10].Width = 90; g2.Columns[11].Visible = false;g2.Columns[12].Visible = false;
                // Headers follow the form's labels; the " [A/B/C..]" hint is stripped from the
                // patient label.
                g2.Columns[1].HeaderText = lblPatientNo.Text;
                g2.Columns[2].HeaderText = lblPatient.Text.Replace(" [A/B/C..]", "");

                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The maximum is ten above the row count, so the loop's values, which stop at
                // RowCount - 2, always fit.
                mainPgbar.Maximum = g2.RowCount+10;
                // Replaces the placeholder 0 in S# with 1, 2, 3… in grid order, skipping the last
                // new-row line.
                for (int j=0; j < g2.RowCount - 1; j++)
                {g2.Rows[j].Cells[0].Value = (j + 1).ToString();mainPgbar.Value = j;}
                mainPgbar.Visible = false;
            }
            catch (Exception patientSearchError) { }
        }
        /// <summary>
        /// Each time a cell editor is shown, its key presses are routed to g2_KeyPress.
        /// </summary>
        private void g2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g2_KeyPress);

            }
            catch (Exception setCurlayoutError) { }
        }
        /// <summary>
        /// Letters are turned to upper case. Only column 5 (Display#) accepts input, and only
        /// digits; every other key there, and every key in other columns, is marked handled and
        /// dropped.
        /// </summary>
        private void g2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (g2.CurrentCell.ColumnIndex != 5 || (g2.CurrentCell.ColumnIndex == 5 && !char.IsDigit(e.KeyChar))) { e.Handled = true; }
            }
            catch (Exception g1KeyPressError) { }
        }
        /// <summary>
        /// Writes Display# changes back. A row is sent to update_patients_displayOrder only when
        /// column 5 is not blank and its text differs from the hidden original dpNo in column 11;
        /// patientId comes from column 12. An exception stops the loop, leaves rows already sent
        /// updated, and skips the count message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DataGridViewRow row=null;
            int updateCount = 0;
            try
            {
                cmdW.CommandText = "update_patients_displayOrder";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pPatientId", System.Data.SqlDbType.Int);
                cmdW.Parameters.Add("@pDpNo", System.Data.SqlDbType.Int);
                for (int rowCount = 0; rowCount < g2.RowCount - 1; rowCount++)
                {
                    row = g2.Rows[rowCount];
                    // The comparison is on text: "250" against "250" is skipped, but " 250" counts
                    // as a change even though the trimmed value sent is the same.
                    if (!row.Cells[5].Value.ToString().Trim().Equals("") && !row.Cells[5].Value.ToString().Equals(row.Cells[11].Value.ToString()))
                    {
                        cmdW.Parameters[0].Value = row.Cells[12].Value.ToString();
                        cmdW.Parameters[1].Value = row.Cells[5].Value.ToString().Trim();
                        cmdW.ExecuteNonQuery();
                        updateCount++;
                    }//End of If patient table update
                }//End of For Loop
                MessageBox.Show("OK, [" + updateCount.ToString() + " Entries..]");


            }
            catch (Exception updateError) { }
        }
        /// <summary>
        /// Allows only digits and backspace (character 8) in the From number box.
        /// </summary>
        private void txtPatientNoFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8) { e.Handled = true; }
        }

        /// <summary>
        /// Shows help text on listing a number range and correcting a patient's Display#.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string helpText="[Display S#, which is same as Patient No]\n\n1. How to List Patients having Patient# between 100 and 1000?\n"+
            "Type 100 under From, 1000 under To, then Click [Search]\n\n"+
            "2. One Patient is listed in a wrong positiion, Ex., Patient# 250 is listed below\n"+
            "Patient# 350.  How to correct it?  Change Display# of this patient to 250.\n\n"+
            "3.  How to Change Display# of a Patient?  Simply type in the Cell, and Click [OK].\n\n"+
            "4.  One Patient is not Listed, when Step #1, above is followed, what is to be done?\n"+
            " Type Name of the Patient (in full/partial), Click [Search], then Change Dispaly#";
                    MessageBox.Show(helpText, "[Help?]");
        }

        /// <summary>
        /// Runs on the UI thread. Values reported are between 25 and 200, and the bar throws if a
        /// value falls outside its Minimum to Maximum range.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs doProgress)
        {
            mainPgbar.Value = doProgress.ProgressPercentage;

        }

        /// <summary>
        /// Stops the progress timer, enables Search again, and passes control to cmdSearch_Click,
        /// which runs after the shared data set has been filled by DoWork.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs completeBgWorker)
        {
            try
            { 
                timer1.Enabled = false;
                btnSearch.Enabled = true;
                cmdSearch_Click(sender, new EventArgs());
            }
            catch (Exception processCancelledError) { }
        }

        /// <summary>
        /// Runs on the worker thread. Every control read goes through Invoke, which runs the
        /// delegate on the UI thread and waits for it. The result is left in the shared ds through
        /// adp and cmdT.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs bgLoadLabReports)
        {
            
            string fromDate = "", toDate = "", ageFrom = "", ageTo = "";
            string patient = "", searchCriteria = "";

            string[] criteria;
            string doctorA = "", categoryA = "", placeA = "", cityA = "", stateA = "", nation = "", usar = "";
            this.Invoke((MethodInvoker)delegate
            {
            fromDate = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
            toDate = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;
            ageFrom = dtpAgeFrom.Value.Year + "-" + dtpAgeFrom.Value.Month + "-" + dtpAgeFrom.Value.Day;
            ageTo = dtpAgeTo.Value.Year + "-" + dtpAgeTo.Value.Month + "-" + dtpAgeTo.Value.Day;
            // btnSearch.Tag must hold at least seven ':'-separated values: doctor, category,
            // place, city, state, nationality and user, in that order. This Invoke is outside the
            // try, so a short Tag ends DoWork with the error passed to RunWorkerCompleted.
            criteria = btnSearch.Tag.ToString().Split(':');

            doctorA = criteria[0]; categoryA = criteria[1]; placeA = criteria[2]; cityA = criteria[3]; stateA = criteria[4];
            nation = criteria[5]; usar = criteria[6];
            });
            try
            {
                // ReportProgress needs WorkerReportsProgress to be enabled on bgWorker, otherwise
                // it throws.
                bgWorker.ReportProgress(25);
                
                // patient is still empty here, since it is only set later for ORDER BY, so the
                // third column is always ir.ipNo 'IP#'.
                string dateSelType = patient.Equals("") ? "ir.ipNo 'IP#'" : "CONVERT(varchar,regDate,103) 'Regn Date'";
                // WHERE p.patientId>0 lets every filter below be added as " and …". LEFT JOINs
                // keep patients whose lookup rows are missing. Under SQL Server's default null
                // handling, a missing city, state or country makes the whole Address text null.
                searchCriteria = "SELECT 0 'S#',patientNo 'Patient#'," +
                    dateSelType+",patient 'Patient'," +
                    "employee 'Doctor'," +
                    "case " +
                    "when datediff(year,p.dob,current_timestamp)>=10 " +
                        "then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys' " +
                    "when datediff(year,p.dob,current_timestamp)>=1 " +
                        "then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  " +
                            "convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms' " +
                    "when datediff(month,p.dob,current_timestamp)>=1 " +
                        "then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms' " +
                    "else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'Age'," +

                    "sex 'Sex'," +
                    "p.guardian + case " +
                    "when p.guardian='NA' then '' " +
                    "else ' [' + co + ']' " +
                    "end "+
                    "AS Guardian,p.adress + ',' + city + ',' + fstate + ','+  country 'Address',place + ',' + pin 'Place',PhoneNo 'Phone',Category,CASE WHEN p.patientType='O' THEN 'Y' ELSE 'N' END AS 'OP',p.Remarks," +
					"CONVERT(varchar,regDate,3) + ';' + CONVERT(varchar,regTime,103) 'Regn Date:Time'," +
                    "CONVERT(varchar,admittedDate,103)+ ';' + CONVERT(varchar,admittedTime,103) 'Admitted Date:Time'," +
                    "CONVERT(varchar,DischargeDate,103)+ ';' + CONVERT(varchar,dischargeTime,103) 'Discharged Date:Time',"+
                    "usar 'Modified By',p.patientId FROM patients p " +
                    "LEFT JOIN relations r ON  p.relationId=r.relationId  " +
                    "LEFT JOIN cities c ON p.cityId=c.cityId " +
                    "LEFT JOIN countries cN ON p.countryId=cN.countryId " +
                    "LEFT JOIN categories cT ON p.categoryId= cT.categoryId " +
                    "LEFT JOIN states st ON p.stateId=st.stateId " +
                    "LEFT JOIN places pl ON p.placeId=pl.placeId " +
                    "LEFT JOIN doctors d ON p.doctorId=d.doctorId " +
                    "LEFT JOIN employees em ON p.doctorId=em.employeeId " +
                    "LEFT JOIN users u ON p.lmyUserId=u.userId " +
                    "LEFT JOIN ipRegister ir ON p.ipId=ir.ipId " +
                    "WHERE p.patientId>0";


                // Filters fall into three exclusive modes. If any of patient number, IP number or
                // phone is typed, only those apply. Otherwise, with External ticked, types E or U
                // are selected with optional name and address prefixes. Otherwise the general
                // filters below apply.
                this.Invoke((MethodInvoker)delegate
                {
                if (!txtPatientNo.Text.Equals("") || !txtIpNo.Text.Equals("") || txtPhoneNo.Text != "")
                {
                    if (!txtPatientNo.Text.Equals("")) { searchCriteria = searchCriteria + " and p.patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"; }
                    if (!txtIpNo.Text.Equals("")) { searchCriteria = searchCriteria + " and ir.ipNo='" + txtIpNo.Text.Trim().Replace("'", "''") + "'"; }
                    // Phone matches anywhere inside either the phone or the mobile number.
                    if (txtPhoneNo.Text != "")
                        searchCriteria = searchCriteria + " and (p.phoneNo LIKE '%" + txtPhoneNo.Text.Trim().Replace("'", "''") + "%' OR p.mobileNo LIKE '%" + txtPhoneNo.Text.Trim().Replace("'", "''") + "%')";
                }
                else if (chkExternal.Checked)
                {
                    // External mode selects only patient types E and U, the same ones the renumber
                    // search leaves out.
                    searchCriteria = searchCriteria + " and patientType IN('E','U')";
                    if (txtPatient.Text != "")
                        searchCriteria = searchCriteria + " and p.patient LIKE '" + txtPatient.Text.Trim().Replace("'", "''") + "%'";
                    if (txtAddress.Text != "")
                        searchCriteria = searchCriteria + " and p.adress LIKE '" + txtAddress.Text.Replace("'", "''") + "%'";
                }
                else
                {
                    if (chkDate.Checked) { searchCriteria = searchCriteria + " and regDate BETWEEN '" + fromDate + "' AND '" + toDate + "'"; }
                    // Each combo filter is skipped while its box still reads "-Select One-".
                    if (placeA != "-Select One-") searchCriteria = searchCriteria + " and place='" + placeA.Replace("'", "''") + "'";
                    if (cityA != "-Select One-") searchCriteria = searchCriteria + " and city='" + cityA.Replace("'", "''") + "'";
                    if (stateA != "-Select One-") searchCriteria = searchCriteria + " and fstate='" + stateA.Replace("'", "''") + "'";
                    if (nation != "-Select One-") searchCriteria = searchCriteria + " and country='" + nation.Replace("'", "''") + "'";

                    if (doctorA != "-Select One-") searchCriteria = searchCriteria + " and employee='" + doctorA.Replace("'", "''") + "'";
                    if (categoryA != "-Select One-") searchCriteria = searchCriteria + " and category='" + categoryA.Replace("'", "''") + "'";
                    if (usar != "-Select One-") searchCriteria = searchCriteria + " and usar='" + usar.Replace("'", "''") + "'";
                    if (txtPhoneNo.Text != "") searchCriteria = searchCriteria + " and phoneNo = '" + txtPhoneNo.Text.Replace("'", "''") + "'";
                    // Ticking both or neither of Male and Female adds no sex filter; the OP and IP
                    // pair below works the same way.
                    if (chkMale.Checked && !chkFemale.Checked) { searchCriteria = searchCriteria + " and sex='M'"; }
                    if (!chkMale.Checked && chkFemale.Checked) { searchCriteria = searchCriteria + " and sex='F'"; }
                    if (chkOp.Checked && !chkIp.Checked) { searchCriteria = searchCriteria + " and patientType='O'"; }
                    if (!chkOp.Checked && chkIp.Checked) { searchCriteria = searchCriteria + " and patientType='I'"; }
                    // The age filter compares date of birth against the two age pickers read as
                    // dates.
                    if (chkAge.Checked) searchCriteria = searchCriteria + " and p.dob BETWEEN '" + ageFrom + "' AND '" + ageTo + "'";
                    // Name and address match from the start of the stored text, as prefixes.
                    if (txtPatient.Text != "") searchCriteria = searchCriteria + " and p.patient LIKE '" + txtPatient.Text.Trim().Replace("'", "''") + "%'";
                    if (txtAddress.Text != "") searchCriteria = searchCriteria + " and p.adress LIKE '" + txtAddress.Text.Replace("'", "''") + "%'";
                }//End of Else of Patient No or Phone No


                // By-number ordering takes patientNo from its fourth character on and converts it
                // to int, so "ABC123" sorts as 123. A non-digit in that part makes SQL Server fail
                // the conversion, and the catch ends the search with no rows added.
                patient = optName.Checked ? "p.patient" : "convert(int,substring(patientNo,4,len(patientNo)-3))";
                });
               
                // The order clause is added last because the WHERE part above ends with the
                // filters.
                cmdT.CommandText = searchCriteria + " ORDER BY " + patient;
                adp.SelectCommand = cmdT;
                adp.Fill(ds);

                // 190 moves the bar close to its 200 end before completion hands over to
                // cmdSearch_Click.
                bgWorker.ReportProgress(190);

            }
            catch (Exception searchError) { }
            
        }

        /// <summary>
        /// Keeps the bar moving while the query runs. Tag holds the last value and grows by 25; it
        /// stays at 200 once and then wraps to 25, so Tag 175 gives 200 and the next tick gives 25.
        /// A non-numeric Tag makes the tick do nothing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                int counter = int.Parse(timer1.Tag.ToString()) + 25;
                counter = counter > 200 ? 25 : counter;
                timer1.Tag = counter;
                bgWorker.ReportProgress(counter); 
            }
            catch (Exception err) { }
        }

        
	}
}
