/*
 * Draws one page of a laboratory result report in response to a PrintDocument PrintPage event. It
 * combines application settings, entries read through cmdR and DbModule, and values from the
 * form's text boxes, pickers and the g1 grid. The code reads layout settings and builds fonts,
 * then counts the printable grid rows. It then draws, in order: the company header and logo, the
 * patient block, the results (either a ruled four-column table or a compact list), remarks,
 * signatures, the footer and an optional border. The local header2 is a running vertical cursor
 * that every section draws at and then advances, so moving a section changes where everything
 * after it lands.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;

namespace Welsaren{
	public partial class LabMaster: System.Windows.Forms.Form{

		/// <summary>
		/// Every position is computed from scratch on each call; the only form state it reads is
		/// the controls and the g1 grid.
		/// </summary>
		private void winReport_PrintPage(object sender,PrintPageEventArgs e){
			string fontFamily="Verdana";
			int leftMargin=0;
			string providedBy="NA";
			string caption="",heading="",header="",customerLogoPosition="";
			string patientCaption="",patientNoCaption="",labSettings="";
			string[] recLine=null;
			string[] subGroups=null;
			string[] logoPosition=null;
			int xx=0,printHeader=0;
			// Only used to title-case the reference name; en-US casing rules are fixed here
			// regardless of the machine's culture.
			TextInfo indiaDateFormat = new CultureInfo("en-us",false).TextInfo ;	
			string reportSignedby="",reportSignedbyName="",insuranceBillNo="",reportSignedbyName2="";
			Font Sfont=new Font(fontFamily,14,(FontStyle.Underline),GraphicsUnit.Point);
			SizeF stringSize;
			string topMargin="0",linesInPatient2Ref="0",linesInRef2GroupName="0";
			int printableHeight=0,headingsPrintedTill=0,serialNo=0,subGroupPrintIndex=0,deptNameLines=0;
			int v=0,w=0,x=0,y=0,z=0,header2=0;
			int col1Beg=0,col2Beg=0,col3Beg=0,col4Beg=0;
			int colonCol=0,valueCol=0,rightCaptionCol=0,rightColonCol=0,rightValueCol=0;
			Font reportHeadSz=new Font(fontFamily,24,GraphicsUnit.Point);
			DataGridViewRow currentRowR=null;
			int totalRowsInG1=0,fixedLinesLab=0;
			int labRowHeadBeg=0,labRowHeadEnd=0,borderVerticalStart=0;
			bool showSelfInLab=false;
			string showSexAge="0",showResultItemOnly="0";
			string border2TopMargin="0",border2Bottom="0",border2LeftMargin="0";
			string showBorder="0",greetings="";
			string reportHead1="",reportHead3="",reportHead4="",zeroLine="";
			string showLabReportPatientNo="0",showLabReportVerticalLines="0;NA";
			string outSource = "",labResult="",testSubGroup="";
			string showCustomerLogo="0",showMobile="";
			SolidBrush sb;
			string colorTestSubGroup="Black",colorCompanyname="Black",colorAddress="Black",colorLoginName="Black";

			// Any exception from settings, queries or drawing stops the page where it is, what was
			// already drawn stays, and the error is shown.
			try{
				// Replaces the Verdana default before any font below is built; only Sfont and
				// reportHeadSz keep Verdana.
				fontFamily=ConfigurationManager.AppSettings["winFontNameLab"];
				customerLogoPosition =  ConfigurationManager.AppSettings["customerLogoPosition"];
				// The setting is split into at least four fields, x;y;width;height, which are used
				// as the logo rectangle when showCustomerLogo is "1".
				logoPosition = customerLogoPosition.Split(Convert.ToChar(";"));
				string groupNameFontSize=ConfigurationManager.AppSettings["winTestGroupFontSizeLab"];
				string captionFontSize=ConfigurationManager.AppSettings["winCaptionFontSizeLab"];
				Font captionFont=new Font(fontFamily,Convert.ToInt32(groupNameFontSize),(FontStyle.Bold | FontStyle.Underline),GraphicsUnit.Point);
				
				Font reportHead=new Font(fontFamily,Convert.ToInt32(ConfigurationManager.AppSettings["winCompanyFontSizeLab"]),(FontStyle.Bold ),GraphicsUnit.Point);
				// Several fonts are derived from one configured size with small offsets (-2, -1,
				// +1, +2), so a single setting scales a family of fonts together.
				Font reportHeadSmall=new Font(fontFamily,(Convert.ToInt32(ConfigurationManager.AppSettings["winCompanyFontSizeLab"])-2),(FontStyle.Bold ),GraphicsUnit.Point);
				Font regFont=new Font(fontFamily,Convert.ToInt32(ConfigurationManager.AppSettings["winContentFontSizeLab"]),GraphicsUnit.Point);
				Font regFontBold1=new Font(fontFamily,Convert.ToInt32(ConfigurationManager.AppSettings["winContentFontSizeLab"]),(FontStyle.Bold ),GraphicsUnit.Point);
				Font regFontBold2=new Font(fontFamily,(Convert.ToInt32(ConfigurationManager.AppSettings["winContentFontSizeLab"])+1),(FontStyle.Bold),GraphicsUnit.Point);
				Font regFontBold3=new Font(fontFamily,(Convert.ToInt32(ConfigurationManager.AppSettings["winContentFontSizeLab"])-1),(FontStyle.Bold ),GraphicsUnit.Point);
				Font captionFontContent=new Font(fontFamily,Convert.ToInt32(captionFontSize),(FontStyle.Bold),GraphicsUnit.Point);
				Font captionFontContent1=new Font(fontFamily,Convert.ToInt32(captionFontSize),(FontStyle.Bold | FontStyle.Underline),GraphicsUnit.Point);
				Font reportHead2=new Font(fontFamily,(Convert.ToInt32(captionFontSize)+2),(FontStyle.Bold),GraphicsUnit.Point);
				
				Font regFont1=new Font(fontFamily,(Convert.ToInt32(ConfigurationManager.AppSettings["winContentFontSizeLab"])-1),GraphicsUnit.Point);
				Font colHeaderFont=new Font(fontFamily,Convert.ToInt32(ConfigurationManager.AppSettings["colHeaderFontSize"]),(FontStyle.Bold ),GraphicsUnit.Point);

				leftMargin =  Convert.ToInt32(ConfigurationManager.AppSettings["leftMarginLab"]);
				// Only the first character of printHeader is tested later; appending ";0" means an
				// unset setting becomes ";0", which is not "1", so the company header is skipped.
				header=ConfigurationManager.AppSettings["printHeader"]+ ";0";
				// The ";2" suffix guarantees a first field to parse; printHeader is later
				// multiplied by 10, so a setting of "3" adds 30 units below the header.
				heading=ConfigurationManager.AppSettings["linesBetweenHeaderBody"]+";2";
				recLine = (heading).Split(Convert.ToChar(";"));
				printHeader=Convert.ToInt32(recLine[0]);
				// Only the first field is kept; it is the gap in tens of units drawn after the
				// report caption.
				caption=ConfigurationManager.AppSettings["linesBeforePatientLab"]+ ";2";
				recLine = (caption).Split(Convert.ToChar(";"));
				caption=recLine[0];
				linesInPatient2Ref = ConfigurationManager.AppSettings["linesInPatient2ReferenceLab"];
				topMargin=ConfigurationManager.AppSettings["topMarginLab"];
				linesInRef2GroupName=ConfigurationManager.AppSettings["linesInReference2GroupNameLab"];
				string showRemarks=ConfigurationManager.AppSettings["showRemarks"];
				string showTakenBy=ConfigurationManager.AppSettings["showTakenBy"];
				reportSignedby=ConfigurationManager.AppSettings["reportSignedbyLab"];
				reportSignedbyName=ConfigurationManager.AppSettings["reportSignedbyNameLab"];
				reportSignedbyName2=ConfigurationManager.AppSettings["reportSignedbyName2Lab"];
				
				// The first character switches vertical table lines on when it is "1". The second
				// field is a column prefix text, and the appended ";NA" supplies "NA" when no
				// second field was configured.
				showLabReportVerticalLines=ConfigurationManager.AppSettings["showLabReportVerticalLines"]+ ";NA";
				string reportEoeMsg_1=ConfigurationManager.AppSettings["reportEoeMsgLab"].Replace("E and OE", "E & OE");
				// The setting is scaled by 10 and stored as text for later Convert.ToInt32 calls,
				// e.g. "2.5" becomes "25", a 25-unit gap after each item.
				string spaceBetweenItems=(float.Parse(ConfigurationManager.AppSettings["spaceBetweenItemsLab"])*10f).ToString();
				string linesbf_Remark=ConfigurationManager.AppSettings["labLinesb4Remarks"];
				
				string linesbf_Signedby=ConfigurationManager.AppSettings["labLinesb4Signedby"];
				
				showCustomerLogo =ConfigurationManager.AppSettings["showCustomerLogo"];
				// The second field is the bill-number caption; a setting "Lab Bill" yields "Bill
				// No" from the suffix, while "Lab Bill;Receipt No" yields "Receipt No".
				heading=ConfigurationManager.AppSettings["labBillCaption"]+ ";Bill No";
				recLine = (heading).Split(Convert.ToChar(";"));
				insuranceBillNo= recLine[1];
				string labDeptName=ConfigurationManager.AppSettings["labDeptName"];
				string reportCaption=ConfigurationManager.AppSettings["labReportCaption"];
				col1Beg=Convert.ToInt32(ConfigurationManager.AppSettings["col1WidthLab"]);
				col2Beg=Convert.ToInt32(ConfigurationManager.AppSettings["col2WidthLab"]);
				col3Beg=Convert.ToInt32(ConfigurationManager.AppSettings["col3WidthLab"]);
				col4Beg=Convert.ToInt32(ConfigurationManager.AppSettings["col4WidthLab"]);
				
				string	showSelfInLabst=ConfigurationManager.AppSettings["showSelfInLab"];
				// Only the exact text "1" enables printing a SELF reference.
				showSelfInLab=showSelfInLabst.Equals("1");
				
				// A single @pFEntry parameter is reused; its value is swapped before each
				// ExecuteScalar, so every lookup returns one entry value by key.
				cmdR.CommandText="select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFEntry",SqlDbType.VarChar);
				cmdR.Parameters[0].Value="showSexAgeInLab";
				showSexAge=cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="showDoctorInPrint";
				// With a stored value of "1", the suffix supplies "Reference" and "Particulars"; a
				// stored value with its own second and third fields overrides them.
				heading=cmdR.ExecuteScalar().ToString()+ ";Reference;Particulars";
				recLine = heading.Split(Convert.ToChar(";"));
				string referenceCaption=recLine[1];
				string particularCaption=recLine[2];
				cmdR.Parameters[0].Value="showLabReportPatientNo";
				showLabReportPatientNo=cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="fixedLinesLab";
				// Minimum number of item slots; a short result list is padded to this many spacing
				// gaps in the ruled table.
				fixedLinesLab=Convert.ToInt32(cmdR.ExecuteScalar().ToString());
				
				cmdR.Parameters[0].Value="showBorderLabReport";
				showBorder =cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="border2TopMarginLabReport";
				border2TopMargin = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="border2BottomLabReport";
				border2Bottom =cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="border2LeftMarginLabReport";
				border2LeftMargin = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="serviceLabPatient";
				// heading is reused to hold this entry, but it is split only after the labSettings
				// query, so nothing may overwrite heading in between.
				heading= cmdR.ExecuteScalar().ToString()+";MR No;2";
				cmdR.Parameters[0].Value="printResultItemOnlyLab";
				showResultItemOnly =cmdR.ExecuteScalar().ToString();
				
				cmdR.Parameters[0].Value="labSettings";
				// The appended defaults fill whatever positions the stored value lacks. For
				// example, an 8-field stored value leaves index 10 (colonCol) as "160", index 11
				// (valueCol) as "400", 12 to 14 as "500" and "510" and "0", and 15 as "0".
				labSettings = cmdR.ExecuteScalar().ToString() +";50;150;160;400;500;510;0;0";
				recLine = heading.Split(Convert.ToChar(";"));
				patientCaption=recLine[0];
				patientNoCaption=recLine[1];
				deptNameLines = Convert.ToInt32(recLine[2]);
				// From here recLine holds the labSettings fields, and the table branch below reads
				// recLine[0] and recLine[1] from them.
				recLine = labSettings.Split(Convert.ToChar(";"));
				colorCompanyname = recLine[4];
				colorLoginName = recLine[5];
				colorTestSubGroup = recLine[6];
				colorAddress = recLine[7];
				Convert.ToInt32(recLine[9]);
				colonCol=Convert.ToInt32(recLine[10]);
				valueCol=Convert.ToInt32(recLine[11]);
				rightCaptionCol=Convert.ToInt32(recLine[12]);
				rightColonCol=Convert.ToInt32(recLine[13]);
				rightValueCol=Convert.ToInt32(recLine[14]);
				showMobile=recLine[15];

				totalRowsInG1=0;
				// Counts rows that will actually print: the row must have a non-empty column 2,
				// and when showResultItemOnly is not "0" its result must not be "NA" or blank. The
				// loop stops before the grid's last row.
				for(xx=0;xx<(g1.Rows.Count-1);xx++){
					currentRowR = g1.Rows[xx];
					labResult = currentRowR.Cells[5].Value.ToString().ToUpper().Trim();
					if(showResultItemOnly.Equals("0") || 
						(!labResult.Equals("NA") && !labResult.Equals(""))){
						if(currentRowR.Cells[2].Value.ToString()!="")
							totalRowsInG1=totalRowsInG1+1;
					}
				}
	#region companyDetails
				// The company block is used only when printHeader starts with "1"; otherwise the
				// header strings stay empty.
				if(header.Substring(0,1).Equals("1")){
					// When the form's Tag mentions Internal or External, the lines come from the
					// caption rows of the LABORATORY caption; otherwise they come from the
					// DbModule company fields.
					if(this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External")){
						int captionId=Convert.ToInt32(DbModule.getSingleFieldT("captionMaster","captionId","caption='LABORATORY'"));
						reportHead1 = DbModule.getSingleFieldT("captionsSub","entryValue","fentry='companyName' AND captionId="+captionId);
						reportHead3 = DbModule.getSingleFieldT("captionsSub","entryValue","fentry='secondLine' AND captionId="+captionId);
						reportHead4 = DbModule.getSingleFieldT("captionsSub","entryValue","fentry='thirdLine' AND captionId="+captionId);
						zeroLine = DbModule.getSingleFieldT("captionsSub","entryValue","fentry='zeroLine' AND captionId="+captionId);
						}else{
						reportHead1 = DbModule.companyName;
						reportHead3 = DbModule.secondLine;
						reportHead4 = DbModule.thirdLine;
						zeroLine = DbModule.zeroLine;
					}
				}
	#endregion
				providedBy = DbModule.getSingleFieldT("miselanias","entryValue","entries='greetings'");
				string newArrival = DbModule.getSingleFieldT("miselanias","entryValue","entries='newArrival'");
				string loginUserName=DbModule.getSingleFieldT("users","usar","userId="+DbModule.loginUserId);
				
				// The logo file is loaded from the Images folder next to the executable and
				// disposed right after drawing, so the file is not held open between pages.
				if(showCustomerLogo.Equals("1")){
					//Print customerLogo
					Image theImage1 = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\LOGO100x60.jpg");
					Rectangle rectL = new Rectangle(Convert.ToInt32(logoPosition[0]),Convert.ToInt32(logoPosition[1]),Convert.ToInt32(logoPosition[2]),Convert.ToInt32(logoPosition[3]));
					e.Graphics.DrawImage(theImage1, rectL);
					theImage1.Dispose();
				}

				// Result prefix: the second field plus two spaces, or empty when it is "NA". The
				// prefix is dropped entirely when vertical lines are on. For example, the setting
				// "0;|" gives "|  " in front of each result.
				string showLabReportVerticalLinesWdth=showLabReportVerticalLines.Split(Convert.ToChar(";"))[1].StartsWith("NA") ? "" : showLabReportVerticalLines.Split(Convert.ToChar(";"))[1]+"  ";
				string showLabReportVerticalLinesWdth1=showLabReportVerticalLines.Substring(0,1).Equals("1") ? "" : showLabReportVerticalLinesWdth;
				// Column boundaries are cumulative widths. With leftMargin 20 and widths 50, 300,
				// 200 and 200, the boundaries are w=70, x=370, y=570 and z=770, and z is the right
				// edge used for centering.
				w=leftMargin + col1Beg;
				x=w + col2Beg;
				y=x + col3Beg;
				z=y + col4Beg;
				e.Graphics.DrawString("", reportHeadSz, Brushes.Black,v,header2);
				v=leftMargin;
				header2=Convert.ToInt32(topMargin);
				e.Graphics.DrawString("", reportHeadSz, Brushes.Black,v,header2);

				// Horizontal rules span the table; when a border is shown they extend by
				// border2LeftMargin on both sides so they meet the border lines.
				labRowHeadBeg=leftMargin;
				labRowHeadEnd=z;
				if(!showBorder.Equals("0")){
					labRowHeadBeg=leftMargin - Convert.ToInt32(border2LeftMargin);
					labRowHeadEnd= z + Convert.ToInt32(border2LeftMargin);
				}

				if(header.Substring(0,1).Equals("1")){
					if(!zeroLine.Equals("NA")){
						stringSize = e.Graphics.MeasureString(zeroLine, regFontBold1);
						printableHeight = Convert.ToInt32(stringSize.Height);
						sb= new SolidBrush(Color.FromName((colorTestSubGroup)));
						// Centering inside leftMargin..z: with leftMargin 20, z 770 and text 200
						// wide, x = 20 + (750 − 200) / 2 = 295.
						e.Graphics.DrawString(zeroLine, regFontBold1, sb, leftMargin+(z-leftMargin-stringSize.Width)/2, header2);
						header2=header2 + printableHeight + 3;
					}
					stringSize = e.Graphics.MeasureString(reportHead1, reportHead);
					printableHeight = Convert.ToInt32(stringSize.Height);
					sb= new SolidBrush(Color.FromName((colorCompanyname)));
					e.Graphics.DrawString(reportHead1, reportHead, sb, leftMargin+(z-leftMargin-stringSize.Width)/2, header2);
					sb= new SolidBrush(Color.FromName((colorLoginName)));
					// The second line is drawn right below the company name. The cursor advances
					// again only if the third line is printed, so the spacing after the second
					// line comes from the configured gaps below.
					header2=header2 + printableHeight + 3;
					stringSize = e.Graphics.MeasureString(reportHead3, regFontBold1);
					e.Graphics.DrawString(reportHead3, regFontBold1, sb, leftMargin+(z-leftMargin-stringSize.Width)/2, header2);
					if(!reportHead4.Equals("NA")){
						stringSize = e.Graphics.MeasureString(reportHead4, regFont);
						printableHeight = Convert.ToInt32(stringSize.Height);
						header2=header2 + printableHeight + 3;
						e.Graphics.DrawString(reportHead4, regFont, sb, leftMargin+(z-leftMargin-stringSize.Width)/2, header2);
					}
				}
				header2= header2+ printHeader*10;
				heading="";
				v=leftMargin;
				// The department title is skipped when it is blank or "NA"; otherwise the cursor
				// moves deptNameLines × 10.
				if(!labDeptName.Trim().Equals("") && !labDeptName.Trim().Equals("NA")){
					stringSize = e.Graphics.MeasureString(labDeptName, reportHead2);
					e.Graphics.DrawString(labDeptName, reportHead2, Brushes.Black, leftMargin+(z-leftMargin-stringSize.Width)/2, header2);
					header2=header2 + deptNameLines*10;
				}
				// Captions of two characters or fewer, such as "NA", are not printed and add no
				// gap.
				if(reportCaption.Length>2){
					stringSize=  e.Graphics.MeasureString(reportCaption, captionFontContent1);
					sb= new SolidBrush(Color.FromName((colorTestSubGroup)));
					e.Graphics.DrawString(reportCaption, captionFontContent1, sb, leftMargin+(z-leftMargin-stringSize.Width)/2, header2);
					header2=header2 + Convert.ToInt32(caption)*10;
				}
				// Left side of the patient block: caption at leftMargin, colon at colonCol and
				// value at valueCol. The patient number uses the right-hand trio of columns.
				e.Graphics.DrawString(patientCaption, regFontBold1,Brushes.Black, leftMargin,header2);
				e.Graphics.DrawString(":",regFontBold1, Brushes.Black,colonCol ,header2);
				e.Graphics.DrawString(txtPatient.Text, regFontBold1, Brushes.Black, valueCol,header2);
				if(showLabReportPatientNo.Equals("1")){
					e.Graphics.DrawString(patientNoCaption, regFontBold1, Brushes.Black,rightCaptionCol,header2);
					e.Graphics.DrawString(":", regFontBold1, Brushes.Black,rightColonCol,header2);
					e.Graphics.DrawString(txtPatientNo.Text, regFontBold1, Brushes.Black, rightValueCol,header2);
				}
				header2=header2+ 20;
				// "1" prints gender first, and any other non-zero value prints age first. Any sex
				// other than "M" prints as Female, and "Ys"/"Ms" expand, e.g. "M" and "34 Ys"
				// become "Male,  34 Years".
				if(!showSexAge.Equals("0")){
					greetings = showSexAge.Equals("1") ? "Gender & Age" : "Age & Gender";
					e.Graphics.DrawString(greetings, regFontBold1, Brushes.Black, leftMargin,header2);
					e.Graphics.DrawString(":", regFontBold1, Brushes.Black,colonCol,header2);
					if(showSexAge.Equals("1"))
						greetings = (txtSex.Text.Equals("M") ? "Male" : "Female") +",  " + (txtAge.Text).Replace("Ys","Years");
					else
					 greetings = (txtAge.Text).Replace("Ys","Years") +",  " + (txtSex.Text.Equals("M") ? "Male" : "Female");
					e.Graphics.DrawString(greetings.Replace("Ms","Months"), regFontBold1, Brushes.Black, valueCol,header2);
				}
				if(showMobile.Equals("1")){
					e.Graphics.DrawString("Mobile No", regFontBold1, Brushes.Black,rightCaptionCol,header2);
					e.Graphics.DrawString(":", regFontBold1, Brushes.Black,rightColonCol,header2);
					e.Graphics.DrawString(txtMobile.Text, regFontBold1, Brushes.Black, rightValueCol,header2);
				}
				// Configured gap, in tens of units, between the patient/age rows and the bill row.
				header2=header2+  Convert.ToInt32(linesInPatient2Ref)*10;
				
				e.Graphics.DrawString(insuranceBillNo, regFontBold1, Brushes.Black, leftMargin,header2);
				e.Graphics.DrawString(":", regFontBold1, Brushes.Black,colonCol,header2);
				e.Graphics.DrawString(txtEntryNo.Text, regFontBold1, Brushes.Black, valueCol,header2);
				// Sample date and time are shown only when printLabSampleTime is "1"; both are
				// taken as the pickers' displayed text.
				if(printLabSampleTime.Equals("1")){
					e.Graphics.DrawString("Sample Date", regFontBold1, Brushes.Black, rightCaptionCol,header2);
					greetings = dtpSampleDate.Text +", Time:"+dtpSampleTime.Text;
					e.Graphics.DrawString(":", regFontBold1, Brushes.Black,rightColonCol ,header2);
					e.Graphics.DrawString(greetings, regFontBold1, Brushes.Black, rightValueCol,header2);
				}
				
				// The placeholder selection prints an empty reference. Unless showSelfInLab is
				// set, any name containing "SELF" also prints empty.
				outSource = (cmbDoctor.Text.ToUpper().Equals("-SELECT ONE-") ? "" : cmbDoctor.Text);
				greetings = (showSelfInLab ? outSource  : (outSource.Contains("SELF") ? "" : outSource));
				header2=header2 + 20;
				e.Graphics.DrawString(referenceCaption, regFontBold1, Brushes.Black, leftMargin,header2);
				e.Graphics.DrawString(":", regFontBold1, Brushes.Black,colonCol,header2);
				// The name is lowercased first because ToTitleCase leaves all-uppercase words
				// unchanged, e.g. "CITY CLINIC" becomes "City Clinic".
				e.Graphics.DrawString(indiaDateFormat.ToTitleCase(indiaDateFormat.ToLower(greetings)), regFontBold1, Brushes.Black, valueCol,header2);

				e.Graphics.DrawString("Result Date", regFontBold1, Brushes.Black, rightCaptionCol,header2);
				e.Graphics.DrawString(":", regFontBold1, Brushes.Black, rightColonCol, header2);
				e.Graphics.DrawString(dtpResultDate.Text +", Time:"+dtpResultTime.Text, regFontBold1, Brushes.Black,rightValueCol,header2);
				// Comma-separated subgroup names; they are consumed in order, one per subgroup
				// change in the rows below.
				subGroups = txtTestGroup.Text.Split(Convert.ToChar(","));
				// With no test group chosen, or when groups print separately, only a fixed 27-unit
				// gap is added here.
				if(cmbTestGroup.Text.Equals("-Select One-"))
					header2=header2 + 27;
				else{
					if(!chkGroupSeperate.Checked){
						greetings = txtTestGroup.Text;
						sb= new SolidBrush(Color.FromName((colorAddress)));
						// The group name gets gaps of linesInRef2GroupName × group font size above
						// and below it (the one below is 5 larger), so a larger group font also
						// widens the spacing.
						header2=header2 + Convert.ToInt32(linesInRef2GroupName)*Convert.ToInt32(groupNameFontSize);
						v=leftMargin;
						e.Graphics.DrawString(greetings, captionFont, sb, v,header2);
						header2=header2 + Convert.ToInt32(linesInRef2GroupName)*Convert.ToInt32(groupNameFontSize)+5;
					}else
						header2=header2 + 27;
				}
						
				// recLine now holds labSettings, so its first field "0" selects the ruled
				// four-column table and any other value selects the compact list.
				if(recLine[0].Equals("0")){
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,header2-5,labRowHeadEnd,header2-5);
					// Remembered as the top end of the vertical column lines drawn after the rows.
					headingsPrintedTill = header2-5;
					v=leftMargin;
					greetings = "S#";
					// The serial-number heading is placed at leftMargin plus an offset that
					// CModule.accw returns for the text within col1Beg.
					v=v+CModule.accw(greetings,col1Beg,colHeaderFont , e.Graphics);
					e.Graphics.DrawString(greetings, colHeaderFont, Brushes.Black, v, header2 + 05);
					v=w;
					e.Graphics.DrawString(particularCaption, colHeaderFont, Brushes.Black,v+ 10, header2 + 05);
					v=x;
					e.Graphics.DrawString("Result", colHeaderFont, Brushes.Black, v + 10, header2 + 05);
					v=y;
					e.Graphics.DrawString("Normal Value", colHeaderFont, Brushes.Black, v + 10, header2 + 05);

					header2=header2+ 35;
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,header2,labRowHeadEnd,header2);
					header2=header2 + 10;
					// Same row filter as the counting loop, so the rows drawn here match
					// totalRowsInG1.
					for(xx=0;xx<(g1.Rows.Count-1);xx++){
						currentRowR = g1.Rows[xx];
						labResult = currentRowR.Cells[5].Value.ToString().ToUpper().Trim();
						if(showResultItemOnly.Equals("0") || 
							(!labResult.Equals("NA") && !labResult.Equals(""))){
							if( currentRowR.Cells[2].Value.ToString()!=""){
								// A subgroup heading is considered only when a group is chosen and
								// printed separately, and only when column 9 differs from the
								// previous row. A value of "0" adds a 30-unit gap without
								// consuming a name.
								if(!cmbTestGroup.Text.Equals("-Select One-") && chkGroupSeperate.Checked)
									if(!testSubGroup.Equals(currentRowR.Cells[9].Value.ToString()))
										if(!currentRowR.Cells[9].Value.ToString().Equals("0")){
											v=leftMargin;
											sb= new SolidBrush(Color.FromName((colorAddress)));
											// The first subgroup heading uses the group font with
											// no extra gap; later ones get 8 extra units and a
											// slightly larger bold content font.
											header2=header2 + (subGroupPrintIndex==0 ? 0 : 8);
											e.Graphics.DrawString(subGroups[subGroupPrintIndex],  (subGroupPrintIndex==0 ? captionFont : regFontBold2), sb, v, header2);
											header2= header2 + 30;
											subGroupPrintIndex++;
										}else{
											header2= header2 + 30;
										}
								serialNo++;
								v=leftMargin;
								greetings=serialNo.ToString();
								v=v+CModule.accw(greetings,col1Beg,regFont,e.Graphics);
								e.Graphics.DrawString(greetings, regFont, Brushes.Black,v, header2);
								greetings=" ";
								v=w;
								e.Graphics.DrawString(currentRowR.Cells[2].Value.ToString(), regFont, Brushes.Black,v + 10, header2);
								// outSource holds the unit from column 4, or empty when it is
								// "NA". It must be set before the normal-value text below is
								// built, because the wrap loop overwrites it.
								outSource = currentRowR.Cells[4].Value.ToString().ToUpper().Trim().Equals("NA") ? "": currentRowR.Cells[4].Value.ToString();
								if(!labResult.Equals("NA")){
									// A "NIL" result prints without its unit; a result of "NA"
									// prints nothing in the Result column.
									greetings= showLabReportVerticalLinesWdth1 + currentRowR.Cells[5].Value.ToString()+" "+(labResult.Equals("NIL") ? "" : outSource);
									v=x;
									e.Graphics.DrawString(greetings, regFont, Brushes.Black, v + 10, header2);
								}
								// The normal value plus unit is wrapped into chunks of
								// txtNvalueSize characters, each 20 units lower. The cursor is
								// first raised 20 so the first chunk lines up with the row.
								if(!currentRowR.Cells[3].Value.ToString().ToUpper().Trim().Equals("NA")){
									greetings = currentRowR.Cells[3].Value.ToString()	+" "+outSource;
									v=y;
									header2=header2 - 20;
									// k advances by txtNvalueSize per pass. With size 10 and 25
									// characters, chunks start at 0, 10 and 20, giving three lines
									// and leaving the cursor 40 below the row.
									for(int k=0;k<greetings.Length;k++){
										outSource = ((greetings.Substring(k).Length < Convert.ToInt32(txtNvalueSize.Text)) ? greetings.Substring(k) : greetings.Substring(k,Convert.ToInt32(txtNvalueSize.Text)));
										header2=header2+ 20;
										e.Graphics.DrawString(outSource, regFont, Brushes.Black, v + 10, header2);
										k = k + Convert.ToInt32(txtNvalueSize.Text) -1;
									}
								}
								header2=header2 + Convert.ToInt32(spaceBetweenItems);
							}
						}
						// Updated for every row, including filtered ones, so a subgroup change is
						// measured against the previous grid row rather than the previous printed
						// row.
						testSubGroup=currentRowR.Cells[9].Value.ToString();
					}
					// Pads the table to fixedLinesLab slots, e.g. 4 counted rows and fixedLinesLab
					// 10 add 6 × spaceBetweenItems of empty space.
					for(int kkk=(totalRowsInG1+1);kkk<=fixedLinesLab;kkk++){
						header2=header2+ Convert.ToInt32(spaceBetweenItems);
					}
					// Inner column lines run from the top rule to the current cursor. The outer
					// left and right lines are drawn only without a border, because the border
					// supplies them.
					if(showLabReportVerticalLines.Substring(0,1).Equals("1")){
						if(showBorder.Equals("0")){
							e.Graphics.DrawLine(Pens.Black,leftMargin,headingsPrintedTill,leftMargin,header2);
						}
						e.Graphics.DrawLine(Pens.Black,w,headingsPrintedTill,w,header2);
						e.Graphics.DrawLine(Pens.Black,x,headingsPrintedTill,x,header2);
						e.Graphics.DrawLine(Pens.Black,y,headingsPrintedTill,y,header2);
						if(showBorder.Equals("0"))
							e.Graphics.DrawLine(Pens.Black,z,headingsPrintedTill,z,header2);
					}
					v=leftMargin;
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,header2,labRowHeadEnd,header2);
				}else{
					// The compact list ignores the header cursor and restarts at recLine[1] × 10
					// from the page top. It draws no column headings, rules or padding.
					header2 = Convert.ToInt32(recLine[1])*10;
					for(xx=0;xx<(g1.Rows.Count-1);xx++){
						currentRowR = g1.Rows[xx];
						greetings=" ";
						labResult = currentRowR.Cells[5].Value.ToString().ToUpper().Trim();
						if(showResultItemOnly.Equals("0") || 
							(!labResult.Equals("NA") && !labResult.Equals(""))){
							if( currentRowR.Cells[2].Value.ToString()!=""){
								if(!cmbTestGroup.Text.Equals("-Select One-") && chkGroupSeperate.Checked)
									if(!testSubGroup.Equals(currentRowR.Cells[9].Value.ToString()))
										if(!currentRowR.Cells[9].Value.ToString().Equals("0")){
											v=leftMargin;
											sb= new SolidBrush(Color.FromName((colorAddress)));
											header2=header2 + (subGroupPrintIndex==0 ? 0 : 8);
											e.Graphics.DrawString(subGroups[subGroupPrintIndex],  (subGroupPrintIndex==0 ? captionFont : regFontBold2), sb, v, header2);
											header2= header2 + 30;
											subGroupPrintIndex++;
										}else{
											header2= header2 + 30;
										}
								// Serial numbers print only when the second labSettings field is
								// "1", which is also the field that set the starting height above.
								if(recLine[1].Equals("1")){
									serialNo++;
									v=leftMargin;
									greetings=serialNo.ToString();
									v=v+CModule.accw(greetings,col1Beg,regFont,e.Graphics);
									e.Graphics.DrawString(greetings, regFont, Brushes.Black,v, header2);
									greetings=" ";
								}
								v=w;
								e.Graphics.DrawString(currentRowR.Cells[2].Value.ToString(), regFont, Brushes.Black, v+ 10, header2);
								outSource = currentRowR.Cells[4].Value.ToString().ToUpper().Trim().Equals("NA") ? "": currentRowR.Cells[4].Value.ToString();
								if(!labResult.Equals("NA")){
									greetings=showLabReportVerticalLinesWdth1 + currentRowR.Cells[5].Value.ToString()+" "+(labResult.Equals("NIL") ? "" : outSource);
									v=x;
									e.Graphics.DrawString(greetings, regFont, Brushes.Black, v + 10, header2);
								}
								if(!currentRowR.Cells[3].Value.ToString().ToUpper().Trim().Equals("NA")){
									greetings =currentRowR.Cells[3].Value.ToString()	+" "+outSource;
									v=y;									
									header2=header2 - 20;
									for(int k=0;k<greetings.Length;k++){
										outSource = ((greetings.Substring(k).Length < Convert.ToInt32(txtNvalueSize.Text)) ? greetings.Substring(k) : greetings.Substring(k,Convert.ToInt32(txtNvalueSize.Text)));
										header2=header2+ 20;
										e.Graphics.DrawString(outSource, regFont, Brushes.Black, v + 10, header2);
										k = k + Convert.ToInt32(txtNvalueSize.Text) - 1;
									}
								}
								header2=header2 + Convert.ToInt32(spaceBetweenItems);
							}
						}
						testSubGroup=currentRowR.Cells[9].Value.ToString();
					}//end of for
				}//otherFormats
				// Remarks follow the last row after labLinesb4Remarks × 10 units and are printed
				// on a single line.
				if(showRemarks.Equals("1")){
					header2=header2+ Convert.ToInt32(linesbf_Remark)*10;
					v=leftMargin;
					e.Graphics.DrawString("Remarks:" + txtRemarks.Text, regFont, Brushes.Black,v, header2);
				}

				outSource = reportSignedby;
				if(!reportSignedby.Equals("NA")){
					// Signature lines start at column x, offset by what CModule.accw returns for
					// the text within the Result plus Normal Value width.
					var valy = CModule.accw(outSource,(col3Beg+col4Beg),regFontBold1,e.Graphics);
					header2=header2+ Convert.ToInt32(linesbf_Signedby)*10;
					v=x+valy;
					e.Graphics.DrawString(outSource, regFontBold1, Brushes.Black,v, header2);
				}

				// Each extra signature line is placed a fixed 18 or 19 units below the previous
				// one and is skipped when set to "NA".
				if(!reportSignedbyName.Equals("NA")){
					header2=header2+ 18;
					outSource = reportSignedbyName;
					var valy = CModule.accw(outSource,(col3Beg+col4Beg),regFontBold2,e.Graphics);
					v=x+valy;
					e.Graphics.DrawString(outSource, regFontBold2, Brushes.Black,v, header2);
				}
				
				if(!reportSignedbyName2.Equals("NA")){
					header2=header2+ 19;
					outSource = reportSignedbyName2;
					var valy = CModule.accw(outSource,(col3Beg+col4Beg),regFont1,e.Graphics);
					v=x+valy;
					e.Graphics.DrawString(outSource, regFont1, Brushes.Black,v, header2);
				}

				// A separating rule is drawn only when the footer will carry more than the fixed
				// computer-generated sentence.
				if(!reportEoeMsg_1.Equals("NA") || showTakenBy.Equals("1")){
					header2=header2+ 20;
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,header2,labRowHeadEnd,header2);
				}
				header2=header2+ 4;
				// The footer line joins the optional message, the optional "Taken by" user with
				// CModule's system date plus the current clock time, and a fixed closing sentence.
				outSource = reportEoeMsg_1.Equals("NA") ? "" : reportEoeMsg_1+"       ";
				if(showTakenBy.Equals("1")){
					outSource = outSource +"Taken by:" + loginUserName +",   " + CModule.systemDate.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()+"     ";
				}
				outSource = outSource + "This is a Computer Generated Report";
				v=leftMargin;
				e.Graphics.DrawString(outSource, regFont1, Brushes.Black,v, header2);
				// The greetings entry is centered 40 units below the footer unless it is "NA".
				if(!providedBy.Equals("NA")){
					header2 += 40;
					stringSize = e.Graphics.MeasureString(providedBy, captionFontContent);
					e.Graphics.DrawString(providedBy, captionFontContent, Brushes.Black, leftMargin+(z-leftMargin-stringSize.Width)/2,header2);
				}
				
				if(!showBorder.Equals("0")){
					// The border starts border2TopMargin above the configured top margin and ends
					// border2Bottom + 2 below the last drawn text, so it frames the whole page
					// content.
					borderVerticalStart = Convert.ToInt32(topMargin) - Convert.ToInt32(border2TopMargin);
					header2=header2 + Convert.ToInt32(border2Bottom);
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,borderVerticalStart,labRowHeadEnd,borderVerticalStart);
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,borderVerticalStart,labRowHeadBeg,header2+2);
					e.Graphics.DrawLine(Pens.Black,labRowHeadEnd,borderVerticalStart,labRowHeadEnd,header2+2);
					e.Graphics.DrawLine(Pens.Black,labRowHeadBeg,header2+2,labRowHeadEnd,header2+2);
					// Style "2" adds a second frame one unit inside the first for a double-line
					// border.
					if(showBorder.Equals("2")){
						e.Graphics.DrawLine(Pens.Black,labRowHeadBeg+1,borderVerticalStart+1,labRowHeadEnd-1,borderVerticalStart+1);
						//2nd verticals
						e.Graphics.DrawLine(Pens.Black,labRowHeadBeg+1,borderVerticalStart+1,labRowHeadBeg+1,header2-1);
						e.Graphics.DrawLine(Pens.Black,labRowHeadEnd-1,borderVerticalStart+1,labRowHeadEnd-1,header2-1);
						//2nd last horizontals
						e.Graphics.DrawLine(Pens.Black,labRowHeadBeg+1,header2-1,labRowHeadEnd-1,header2-1);
					}
				}
			}catch(Exception ex){
				MessageBox.Show(ex.Message.ToString());
			}
		}
	}
}
