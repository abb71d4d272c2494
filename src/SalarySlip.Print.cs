/*
 * Builds pay voucher reports from the form's grids and opens them: two click handlers write an A4
 * PDF with iTextSharp, and a third writes an Excel sheet with ExcelLibrary. Each handler first
 * picks a title and period line from the form state. It then reads the company name lines and
 * report font settings from companyTable and registryTable through the shared command cmdT, and
 * takes the output folder from the printingMedia app setting. The PDF handlers put a centred
 * heading table above a numbered table of rows whose flag column holds "Y", end it with a grey
 * total row built from another grid's column header texts, save it and start it. The Excel handler
 * copies each row's values, minus four skipped column indexes, into a sheet and saves and starts
 * it the same way.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Net.Mail;
using System.Net.Mime;
using System.Windows.Forms;
using System.IO;
using ExcelLibrary;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Globalization;
using System.Management;
using Font = iTextSharp.text.Font;

namespace Welsaren
{
    public partial class SalarySlip : System.Windows.Forms.Form
    {
      //--------------------------------        
               
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
         // j numbers the printed rows for the S# column, c walks the source rows and k walks the
         // header titles; j is also borrowed by the blank-spacer loops and reset to 0 before the
         // data rows.
         int j=0,c=0,k=0;            
         DataGridViewRow r1;
         // Stays 0 unless the settings query returns a reportContentSize row, just as fb stays "0"
         // (normal weight) unless a reportContentBold row is found.
         int fontSz = 0;               
         string printingMedia = "";
         string cName="";
         string csName="";
         string ctName="";
         string fb = "0";
         string docTitle="";
         string docFooter = "";
           
              // The footer text follows the first filter that is set: an entered employee number
              // together with the current row's ee cell, else a chosen designation other than the
              // "-Select One-" placeholder, else a group word chosen from the form's Tag.
              if (!txtEmpNo.Text.Trim().Equals("")) { docFooter = "Name:" + txtEmpNo.Text+", "+ g1.CurrentRow.Cells[ee].Value.ToString(); }
              else if (!cmbDesignation.Text.Equals("-Select One-"))  {docFooter = "Cadre/Designation:" + cmbDesignation.Text;}
              else docFooter = this.Tag.ToString().Contains("lab") ? "Labourers" : "Staff";
          
              // A Tag containing "lab" selects weekly wage wording and any other Tag monthly
              // salary wording. Example: no employee number, the placeholder designation and a
              // "lab" Tag give "Labourers [Wages for the Week Ending on " plus the date picker's
              // text plus "]".
              if (this.Tag.ToString().Contains("lab"))
              {
                docTitle = "WEEKLY WAGES VOUCHER";
                docFooter += " [Wages for the Week Ending on " + dtpSalaryUpto.Text + "]";
              }
              else
              {
                  docTitle = "MONTHLY SALARY VOUCHER";
                  docFooter += " [Salary for the Month Ending on " + dtpSalaryUpto.Text + "]";
              }

         // A4 page with 50-point left, right and top margins and a 35-point bottom margin.
         Document doc = new Document(PageSize.A4, 50,50,50, 35);
         Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20,iTextSharp.text.Font.BOLD);
         Font titleFont1 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
         Font titleFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD); //titles
         Font fontF = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);//Footers         
         Font fontF2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);//Footers         
         Font footerFont = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);//Footer
         // Casing uses fixed en-US rules, not the user's culture overrides, when title-casing the
         // ee text below.
         System.Globalization.TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            try
            {
                // One query returns key/value pairs from both tables; the UNION with select * only
                // works if registryTable yields exactly two columns compatible with fentry and
                // entryvalue.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                  cmdT.CommandText = sql;
                // Keys are matched by exact string comparison, so a row whose key fits none of the
                // branches is read and ignored. int.Parse throws on a non-numeric
                // reportContentSize, which ends in the catch block as a plain message box.
                SqlDataReader  dr = cmdT.ExecuteReader();               
                while (dr.Read())
                  {
                       if (dr[0].ToString().Equals("companyName")) cName= dr[1].ToString();
                       else if (dr[0].ToString().Equals("secondLine"))  csName= dr[1].ToString();
                       else if (dr[0].ToString().Equals("thirdLine")) ctName = dr[1].ToString();
                       else if (dr[0].ToString().Equals("reportContentBold"))fb = dr[1].ToString();
                       else if (dr[0].ToString().Equals("reportContentSize"))fontSz = int.Parse(dr[1].ToString());
                  }
                  // Closing the reader frees cmdT's connection for later commands, since a
                  // SqlConnection allows one open reader at a time by default.
                  dr.Close(); 
                 // The folder is joined directly to the file name, so it must end with a path
                 // separator: "D:\Reports\" gives "D:\Reports\payBill.pdf".
                 printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                 // Row text font comes from the settings read above: fb "1" gives bold, anything
                 // else normal, at size fontSz.
                 Font fontDetail = FontFactory.GetFont(DbModule.pdfFontName, fontSz, fb.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);////table coloumn names: NORMAL=0  BOLD=1
                  // FileMode.Create overwrites an existing payBill.pdf; if that file is still open
                  // in a viewer, opening it fails and the catch shows the close-document message.
                  PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(printingMedia + "payBill.pdf", FileMode.Create));
                  // The page-event handler is attached before doc.Open so its events are raised
                  // from the first page on.
                  TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                  writer.PageEvent = PageEventHandler;
                  doc.Open();
                                 
                 // The heading is a borderless five-column table in which every cell spans all
                 // five columns, so each cell forms one full-width line.
                 PdfPTable pdfHead = new PdfPTable(5);  
                pdfHead.WidthPercentage = 100f;                
                //-------Head---------------------------                    -------
                    PdfPCell cellHead = new PdfPCell();
                    cellHead = new PdfPCell(new Phrase(cName, fontH1));                    
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);                   
                 //****Head********
                 //----title2---
                    cellHead = new PdfPCell(new Phrase(csName, fontF2));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);                                   
                 //----title2---
                for (j = 0; j < 2; j++)
                    {
                    // Two empty cells spanning two rows each add vertical space between the second
                    // company line and the document title.
                    cellHead = new PdfPCell(new Phrase("", fontF2));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5;  cellHead.Rowspan = 2;cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);
                    }
              // Document title, then the filter and period text built at the start.
              cellHead = new PdfPCell(new Phrase(docTitle, titleFont2));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);
              cellHead = new PdfPCell(new Phrase(docFooter, footerFont));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);
                //-------Head---------------------------                    -------
                for (j = 0; j < 1; j++)
                {
                    // One more empty spacer below the period line, before the data table.
                    cellHead = new PdfPCell(new Phrase("", fontF2));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.Rowspan = 2; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);
                }
                //--------------------------------
                 
                //---TABLE---     //---TABLE---
                PdfPTable pdfTab = new PdfPTable(5);  
                // Five columns to match colHead; every data row and the total row must add exactly
                // five cells, because PdfPTable leaves an unfinished last row out when the table
                // is written.
                pdfTab.WidthPercentage = 100f;
                // Relative widths sum to 15.75, so Name gets 7.25/15.75, about 46% of the width,
                // each amount column about 16% and S# about 6%.
                pdfTab.SetWidths(new float[] { 1f, 7.25f, 2.5f, 2.5f, 2.5f});
                pdfTab.SpacingBefore = 4;
                 //---data---
                 string[] colHead = new string[] { "S#", "Name", "Gross Salary", "Deductions", "Net Salary" };         

                 // Header cells get no font argument, so they use iTextSharp's default font, on
                 // the same grey as the total row.
                 for (k = 0; k < 5; k++)
                 {
                     PdfPCell c1 = new PdfPCell(new Phrase(colHead[k]));
                     c1.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    c1.HorizontalAlignment = 1;//left=0,center=1,right=2           
                    pdfTab.AddCell(c1);                   
                 }                
                 
             j = 0;             
             // HeaderRows = 1 makes the column title row repeat at the top of each page the table
             // flows onto.
             pdfTab.HeaderRows = 1; // this is the end of the table header
             string firstTitle = "";
                //3. DATA //data             
                for (c = 0; c < g1.RowCount - 1; c++)
                    {
                     // The loop stops at RowCount - 1, so the last row of g1 is never read; with
                     // four rows, indexes 0 to 2 are visited.
                     r1 = g1.Rows[c];                       
                         // Only rows whose yn cell holds exactly "Y" are printed, and j numbers
                         // just those: if rows 0 and 2 are flagged, they get S# 1 and 2. A null yn
                         // cell counts as not flagged.
                         if (r1.Cells[yn].Value != null && r1.Cells[yn].Value.ToString().Equals("Y"))
                         {
                             j++;
                             PdfPCell c1 = new PdfPCell(new Phrase(Convert.ToString(j), fontDetail));
                             c1.HorizontalAlignment = 1;                
                             pdfTab.AddCell(c1);
                             // Lower-casing first is needed because ToTitleCase leaves all-capital
                             // words unchanged: "HEAD OFFICE" becomes "Head Office". The result
                             // follows the en cell after a comma with no space.
                             firstTitle = ti.ToTitleCase(ti.ToLower(r1.Cells[ee].Value.ToString()));
                             c1 = new PdfPCell(new Phrase(r1.Cells[en].Value.ToString()+","+firstTitle, fontDetail));                            
                             pdfTab.AddCell(c1);

                             // Amounts are printed as each cell's ToString text, right-aligned,
                             // without reformatting; a null gs, td or ns cell throws and ends the
                             // print in the catch.
                             c1 = new PdfPCell(new Phrase(r1.Cells[gs].Value.ToString(), fontDetail));
                             c1.HorizontalAlignment = 2;                
                             pdfTab.AddCell(c1);
                             c1 = new PdfPCell(new Phrase(r1.Cells[td].Value.ToString(), fontDetail));
                             c1.HorizontalAlignment = 2;                           
                             pdfTab.AddCell(c1);

                             c1 = new PdfPCell(new Phrase(r1.Cells[ns].Value.ToString(), fontDetail));
                             c1.HorizontalAlignment = 2;               
                             pdfTab.AddCell(c1);                         
                         }
                    }
             
                 //-------Footers--------- -------Footers--------- -------Footers--------- 
                 iTextSharp.text.BaseColor grayColor = new iTextSharp.text.BaseColor(204, 204, 204);
                 // Total row: a blank grey cell under S#, a centred "Grand Total" label, then
                 // three right-aligned figures.
                 PdfPCell c2 = new PdfPCell(new Phrase("", fontDetail));                              
                 c2.BackgroundColor = grayColor;                
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase("Grand Total", fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 1;             
                 pdfTab.AddCell(c2);

                 // The figures are the header texts of g2's gs, td and ns columns, so g2 is
                 // indexed with the same column numbers as g1 and prints whatever text those
                 // headers carry.
                 c2 = new PdfPCell(new Phrase(g2.Columns[gs].HeaderText, fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 2;             
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase(g2.Columns[td].HeaderText, fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 2;             
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase(g2.Columns[ns].HeaderText, fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 2;             
                 pdfTab.AddCell(c2);                 
                 //-------Footers--------- -------Footers--------- -------Footers--------- 
                doc.Add(pdfHead);
                doc.Add(pdfTab);
                doc.Close();
                //Opened the PDF Automatically
               System.Diagnostics.Process proc = new System.Diagnostics.Process();
               // Starting a process on the file path opens the finished PDF with the program the
               // system associates with it.
               System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(printingMedia+"payBill.pdf");               
               proc.StartInfo = startInfo;
               proc.Start();
           }
           catch (Exception ex)
           {
             // Errors are told apart by searching the full exception text: a locked output file
             // gets a close-document hint, an access-denied error asks for another output drive,
             // and anything else shows its own message.
             if (ex.ToString().Contains("used by another process"))
             MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
             else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
             MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]","Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else MessageBox.Show(ex.Message.ToString());
           }
    }

      //-------------------------------- 
        private void btnPrint6_Click(object sender, System.EventArgs e)
        {
         // Same counter roles as in btnPrint_Click, but c walks g61's rows and k walks six header
         // titles.
         int j=0,c=0, k = 0;            
         DataGridViewRow r1;
         int fontSz = 0;     
         string printingMedia = "";
         string cName="";
         string csName="";
         string ctName="";
         string docTitle = "";
         string docTitle1 = "";
         string fb = "0";

         // Titles come from g6's current row rather than from the form filters; the cd3 cell leads
         // the second title line and pu3 supplies its end date, giving text like cd3 text + "
         // [Salary for the Month Ending on " + pu3 text + "]".
         if (g6.CurrentRow.Cells[ff3].Value.ToString().Equals("N"))//wages
         {
             string weeklyMonthly = labSalaryDwm.Equals("W") ? "WEEKELY" : "MONTHLY";
             docTitle = weeklyMonthly + " WAGES VOUCHER";
             docTitle1 = g6.CurrentRow.Cells[cd3].Value.ToString() + " [Wages for the " + (labSalaryDwm.Equals("W") ? "Week" : "Month") + " Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
                    
         }
                else
                {
                   docTitle = "MONTHLY SALARY VOUCHER";
                   docTitle1 = g6.CurrentRow.Cells[cd3].Value.ToString() + " [Salary for the Month Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
                }

         Document doc = new Document(PageSize.A4, 50,50,50, 35);
         Font fontH1 = FontFactory.GetFont(DbModule.pdfFontName, 20,iTextSharp.text.Font.BOLD);
         Font titleFont1 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.NORMAL);
         Font titleFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD); //titles
         Font fontF = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);//Footers         
         Font fontF2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);//Footers         
         // 12-point bold, used for the period line and for the optional extra heading line.
         Font titleH = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
         System.Globalization.TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            try
            {
               // Same settings query and key matching as btnPrint_Click; the values feed the
               // heading lines and fontDetail.
               string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                   "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                  cmdT.CommandText = sql;
                SqlDataReader  dr = cmdT.ExecuteReader();               
                while (dr.Read())
                  {
                       if (dr[0].ToString().Equals("companyName")) cName= dr[1].ToString();
                       else if (dr[0].ToString().Equals("secondLine"))  csName= dr[1].ToString();
                       else if (dr[0].ToString().Equals("thirdLine")) ctName = dr[1].ToString();
                       else if (dr[0].ToString().Equals("reportContentBold"))fb = dr[1].ToString();
                       else if (dr[0].ToString().Equals("reportContentSize"))fontSz = int.Parse(dr[1].ToString());
                  }
                  dr.Close(); 
                 printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                 Font fontDetail = FontFactory.GetFont(DbModule.pdfFontName, fontSz, fb.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);////table coloumn names: NORMAL=0  BOLD=1
                 // Writes the same payBill.pdf as btnPrint_Click, so either voucher replaces the
                 // other.
                 PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(printingMedia + "payBill.pdf", FileMode.Create));

                  TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                  writer.PageEvent = PageEventHandler;
                  doc.Open();
                                 
                 PdfPTable pdfHead = new PdfPTable(5);  
                pdfHead.WidthPercentage = 100f;                

                //-------Head---------------------------                    -------
                    PdfPCell cellHead = new PdfPCell();
                    cellHead = new PdfPCell(new Phrase(cName, fontH1));                    
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);                   
                 //****Head********
                 //----title2---
                    cellHead = new PdfPCell(new Phrase(csName, fontF2));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);                                   
                    //----Space--                   
                    cellHead = new PdfPCell(new Phrase("\n", fontDetail));
                    // A single newline cell in the detail font stands in for the blank spacer
                    // cells the first voucher uses.
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; pdfHead.AddCell(cellHead);                                   
                 //----title2---
              cellHead = new PdfPCell(new Phrase(docTitle, titleFont2));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);
              cellHead = new PdfPCell(new Phrase(docTitle1, titleH));
                    cellHead.BorderWidth = 0f;
                    cellHead.Colspan = 5; cellHead.HorizontalAlignment = 1;//center
                    pdfHead.AddCell(cellHead);


                    // The wc3 cell becomes an extra heading line only when it differs from the
                    // company name ignoring case: "North Unit" against "NORTH UNIT" adds nothing,
                    // while other text prints left-aligned under the period line.
                    if (!cName.ToUpper().Equals(g6.CurrentRow.Cells[wc3].Value.ToString().ToUpper()))
                    {
                        cellHead = new PdfPCell(new Phrase(g6.CurrentRow.Cells[wc3].Value.ToString(), titleH));
                        cellHead.BorderWidth = 0f;
                        cellHead.Colspan = 5;
                        pdfHead.AddCell(cellHead);
                    }

                //-------Head---------------------------                    -------
                //--------------------------------
                 
                //---TABLE---     //---TABLE---
                PdfPTable pdfTab = new PdfPTable(6);  
                // Widths also sum to 15.75, leaving 6/15.75, about 38%, for name and designation,
                // about 14% for each amount and the signature column, and about 5% for S#.
                pdfTab.WidthPercentage = 100f;
                pdfTab.SetWidths(new float[] { .75f, 6f, 2.25f, 2.25f, 2.25f, 2.25f});
                pdfTab.SpacingBefore = 4;
                 //---data---
                 string[] colHead = new string[] { "S#", "Name && Designation", "Gross Salary", "Deductions", "Net Salary", "Received by [Signature]" };         

                 // Each data row must add exactly six cells, the blank signature cell included,
                 // for rows to line up under these titles.
                 for (k = 0; k < 6; k++)
                 {
                     PdfPCell c1 = new PdfPCell(new Phrase(colHead[k]));
                     c1.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    c1.HorizontalAlignment = 1;//left=0,center=1,right=2           
                    pdfTab.AddCell(c1);                   
                 }                
                 
             j = 0;             
             pdfTab.HeaderRows = 1; // this is the end of the table header
             string firstTitle = "";
                //3. DATA //data             
                for (c = 0; c < g61.RowCount - 1; c++)
                    {
                     // As in the first voucher, the last row of g61 is not visited, and only rows
                     // whose yn6 cell is "Y" are printed and numbered.
                     r1 = g61.Rows[c];                       
                         if (r1.Cells[yn6].Value != null && r1.Cells[yn6].Value.ToString().Equals("Y"))
                         {
                             j++;
                             PdfPCell c1 = new PdfPCell(new Phrase(Convert.ToString(j), fontDetail));
                             c1.HorizontalAlignment = 1;                
                             pdfTab.AddCell(c1);
                             // The ee6 text is title-cased the same way and appended to the en6
                             // text after a comma.
                             firstTitle = ti.ToTitleCase(ti.ToLower(r1.Cells[ee6].Value.ToString()));
                             c1 = new PdfPCell(new Phrase(r1.Cells[en6].Value.ToString() + "," + firstTitle, fontDetail));
                             pdfTab.AddCell(c1);

                             c1 = new PdfPCell(new Phrase(r1.Cells[gs6].Value.ToString(), fontDetail));
                             c1.HorizontalAlignment = 2;                
                             pdfTab.AddCell(c1);
                             c1 = new PdfPCell(new Phrase(r1.Cells[td6].Value.ToString(), fontDetail));
                             c1.HorizontalAlignment = 2;                           
                             pdfTab.AddCell(c1);

                             c1 = new PdfPCell(new Phrase(r1.Cells[ns6].Value.ToString(), fontDetail));
                             c1.HorizontalAlignment = 2;               
                             pdfTab.AddCell(c1);                        
                          
                           // A blank cell fills the signature column so the row has its sixth
                           // cell.
                           c1 = new PdfPCell(new Phrase(" ", fontDetail));                          
                            pdfTab.AddCell(c1);
                         }
                    }

                 //-------Footers--------- -------Footers--------- -------Footers--------- 
                 iTextSharp.text.BaseColor grayColor = new iTextSharp.text.BaseColor(204, 204, 204);
                 // Total row of six cells: blank, "Grand Total", the header texts of g62's gs6,
                 // td6 and ns6 columns, and a blank under the signature column.
                 PdfPCell c2 = new PdfPCell(new Phrase("", fontDetail));                              
                 c2.BackgroundColor = grayColor;                
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase("Grand Total", fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 1;             
                 pdfTab.AddCell(c2);

                 c2 = new PdfPCell(new Phrase(g62.Columns[gs6].HeaderText, fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 2;             
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase(g62.Columns[td6].HeaderText, fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 2;             
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase(g62.Columns[ns6].HeaderText, fontF2));
                 c2.BackgroundColor = grayColor;
                 c2.HorizontalAlignment = 2;             
                 pdfTab.AddCell(c2);
                 c2 = new PdfPCell(new Phrase("", fontF2));
                 c2.BackgroundColor = grayColor;
                 pdfTab.AddCell(c2);
                 //-------Footers--------- -------Footers--------- -------Footers--------- 
                doc.Add(pdfHead);
                // As before, the heading goes in first and Close must finish the file before it is
                // started.
                doc.Add(pdfTab);
                doc.Close();
                //Opened the PDF Automatically
               System.Diagnostics.Process proc = new System.Diagnostics.Process();
               System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(printingMedia+"payBill.pdf");
               proc.StartInfo = startInfo;
               proc.Start();
           }
           catch (Exception ex)
           {
             // Same exception-text matching and messages as btnPrint_Click.
             if (ex.ToString().Contains("used by another process"))
                 MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
             else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                 MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]","Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else MessageBox.Show(ex.Message.ToString());
           }
    }
        
     /// <summary>
     /// Exports the rows of g61 to payBill.xls in the output folder and opens it, using the same
     /// title choice as btnPrint6_Click.
     /// </summary>
     private void btnExcel6_Click(object sender, System.EventArgs e)
    {
        // rw and cl hold g61's row and column counts, ii is the sheet row being written and k the
        // next free sheet column; indexes smh6, yn6, eih6 and tph6 are left out of the sheet.
        int j=0,c=0,k=0,jj=0,ii=0,rw=0,cl=0;            
        string xSht="",b="",printingMedia="",cName="",csName="",ctName="",docTitle="",docTitle1="";                          
        ExcelDocument xlDoc1 = new ExcelDocument();
        string fontFamily = "Verdana";
        DataGridViewRow r1;
        // System.Drawing fonts, as the sheet cells take these: 14-point Verdana bold for rows 1
        // and 5, 12-point Arial bold for rows 2 to 4, and 10-point Arial bold for the column
        // titles.
        System.Drawing.Font myFont=new System.Drawing.Font(fontFamily, 14, FontStyle.Bold);
        System.Drawing.Font myFontB=new System.Drawing.Font("Arial", 12, FontStyle.Bold);
        System.Drawing.Font myFontSb = new System.Drawing.Font("Arial", 10, FontStyle.Bold); //sub hdngs
        System.Globalization.TextInfo ti = new CultureInfo("en-us", false).TextInfo;

            // An ff3 value of "N" gives wage wording, and labSalaryDwm "W" chooses week over month.
            if (g6.CurrentRow.Cells[ff3].Value.ToString().Equals("N"))//wages
             {
               docTitle = (labSalaryDwm.Equals("W") ? "WEEKLY" : "MONTHLY") + " WAGES VOUCHER";
               docTitle1 = g6.CurrentRow.Cells[cd3].Value.ToString() + " [Wages for the " + (labSalaryDwm.Equals("W") ? "Week" : "Month") + " Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
               
             }
            else
              {docTitle = "MONTHLY SALARY VOUCHER";
                   docTitle1 = g6.CurrentRow.Cells[cd3].Value.ToString() + " [Salary for the Month Ending on " + g6.CurrentRow.Cells[pu3].Value.ToString() + "]";
              }

            try
            {
                // Only the company name lines are picked out here; the style keys in the result
                // set fall through every branch.
                string sql = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize')";
                cmdT.CommandText = sql;
                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        cName = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        csName = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        ctName = dr[1].ToString();
                    }
                }
                dr.Close();
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                // rw leaves out g61's last row, matching the PDF handlers' loop bound.
                rw = g61.RowCount - 1;
                cl = g61.ColumnCount;

                // The sheet's user name is the text of the first status-strip item; the cast
                // requires the form to be hosted in a MainForm, and otherwise throws into the
                // outer catch.
                xlDoc1.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                // Sheet text is encoded with the current culture's ANSI code page.
                xlDoc1.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                // Column 2 is the widest; the alignment pass below leaves it at the default while
                // centring columns 0, 1 and 3.
                xlDoc1.ColumnWidth(0, 60);
                xlDoc1.ColumnWidth(1, 60);
                xlDoc1.ColumnWidth(2, 250);
                xlDoc1.ColumnWidth(3, 80);
                xlDoc1.ColumnWidth(4, 120);
                xlDoc1.ColumnWidth(5, 120);
                xlDoc1.ColumnWidth(6, 120);
                xlDoc1.ColumnWidth(7, 50);
                xlDoc1.ColumnWidth(8, 50);
                xlDoc1.ColumnWidth(9, 50);
                xlDoc1.ColumnWidth(10, 50);

                // The title block, rows 1 to 5, is styled across all cl columns before any value
                // is written, so the titles appear dark red and top-centred.
                for (c = 1; c <= 5; c++)
                {
                    for (j = 0; j < cl; j++)
                    {
                        if (c == 1 || c == 5)
                        {
                            xlDoc1[c, j].Font = myFont;
                        }
                        else
                        {
                            xlDoc1[c, j].Font = myFontB;
                        }
                        xlDoc1[c, j].ForeColor = ExcelColor.DarkRed;
                        xlDoc1[c, j].Alignment = Alignment.TopCentered;
                    }
                }
                // Titles sit in column 2: row 3 stays blank as a spacer, row 4 holds the voucher
                // title and row 5 docTitle1.
                xlDoc1[1,2].Value = cName;
                xlDoc1[2, 2].Value = csName;                
                xlDoc1.WriteCell(3, 2, "");
                xlDoc1[4, 2].Font = myFontB;
                xlDoc1.WriteCell(4, 2, docTitle);
                xlDoc1.WriteCell(5, 2, docTitle1);
                
                //HEADER                                                       
                   for (j = 0; j < g61.ColumnCount-1; j++)
                    {
                       // Column titles are packed into row 7 from sheet column 0 up, skipping the
                       // four excluded indexes and g61's last column. Example: if index 1 is
                       // excluded, grid columns 0, 2 and 3 land in sheet columns 0, 1 and 2.
                       if (j != smh6 && j != yn6 && j != eih6 && j != tph6)
                        {
                            k++;                           
                            xlDoc1[7, k - 1].Font = myFontSb;
                            xlDoc1[7, k - 1].Value = g61.Columns[j].HeaderText;
                        }
                    }
                // Written after the loop, so it replaces whatever title the first kept column put
                // in sheet column 0.
                xlDoc1[7, 0].Value = "S#";
                    
       //Data
                c = 0; ii = 8;
                // Data starts at sheet row 8; unlike the PDF vouchers, every row below rw is
                // written whatever its yn6 value, and sheet column 0 is then overwritten with c +
                // 1, numbering rows 1, 2, 3 in grid order.
                while (c < rw)
                {
                        r1 = g61.Rows[c];
                        k = 0;
                        for (j = 0; j < cl-1; j++)
                        {
                            if (j != smh6 && j != yn6 && j != eih6 && j != tph6)
                            {                                
                                // A null cell is written as an empty string.
                                b = r1.Cells[j].Value != null ? r1.Cells[j].Value.ToString() : "";
                                // The ee6 value is title-cased and prefixed with the en6 value and
                                // a comma, as in the PDF name column; the en6 cell must not be
                                // null here.
                                if (j == ee6)
                                {
                                    b = r1.Cells[en6].Value.ToString() + "," + ti.ToTitleCase(ti.ToLower(b));
                                }
                              k++;                            
                              xlDoc1[ii, k-1].Value = b;
                            }
                       }
                        xlDoc1[ii, 0].Value = (c + 1).ToString();
                        c++; ii++;
                }
               //Footer
                    k = 0;
                    // The footer row follows right after the last data row and copies g62's column
                    // header texts with the same four exclusions, over all of g62's columns.
                    for (jj = 0; jj < g62.ColumnCount; jj++)
                    {
                        if (jj != smh6 && jj != yn6 && jj != eih6 && jj != tph6)
                        {
                            k++;
                            xlDoc1[ii, k-1].Value = g62.Columns[jj].HeaderText;
                            xlDoc1[ii, 0+(k)].Font = myFontB;
                            xlDoc1[ii, 0 + (k)].ForeColor = ExcelColor.DarkRed;
                        }
                    }

                    //Allignment
                    for (j = 0; j <= ii; j++)
                    {
                        
                        // Alignment runs over every sheet row from 0 through the footer row ii:
                        // columns 0, 1 and 3 centred, column 2 at the default, 4 to 6
                        // right-aligned and 7 to 11 centred.
                        for (c = 0; c <= 3; c++)
                        {
                            if (c != 2) { xlDoc1[j, c].Alignment = Alignment.TopCentered; }                           
                        }
                        for (c = 4; c <= 6; c++)
                        {
                            xlDoc1[j, c].Alignment = Alignment.TopRight;
                        }
                        for (c = 7; c <= 11; c++)
                        {
                            xlDoc1[j, c].Alignment = Alignment.TopCentered;
                        }
                    }
                  // The inner try reports file problems itself and returns, so they never reach
                  // the outer catch.
                  try
                {
                    // FileMode.Create replaces an earlier payBill.xls; the stream is closed before
                    // the file is started so the spreadsheet program gets the finished file.
                    System.IO.FileStream stream = new System.IO.FileStream(printingMedia + "payBill.xls", System.IO.FileMode.Create);
                    xlDoc1.Save(stream);
                    stream.Close();

                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(printingMedia + "payBill.xls");
                    proc.StartInfo = startInfo;
                    proc.Start();
                    }
                catch (Exception ex)
                {
                        // An error whose text mentions "privilege" gets a hint to move the output
                        // folder off drive C; other errors show their message together with the
                        // configured folder.
                        xSht = "Avoid C Drive as Printing Media..[See Printer Settings->Printing Media]";
                        MessageBox.Show(ex.ToString().Contains("privilege") ? xSht : (ex.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
            }
            catch (Exception ex)
            {
                // Other failures, such as database, cast or null-cell errors, are shown as the
                // exception message followed by its Source text.
                b = "Error: ";
                b += ex.Message;
                b += " Line: ";
                b += ex.Source;
                MessageBox.Show(b, "Error");
            }
       }
    }
}
