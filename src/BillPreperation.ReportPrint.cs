/*
 * Event handlers for the billing form that tidy numeric inputs, re-run a patient search, print a
 * charges and remittance report, send an SMS, set the report caption and save demand entries.
 * Printing starts in btnwinPrintReport_Click, which checks the printer entry in registryTable and
 * then either previews or prints printReport; printReport_PrintPage then draws the whole page.
 * chkPrintCharges, chkPrintRemittances and chkSummary are read both when the caption is chosen and
 * while the page is drawn, so together they set the title, which rows appear and which totals are
 * used. Many handlers catch every exception and do nothing, so a failure in them ends quietly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Data;
using System.Data.SqlTypes;
using System.Configuration;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;

namespace Welsaren
{
	public partial class BillPreperation : System.Windows.Forms.Form
	{
       /// <summary>
       /// One handler serves seven boxes and picks the box by comparing sender to each. A text that
       /// parses to zero, such as "0" or "0.00", is cleared so the user can type over it, while
       /// "12.5" is left as it is. Empty or non-numeric text makes float.Parse throw, and the empty
       /// catch leaves that box unchanged.
       /// </summary>
       private void txtDiscount_Enter(object sender, System.EventArgs e)
	   {
		 try
		 {
			if(sender==txtDiscount)
			{
			 if(float.Parse(txtDiscount.Text) == 0)
			  {
			    txtDiscount.Text="";
			  }
		    }

			if(sender==txtDiscount3)
			{
			 if(float.Parse(txtDiscount3.Text) == 0)
			  {
			    txtDiscount3.Text="";
			  }
		    }

			if(sender==txtPayment3)
			{
			 if(float.Parse(txtPayment3.Text) == 0)
			  {
			    txtPayment3.Text="";
			  }
		    }

			if(sender==txtPayment)
			{
			 if(float.Parse(txtPayment.Text) == 0)
			  {
			    txtPayment.Text="";
			  }
		    }
			if(sender==txtAmount)
			{
			 if(float.Parse(txtAmount.Text) == 0)
			  {
			    txtAmount.Text="";
			  }
		    }
		     
			if(sender==txtOwnCharges)
			{
			 if(float.Parse(txtOwnCharges.Text) == 0)
			  {
			    txtOwnCharges.Text="";
			  }
		    }
		     

			if(sender==txtPartyCharges)
			{
			 if(float.Parse(txtPartyCharges.Text) == 0)
			  {
			    txtPartyCharges.Text="";
			  }
		    }
		     
		 }
		 catch(Exception)
		 {
		 }
	   }


	   /// <summary>
	   /// Sends a GET request, with the recipient taken from txtRemarks and the message added to
	   /// the query, then shows the whole response body in a message box. A network or HTTP failure
	   /// inside the try is swallowed, so no box appears.
	   /// </summary>
	   private void SendSms(string sms)
	   {
		  
		 string strResponse = "";
  		 string url = "";
			 
  			url ="http://sms.aventsms.com/SendSms.aspx?username=YOUR_SMS_USERNAME&password=YOUR_SMS_PASSWORD&to=" + txtRemarks.Text  + "&from=AVENTB&message=" + sms;
			// Create runs outside the try, so a URL it rejects throws to the caller;
			// btnSendSMS_Click catches that.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
		 
		  try
		  {
					HttpWebResponse response = (HttpWebResponse)request.GetResponse();
 					StreamReader sr = new StreamReader(response.GetResponseStream());
					strResponse = sr.ReadToEnd();
					sr.Close();
					MessageBox.Show(strResponse,"OK..");
					
			}
		    catch(Exception) {}
	   }


      /// <summary>
      /// oldPatientNo holds the trimmed number from the previous leave. The search runs again only
      /// when the number has changed and a previous number exists. For example, with old "" and new
      /// "123" there is no search and "123" is stored; leaving later with "124" runs the search.
      /// </summary>
      private void txtPatientNo_Leave(object sender, System.EventArgs e)
	  {
		try
		{
		  if(!oldPatientNo.Equals(txtPatientNo.Text.Trim())  && !oldPatientNo.Equals(""))
		  {
		    btnSearchPatientNo_Click(sender, e);
		  }

		 // The value is stored after the search, so the next leave compares against the number
		 // that was just searched.
		 oldPatientNo=txtPatientNo.Text.Trim();
		}
		catch(Exception)
		{
		}
      }
		
		private void btnSortClick()
		 {
		 }
	
		/// <summary>
		/// The billing printer entry acts only as a gate: while it still reads "-Select One-",
		/// nothing is printed. printerName is only compared here and is not given to printReport.
		/// Both preview and Print raise printReport_PrintPage.
		/// </summary>
		private void btnwinPrintReport_Click(object sender, System.EventArgs e)
		{
		  try
		  {
               string printerName= DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='billingPrinter'");
			   if(!printerName.Equals("-Select One-"))
			   {
			   }
			   else
			   {
			     return;
			   }


              // The Yes/No preview prompt appears only for a click on btnWinPrintReport with
              // chkPrint unchecked. Any other sender, or a checked chkPrint, prints directly.
              if(sender==btnWinPrintReport && !chkPrint.Checked)
			  {
		           DialogResult result= MessageBox.Show("Print Preview?", "Patient#:" + txtPatientNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                   if (result== DialogResult.Yes)
				   {
						printPreviewDialog1.Document = printReport;
						printPreviewDialog1.ShowDialog();
				   }
				  else
				  { 
			         printReport.Print();
				  }
			  }
			   else
			  {
			        printReport.Print();
			  }
			}
		  catch(Exception) 
		  {
		  }
		}
		/// <summary>
		/// Draws the report on one page; e.HasMorePages is never set, so every row goes onto that
		/// page. topMargin is a running vertical cursor that is moved down after each line. Any
		/// exception, such as a missing config key or a null database value, is swallowed, and the
		/// rest of the page is not drawn.
		/// </summary>
		private void printReport_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		  {
					string ptStr="";
					string fscName="Verdana";
					string companyName;
					string secondLine;
					string thirdLine;
					string deptName;
					string clerkName;
					string captionStr=txtCaption.Text + " as on " + CModule.ddmmyy(dtpDate.Text); 
					float cAmnt=0;
					int sCol=0;
					int sCol1=0;
					int sCol2=0;
					int sCol3=0;
					int sCol4=0;
					int sCol5=0;
					int sCol6=0;
					int mailCol=30;
					int mailCol2=90;
					int mailWidth=0;
					int leftMargin=0;
					int paperWidth=0;
					int columnWidth=0;
					int maiUt=0;
					int maiPt=0;
					int rowIndex=0;
					int topMargin=0;
					string showDo="a";
					string showSexAge="0";
					string showExtraCharges="0";
					string showDs="0";
					SizeF pointf;
					Font pfCompanyNameReg;
					Font pf1CompanyNameReg;
					Font pfCommonAdreesReg;
					Font pfFootNoteReg;
					Font pfHead1Reg;

					Font pfCaptionUnderlineReg;
					Font drReg1;
					Font pfFinalNotesReg1;
					DataGridViewRow drow;
					bool showDoctor=false;
				  try
				  {
						 // The logo setting is split on ';' into the x, y, width and height of the
						 // logo rectangle; these are parsed only when the logo is shown.
						 string [] position=ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');
						 fscName=ConfigurationManager.AppSettings["winFontNamePayment"];
					     // All sizes come from three config sizes with offsets. For example, a
					     // content size of 10 gives 10 for the address and bold note fonts, 11 for
					     // pfHead4Reg, and 9 for pfFooterReg and drReg1.
					     pfCompanyNameReg= new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winCompanyFontSizePymt"]), FontStyle.Bold, GraphicsUnit.Point);
					     pf1CompanyNameReg =new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winCompanyFontSizePymt"])-2, FontStyle.Bold, GraphicsUnit.Point);
						 pfCommonAdreesReg= new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]), GraphicsUnit.Point);
						 pfFootNoteReg= new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"]), FontStyle.Bold, GraphicsUnit.Point);
						 Font pfHead4Reg = new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"])+1, FontStyle.Bold, GraphicsUnit.Point);
						 Font pfFooterReg = new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"])-1, FontStyle.Bold, GraphicsUnit.Point);
						 Font mrnReg = new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizePymt"]), FontStyle.Bold, GraphicsUnit.Point);
					     pfCaptionUnderlineReg = new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizePymt"]), FontStyle.Underline, GraphicsUnit.Point);

						 pfHead1Reg =new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizePymt"])+2, FontStyle.Bold, GraphicsUnit.Point);

						 drReg1 = new Font(fscName, int.Parse(ConfigurationManager.AppSettings["winContentFontSizePymt"])-1, GraphicsUnit.Point);
						 pfFinalNotesReg1 = new Font(fscName, int.Parse(ConfigurationManager.AppSettings["colHeaderFontSize"]), FontStyle.Bold, GraphicsUnit.Point);

						 leftMargin=int.Parse(ConfigurationManager.AppSettings["leftMarginPymtWin"]);
						 paperWidth=int.Parse(ConfigurationManager.AppSettings["paperWidthPymtWin"]);
						 columnWidth=int.Parse(ConfigurationManager.AppSettings["paymentAmountWidthWin"]);

					     topMargin=int.Parse(ConfigurationManager.AppSettings["paymentWinTopMargin"]);

						// One command with one parameter is reused: only the parameter value
						// changes between ExecuteScalar calls. A missing entry makes ExecuteScalar
						// return null, so ToString throws and the page stops.
						cmdR.CommandText="select_entryValue";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
						cmdR.Parameters[0].Value="paymentDeptName";
						deptName=cmdR.ExecuteScalar().ToString();

						cmdR.Parameters[0].Value="showInsuranceInCash";
						showExtraCharges=cmdR.ExecuteScalar().ToString();
						
						cmdR.Parameters[0].Value="showSexAgeInCash";
						showSexAge=cmdR.ExecuteScalar().ToString();

						cmdR.Parameters[0].Value="showDiscountInCash";
						showDs=cmdR.ExecuteScalar().ToString();

						cmdR.Parameters[0].Value="showDoctorInPrint";
						// Only the exact text "1" turns the doctor prefix on.
						showDoctor= cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;


					 	clerkName=DbModule.getSingleFieldT("users", "usar", "userId=" + DbModule.loginUserId);
						companyName=DbModule.companyName;
                        secondLine=DbModule.secondLine;
						thirdLine=DbModule.thirdLine;

						// Header lines are centred as leftMargin + (paperWidth - textWidth)/2. For
						// example, with margin 20, paper 760 and a text width of 300, x = 20 + 230
						// = 250.
						topMargin+=30;
					    pointf=e.Graphics.MeasureString(companyName, pfCompanyNameReg);
						e.Graphics.DrawString(companyName,pfCompanyNameReg, Brushes.Black, leftMargin+(paperWidth-pointf.Width)/2, topMargin);
						topMargin+=30;

						pointf=e.Graphics.MeasureString(secondLine, pfFootNoteReg);
						e.Graphics.DrawString(secondLine, pfFootNoteReg, Brushes.Black, leftMargin+(paperWidth-pointf.Width)/2, topMargin);
						topMargin+=30;

						pointf=e.Graphics.MeasureString(thirdLine,pfCommonAdreesReg);
						e.Graphics.DrawString(thirdLine,pfCommonAdreesReg, Brushes.Black, leftMargin+(paperWidth-pointf.Width)/2, topMargin);
						topMargin+=30;
						
						pointf=e.Graphics.MeasureString(deptName, pfHead1Reg);
						e.Graphics.DrawString(deptName, pfHead1Reg, Brushes.Black, leftMargin+(paperWidth-pointf.Width)/2, topMargin);
						topMargin+=35;

						// The caption is drawn without moving topMargin forward; the +60 further
						// down moves past it and past the logo area.
						pointf=e.Graphics.MeasureString(txtCaption.Text, pfCaptionUnderlineReg);
						e.Graphics.DrawString(txtCaption.Text,pfCaptionUnderlineReg, Brushes.Black, leftMargin+(paperWidth - pointf.Width)/2, topMargin);

						if(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
						{
								// The logo is drawn at the absolute rectangle from config, not
								// relative to topMargin. The image is disposed right after
								// drawing; a missing file throws and ends the page.
								Image image=Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Images\\LOGO100x60.jpg");
								Rectangle re=new Rectangle( int.Parse(position[0]), int.Parse(position[1]), int.Parse(position[2]), int.Parse(position[3]));
								e.Graphics.DrawImage(image, re);
								image.Dispose();
						}
					
						ptStr= "Patient#:" + txtPatientNo.Text.Trim() + ", " + lblPatient.Text;

						pointf=e.Graphics.MeasureString(ptStr, pfFootNoteReg);
						topMargin+=60;
						e.Graphics.DrawString(ptStr, pfFootNoteReg, Brushes.Black, leftMargin, topMargin);

						if(showSexAge.Equals("1"))
						{
							// Sex/Age starts 20 units to the right of the measured width of the
							// patient string on the same line.
							maiUt=(int) (leftMargin + pointf.Width + 20);
							e.Graphics.DrawString("Sex/Age:" + lblGender.Text +  "/" +lblDob.Text, pfFootNoteReg, Brushes.Black, maiUt, topMargin);
						}
						
						topMargin+=30;
						e.Graphics.DrawString("Department:" + lblCategory.Text, pfFootNoteReg, Brushes.Black, leftMargin, topMargin);

						maiPt=650;
						// Drawn at a fixed x of 550 whatever leftMargin is; the doctor label text
						// is always drawn, and showDoctor only adds the "Doctor:" prefix.
						e.Graphics.DrawString((showDoctor ? "Doctor:" : "") + lblDoctor.Text, pfFootNoteReg, Brushes.Black, maiPt-100, topMargin);


						topMargin+=25;

						e.Graphics.DrawLine(Pens.Red, new Point(leftMargin, topMargin), new Point(leftMargin+paperWidth, topMargin));


						sCol=leftMargin;

						//Check if there are any Discounts
						if ( float.Parse(g12.Columns[4].HeaderText) > 0 )
						{
							// A database value of "0" can be switched to "1" here, but never the
							// other way.
							showDs="1" ;
						}


						//Check if there are any Insurance amounts
						if( float.Parse(g12.Columns[5].HeaderText) > 0 )
						{
						  showExtraCharges="1";
						}


						//combinations of Discount & Insurance

						if(showDs.Equals("1") && showExtraCharges.Equals("1")) 
						{
						 showDo="adib"; //Amount-Discount-Insurance-Paid
						}
						
						else if(showDs.Equals("1"))
						{
						 showDo="adb"; //Amount-Discount-Paid
						} 
						else if(showExtraCharges.Equals("1"))
						{
							showDo="aib"; //Amount-Insurance-Paid
						}


						
						// The particulars width is what remains after the 30-unit serial column,
						// the 90-unit date column and the money columns. With paper 760 and
						// columnWidth 100: "a" gives 760 - 220 = 540, "adb" or "aib" gives 340,
						// and "adib" gives 240. The code multiplies by 3 for "adb"/"aib" and by 4
						// for "adib".
						if(showDo=="a")
						{
						  mailWidth = paperWidth - (mailCol + mailCol2 + columnWidth);
						}
						else if(showDo=="adb" || showDo=="aib")
						{
						  mailWidth = paperWidth - (mailCol + mailCol2 + 3*columnWidth);	
						}

						else if(showDo=="adib")
						{
						  mailWidth = paperWidth - (mailCol + mailCol2 +4*columnWidth);	
						}

					  topMargin+=md;

					  // Columns are placed left to right: serial, date, particulars, then money
					  // slots one columnWidth apart. With margin 20, sCol1 = 50 and sCol2 = 140.
					  sCol1=sCol + mailCol;
				  	  sCol2=sCol1 + mailCol2;

						sCol3=sCol2 + mailWidth; 
						
						sCol4=sCol3 + columnWidth;

						sCol5=sCol4 + columnWidth;

						sCol6=sCol5 + columnWidth;
					
						e.Graphics.DrawString("S#", pfFootNoteReg, Brushes.Black, sCol, topMargin);
						// In summary mode the Date heading is dropped and Particulars moves to
						// sCol1, but the money columns keep their positions.
						if(!chkSummary.Checked)
						{
							
							e.Graphics.DrawString("Date", pfFootNoteReg, Brushes.Black, sCol1, topMargin);
							e.Graphics.DrawString("Particulars", pfFootNoteReg, Brushes.Black, sCol2, topMargin);
						}
						else
						{
							e.Graphics.DrawString("Particulars", pfFootNoteReg, Brushes.Black, sCol1, topMargin);

						}

						if(showDo=="a")
						{
						   maiUt=sCol3;
						   // The offset returned by CModule.rjjw is added to the slot start in the
						   // same way for every money heading, row cell and total, so they line up
						   // in each column.
						   maiUt+=CModule.rjjw("Amount", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Amount", pfFootNoteReg, Brushes.Black, maiUt, topMargin);
						}

						if(showDo=="adb")
						{
						   maiUt=sCol3;
						   maiUt+=CModule.rjjw("Amount", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Amount", pfFootNoteReg, Brushes.Black, maiUt, topMargin);


						   maiUt=sCol4;
						   maiUt+=CModule.rjjw("Discount", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Discount", pfFootNoteReg, Brushes.Black, maiUt, topMargin);


						   maiUt=sCol5;
						   maiUt+=CModule.rjjw("Paid", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Paid", pfFootNoteReg, Brushes.Black, maiUt, topMargin);

						}

						else if(showDo=="adib")
						{
						   maiUt=sCol3;
						   maiUt+=CModule.rjjw("Amount", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Amount", pfFootNoteReg, Brushes.Black, maiUt, topMargin);


						   maiUt=sCol4;
						   maiUt+=CModule.rjjw("Discount", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Discount", pfFootNoteReg, Brushes.Black, maiUt, topMargin);

						   maiUt=sCol5;
						   maiUt+=CModule.rjjw("Insurance", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Insurance", pfFootNoteReg, Brushes.Black, maiUt, topMargin);

						   maiUt=sCol6;
						   maiUt+=CModule.rjjw("Paid", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Paid", pfFootNoteReg, Brushes.Black, maiUt, topMargin);


						}

						else if(showDo=="aib")
						{
						   maiUt=sCol3;
						   maiUt+=CModule.rjjw("Amount", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Amount", pfFootNoteReg, Brushes.Black, maiUt, topMargin);


						   maiUt=sCol4;
						   maiUt+=CModule.rjjw("Insurance", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Insurance", pfFootNoteReg, Brushes.Black, maiUt, topMargin);

						   maiUt=sCol5;
						   maiUt+=CModule.rjjw("Paid", columnWidth, pfFootNoteReg,  e.Graphics);

						   e.Graphics.DrawString("Paid", pfFootNoteReg, Brushes.Black, maiUt, topMargin);


						}

						topMargin+=30;

					e.Graphics.DrawLine(Pens.Red, new Point(leftMargin, topMargin), new Point(leftMargin+paperWidth, topMargin));


					 int serialNo=1;
					 topMargin+=5;
					 string dpString="";

					 // The loop stops at RowCount-1, so the last grid row is never printed.
					 for(rowIndex=0; rowIndex< g1.RowCount-1; rowIndex++)
					 {
						   drow=g1.Rows[rowIndex];
						  // A "*" in cell 2 marks a remittance row and its absence a charge row. A
						  // row prints only when the box for its kind is checked. The serial number
						  // counts printed rows only.
						  if((chkPrintCharges.Checked && !drow.Cells[2].Value.ToString().Contains("*")) || (chkPrintRemittances.Checked && drow.Cells[2].Value.ToString().Contains("*")))
						  {

							// serialNo goes up only inside this branch, so skipped rows leave no
							// gaps in the numbering.
							e.Graphics.DrawString(serialNo.ToString(), pfCommonAdreesReg, Brushes.Black, sCol, topMargin);

							// The date is printed only when the leading part of cell 7 differs
							// from the last printed row's. For example, two entries on the same
							// day show the date once.
							if(!chkSummary.Checked)
							{
								//date;
								ptStr= (dpString.Equals(drow.Cells[7].Value.ToString().Substring(0,md))) ? "" :CModule.ddmmyy(drow.Cells[7].Value.ToString().Substring(0,md));
								e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, sCol1, topMargin);

								//particulars;
								ptStr= (chkPrintCharges.Checked) ? drow.Cells[2].Value.ToString() : drow.Cells[2].Value.ToString().Replace("* ", ""); 
								e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, sCol2, topMargin);

								// dpString is updated only in detail mode and only for rows that
								// are printed.
								dpString=drow.Cells[7].Value.ToString().Substring(0,md);
							}
							else
							{
								// With charges checked, the text keeps its "* " marker; when only
								// remittances are printed, the marker is removed.
								ptStr= (chkPrintCharges.Checked) ? drow.Cells[2].Value.ToString() : drow.Cells[2].Value.ToString().Replace("* ", ""); 
								e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, sCol1, topMargin);
							}

							//Amount
						  maiUt=sCol3;

						  maiUt+=CModule.rjjw(drow.Cells[3].Value.ToString() , columnWidth, pfCommonAdreesReg,  e.Graphics);

							ptStr=drow.Cells[3].Value.ToString(); 
							e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

							// cAmnt adds up cell 3 of the printed remittance rows only. For
							// example, printed remittances of 200 and 150 give 350, which is later
							// used for the Grand Total and the Paid line.
							if(drow.Cells[2].Value.ToString().Contains("*"))
							{
								cAmnt+= float.Parse(drow.Cells[3].Value.ToString());
							}

							

								 // Row cells follow the same slot order as the headings; with "a",
								 // only the amount is drawn.
								 if(showDo=="adib")
								 {

										//Discount
										maiUt=sCol4;

										maiUt+=CModule.rjjw(drow.Cells[4].Value.ToString() , columnWidth, pfCommonAdreesReg, e.Graphics);

										ptStr=drow.Cells[4].Value.ToString();
										e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

										//insurance
										maiUt=sCol5;

										maiUt+=CModule.rjjw(drow.Cells[5].Value.ToString() , columnWidth, pfCommonAdreesReg,  e.Graphics);

										ptStr=drow.Cells[5].Value.ToString();
										e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

										//paid
										maiUt=sCol6;

										maiUt+=CModule.rjjw(drow.Cells[6].Value.ToString() , columnWidth, pfCommonAdreesReg,  e.Graphics);

										ptStr=drow.Cells[6].Value.ToString();
									   e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);
								 }
								 //Insurance-.......
						   else if(showDo=="aib")
							{

								maiUt=sCol4;

								// With no discount column, insurance cell 5 moves into slot sCol4
								// and paid moves into sCol5.
								maiUt+=CModule.rjjw(drow.Cells[5].Value.ToString() , columnWidth, pfCommonAdreesReg,  e.Graphics);

										ptStr=drow.Cells[5].Value.ToString();
									   e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);


								//paid
										maiUt=sCol5;

										maiUt+=CModule.rjjw(drow.Cells[6].Value.ToString() , columnWidth, pfCommonAdreesReg, e.Graphics);

										ptStr=drow.Cells[6].Value.ToString();
									   e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

							}

							//Discount-......
						   else if(showDo=="adb")
							{

										//Discount
										maiUt=sCol4;

										maiUt+=CModule.rjjw(drow.Cells[4].Value.ToString() , columnWidth, pfCommonAdreesReg, e.Graphics);

										ptStr=drow.Cells[4].Value.ToString();
										e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

									maiUt=sCol5;

										maiUt+=CModule.rjjw(drow.Cells[6].Value.ToString() , columnWidth, pfCommonAdreesReg,  e.Graphics);

										ptStr=drow.Cells[6].Value.ToString();
									   e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);


							}

							serialNo++;
							// Every printed row moves down by a fixed 40 units, whatever its font
							// height.
							topMargin+=40;
						}
					 }

					e.Graphics.DrawLine(Pens.Red, new Point(leftMargin, topMargin), new Point(leftMargin+paperWidth, topMargin));

					// Totals come from the header texts of g12 columns 2, 3 and 6 unless the
					// branch below replaces them.
					string amount=g12.Columns[3].HeaderText;
					string kPaymentStr=g12.Columns[6].HeaderText;
					ptStr=g12.Columns[2].HeaderText;

					// When both boxes are checked, the label stays as the column 2 header text.
					// Charges only keeps the header amounts under "Grand Total". Remittances only
					// shows the cAmnt sum as the amount, and zero formatted with fmtStr as paid.
					if(!chkPrintCharges.Checked || !chkPrintRemittances.Checked)
					{
						ptStr="Grand Total";
						if(chkPrintRemittances.Checked)
						{
						  amount= string.Format(fmtStr, cAmnt);
						  kPaymentStr=string.Format(fmtStr, 0);
						}
					}


						
						topMargin+=20;

						e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, sCol1, topMargin);

						//Amount
						maiUt=sCol3;

						  maiUt+=CModule.rjjw(amount , columnWidth, pfCommonAdreesReg,  e.Graphics);

						e.Graphics.DrawString(amount, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);



							// Discount and insurance totals always come from the header texts,
							// even when only one kind of row was printed.
							if(showDo=="adib")
							{
						 //Discount
						maiUt=sCol4;

						  maiUt+=CModule.rjjw(g12.Columns[4].HeaderText , columnWidth, pfCommonAdreesReg,  e.Graphics);



							e.Graphics.DrawString(g12.Columns[4].HeaderText, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

						//Insurance
							maiUt=sCol5;

						  maiUt+=CModule.rjjw(g12.Columns[5].HeaderText , columnWidth, pfCommonAdreesReg, e.Graphics);

							e.Graphics.DrawString(g12.Columns[5].HeaderText, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

						//Paid
								maiUt=sCol6;

						  maiUt+=CModule.rjjw(kPaymentStr , columnWidth, pfCommonAdreesReg,  e.Graphics);

							e.Graphics.DrawString(kPaymentStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);
							}

							else if(showDo=="aib")
							{
						 //Insurance-.......
						
						maiUt=sCol4;

						  maiUt+=CModule.rjjw(g12.Columns[5].HeaderText , columnWidth, pfCommonAdreesReg, e.Graphics);

							e.Graphics.DrawString(g12.Columns[5].HeaderText, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

						//Paid
								maiUt=sCol5;

						  maiUt+=CModule.rjjw(kPaymentStr , columnWidth, pfCommonAdreesReg,  e.Graphics);

							e.Graphics.DrawString(kPaymentStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

							}

							else if(showDo=="adb")
							{
						 //Discount-......
						maiUt=sCol4;

						  maiUt+=CModule.rjjw(g12.Columns[4].HeaderText , columnWidth, pfCommonAdreesReg, e.Graphics);

							e.Graphics.DrawString(g12.Columns[4].HeaderText, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

						//Paid
								maiUt=sCol5;

						  maiUt+=CModule.rjjw(kPaymentStr , columnWidth, pfCommonAdreesReg,  e.Graphics);

							e.Graphics.DrawString(kPaymentStr, pfCommonAdreesReg, Brushes.Black, maiUt, topMargin);

							}

						topMargin+=20;
						
						e.Graphics.DrawLine(Pens.Red, new Point(leftMargin, topMargin), new Point(leftMargin+paperWidth, topMargin));


						 // Only the combined report prints the Paid line; it pairs the cAmnt
						 // remittance sum with the balance already shown in lblBalanceTotal.
						 if(chkPrintCharges.Checked && chkPrintRemittances.Checked)
						 {
						   ptStr ="Paid:" + DbModule.gCurrency + " " + string.Format(fmtStr, float.Parse( cAmnt.ToString())) + "/-  Balance to be Paid as on " + 
							   CModule.ddmmyy(dtpDate.Text) + ":" + DbModule.gCurrency + " " + lblBalanceTotal.Text + "/-";
						   
						   topMargin+=20;

						   e.Graphics.DrawString(ptStr, pfFootNoteReg, Brushes.Black, sCol1, topMargin);
						  }
						
						ptStr="Authorised Signatory [with Status & Seal]";
						  
						pointf=e.Graphics.MeasureString(ptStr, pfCommonAdreesReg);
						
						topMargin+=70;
						// Centred in the right half of the page: x = margin + paper/2 + (paper/2 -
						// width)/2. For example, 20 + 380 + (380 - 280)/2 = 450. The integer
						// division paperWidth/2 drops any odd unit.
						e.Graphics.DrawString(ptStr, pfCommonAdreesReg, Brushes.Black, leftMargin+ (paperWidth/2) + ((paperWidth/2) - pointf.Width)/2, topMargin);



						topMargin+=20;

						e.Graphics.DrawLine(Pens.Red, new Point(leftMargin, topMargin), new Point(leftMargin+paperWidth, topMargin));
						topMargin+=5;
						
						maiUt=leftMargin;
					
						// The footer combines the clerk name looked up earlier with
						// CModule.systemDate and the current clock time.
						e.Graphics.DrawString("E & OE  Clerk:" + clerkName +  ".  " + CModule.systemDate.ToShortDateString()+ " " +System.DateTime.Now.ToShortTimeString(), drReg1, Brushes.Black, maiUt, topMargin);
					    }

					catch(Exception)
				    {
					}
		}
	
		/// <summary>
		/// A fixed message is shown for confirmation and sent only on Yes; SendSms takes the
		/// recipient from txtRemarks.
		/// </summary>
		private void btnSendSMS_Click(object sender, System.EventArgs e)
		{
			try
			{
			  string msg=  "EXAMPLE INSTITUTE,SAMPLETOWN. Csharp,Asp.Net,PHP,JEE(SQL Server/MySQL) etc Course with 2 Projects, " + 
						"Call 0000000000";
				
				DialogResult result= MessageBox.Show("Send SMS, Continue?" + "\n\n" + msg, 
					                                 "Send SMS!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result== DialogResult.Yes)
				{
				  this.SendSms(msg);
				}
			}
			catch(Exception) {}
		}


		private void cmbPaymentMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		  // Any mode other than exactly "CASH", case included, shows the non-cash group and resets
		  // the bank label text.
		  if(!cmbPaymentMode.Text.Equals("CASH"))
		  {
		    gpbNonCash.Visible=true;
			  lblBuisnessBank.Text ="*Company Bank A/c";
		  }
		  else
		  {
		    gpbNonCash.Visible=false;
		  }
		}

		private void label11_Click(object sender, System.EventArgs e)
		{
		  // Hides the non-cash group without changing the selected payment mode.
		  gpbNonCash.Visible=false;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		    
		}
		
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
		   string help;
		    
		   // Static help text only; the steps it describes are carried out by the search, add,
		   // edit and print handlers.
		   help="I. How to Make a Payment?\n\n" + 
				 " (i) Type Patient# and Click Search\n       (To Show Charges in Full, adjust Date under 'Entries From',then Click then Search Button Right-Side to it.)\n\n" +
		         " (ii) Type Payment made by the Patient now, Discount allowed (if any)\n " + 
		         "(iii) Finally Click OK\n\n" +
				 "II. How to Change existing Payment\n\n" +
				 " (i) Type Ref# and Click Search.\n " +
				 "(ii) Make Changes. (iii) Finally Click Edit [No Printout, here]\n\n" +
				 "III. How to Remove a Payment?\n\n" +
				 " (i) Follow Steps II(i). (ii) Finally Click Remove\n\n" +
				 "IV. How to get a Duplicated Copy of Receipt?\n\n" +
				 " (i) Type Ref# and Click Search.  (ii) Click Print Bill.\n\n" +
				   
				 "V. How to get a Print-Out of Patient Charges?\n\n" +
				 " (i) Follow Steps I(i)\n " +
				 "(ii) Select C (Charges) only & Click Print Report.\n\n" +
				 " VI. How to get a Print-Out of Remittance Details?\n\n" +
				 " (i) Follow Steps I(i). \n " +
             	 "(ii) Select R (Remittance) only & Click Print Report. \n\n"+
				 " VII. How to get a Print-Out of Charges & Remittance Details Together?\n\n" +
				 " (i) Follow Steps I(i). \n " +
				 "(ii) Select C & R, then Click Print Report.\n\n"+
				 " Note: If Any Variations Found in Seperate Charges or Remittance Report,\n " +
				 "         Take a Combined Report & Check.\n\n"+
				 
				 " [Summary?   Ex: A Patient has 3 Lab Tests, Normally it is Shown as 3 Entries. If we want to\n  know the Total Amount of the Lab Test as a Single Entry, Put a Tick Mark Against Summary.]";
				 MessageBox.Show(help, "[Help?]");
		}
		
		private void btnPrinterSettings_Click(object sender, System.EventArgs e)
		{
			PrinterSettingsRegCashOfc printerSettings=new PrinterSettingsRegCashOfc();
			printerSettings.ShowDialog();
		}

		private void chkPrintCharges_CheckedChanged(object sender, System.EventArgs e)
		{
		 try
		 {
			// Both boxes are read, so the caption depends on the pair of states whichever box
			// changed. The caption text is what printReport_PrintPage centres under the department
			// line; with neither box checked, it is cleared.
			if(chkPrintCharges.Checked && chkPrintRemittances.Checked)
			{
			 txtCaption.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='labelChargesRemittanceReport'");
		    }
			else if(chkPrintCharges.Checked)
			{
			 txtCaption.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='labelChargesOnlyReport'");
		    }
			else if(chkPrintRemittances.Checked)
			{
			 txtCaption.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='labelRemittanceOnlyReport'");

			}
			else
			{
			 txtCaption.Text="";
			}
	     }
		 catch(Exception)
		 {
		 }
	   }

		private void button1_Click_1(object sender, System.EventArgs e)
		{
          // Paint is started by program name, so the system path lookup decides which executable
          // runs.
          System.Diagnostics.Process.Start("mspaint.exe");
		}






		/*------------------------Add, Edit Entries------------------------------*/

		private void btnAdd1_Click(object sender, System.EventArgs e)
		{
		// Both ids default to "0"; doctorId keeps "0" unless the Edit button sent the click.
		string patientId="0"; 
		string doctorId="0";	

		 try
		 {
			if(txtPatientNo1.Text.Equals(""))
			{
				 System.Windows.Forms.MessageBox.Show("Type a Valid Patient/Ref No & Try again..", "[Invalid Reference No]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				 return;
			}

			// Single quotes are doubled, so a patient number containing one stays inside the
			// quoted SQL literal.
			patientId= DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo1.Text.Replace("'", "''") + "'");

            // The same handler serves btnEdit1; on edit, the doctor id comes from cell 8 of g2's
            // current row. A missing current row throws and ends in the "Not Saved" message.
            if(sender==btnEdit1)
             {
                doctorId=g2.CurrentRow.Cells[8].Value.ToString();
             }


		     // Balance is Amount minus Discount minus Insurance, e.g. 500 - 50 - 100 = 350. Empty
		     // or non-numeric text in any of the three throws here, before the command runs, so
		     // nothing is saved and the empty-to-"0" defaults below are only reached when these
		     // three parse.
		     txtBalance.Text= (float.Parse(txtAmount1.Text) - float.Parse(txtDiscount1.Text) -float.Parse(txtInsurance.Text)).ToString();

             // cmdW is shared, so its parameters are cleared and rebuilt on every save; the string
             // values are converted to the declared SqlDbTypes when the command runs.
             cmdW.CommandText="add_edit_delete_demandRegister";
			 cmdW.Parameters.Clear();
			 cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value=patientId;

			// The date goes in as a long date string, so it carries no time of day; the time is
			// sent separately as @pDemandTime.
			cmdW.Parameters.Add("@pDemandDate", SqlDbType.SmallDateTime).Value=dtpDate1.Value.ToLongDateString();
			cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value=txtAmount1.Text.Equals("") ? "0" : txtAmount1.Text;
			cmdW.Parameters.Add("@pDiscount",	SqlDbType.Float).Value=txtDiscount1.Text.Equals("") ? "0" : txtDiscount1.Text;
			cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value=txtParticulars.Text.Equals("") ? "0" : txtParticulars.Text;
			cmdW.Parameters.Add("@pCamount", SqlDbType.Float).Value=txtInsurance.Text.Equals("") ? "0" : txtInsurance.Text;
			cmdW.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value="-Select One-";
			cmdW.Parameters.Add("@pTypeId", SqlDbType.SmallInt).Value=md;
			cmdW.Parameters.Add("@pDemandTime", SqlDbType.Float).Value=CModule.getNow();
		 
			cmdW.Parameters.Add("@pDrId", SqlDbType.Int).Value=doctorId;

			 // The list is refreshed with fillList and the boxes are cleared only after
			 // ExecuteNonQuery succeeds.
			 cmdW.ExecuteNonQuery();
              
			MessageBox.Show("OK..");
			fillList(patientId);
				txtAmount1.Text="";
				txtAmount1.Text="";
				txtDiscount.Text="";
				txtInsurance.Text="";
		
		 }
		 catch(Exception ex) 
		 {
			 // Any failure, including a parse error or a database error, shows its message under
			 // "Not Saved", and the inputs are left as typed.
			 System.Windows.Forms.MessageBox.Show(ex.Message, "[Not Saved]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		 }
		}


	}
}
