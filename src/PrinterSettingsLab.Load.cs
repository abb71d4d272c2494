/*
 * Fills the lab printer settings form when it loads. It lists the logical drives and installed
 * fonts, fills four color combo boxes from a stored procedure, and then copies values from the
 * application's AppSettings and from per-entry database values into text boxes, check boxes and
 * option buttons. Many stored values pack several fields separated by semicolons, and the code
 * appends default fields before splitting. Everything runs inside one try block, so the first
 * exception shows its message and leaves every later control unset. A second, separate try sets
 * the background image and silently ignores failure.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Drawing.Text;
using System.Drawing;
namespace Welsaren
{

	public partial class PrinterSettingsLab : System.Windows.Forms.Form
	{
		private void PrinterSettingsLab_Load(object sender, System.EventArgs e)
		{
			// Both commands share DbModule.con. Nothing here opens it, so the connection must
			// already be open or the first ExecuteReader throws into the catch below.
			cmdR=new SqlCommand();
			cmdR.Connection=DbModule.con;
			cmdW=new SqlCommand();
			cmdW.Connection=DbModule.con;

			// Because both commands are stored-procedure type, each CommandText set below is a
			// procedure name, not SQL text.
			cmdR.CommandType=CommandType.StoredProcedure;
			cmdW.CommandType=CommandType.StoredProcedure;
			SqlDataReader dtr=null;
			int i=0;
			string valset="";
			string Valfull="",valfullO="";
			string[] valFull=null;
			try
			{
				// Drive roots such as "C:\" become choices for the printing media. Its Text is
				// assigned later from config, and a combo's Text can hold a value that is not in
				// this list.
				string[] rtsDrives=Directory.GetLogicalDrives();
				for(i=0;i<rtsDrives.Length;i++) cmbPrintingMedia.Items.Add(rtsDrives[i]);
				// Family names are offered as choices, and the configured font name is written
				// into the combo's Text further down.
				InstalledFontCollection fonts=new InstalledFontCollection(); 
				foreach (FontFamily family in fonts.Families)
				{
					cmbFontName.Items.Add(family.Name);
				}
				// Every row's fcolor value is added to all four color combos in the same order, so
				// they offer identical choices.
				cmdR.CommandText="get_pdfColorNames_all";
				cmdR.Parameters.Clear();
				dtr=cmdR.ExecuteReader();
				while(dtr.Read())
				{
					cmbCompColor.Items.Add(dtr["fcolor"].ToString());
					cmb2ndLineColor.Items.Add(dtr["fcolor"].ToString());
					cmbCapColor.Items.Add(dtr["fcolor"].ToString());
					cmbTgColor.Items.Add(dtr["fcolor"].ToString());
				}
				// The reader must be closed before ExecuteScalar runs on the same connection,
				// because a SqlConnection without MARS allows only one open reader.
				dtr.Close();
				// The AppSettings indexer returns null for a missing key, and assigning null to
				// Text leaves the box empty. The Equals calls further down would instead throw
				// NullReferenceException and abort the rest of the load.
				txtDfExternalDrName.Text=ConfigurationManager.AppSettings["dfExternalDrName"];	
				txtPullPaperDown.Text=ConfigurationManager.AppSettings["pullPaperDown"];
				txtPushPaperUp.Text=ConfigurationManager.AppSettings["pushPaperUp"];

				txtLeftMargin.Text=ConfigurationManager.AppSettings["leftMargin"];
				txtTopMargin.Text=ConfigurationManager.AppSettings["leftMargin"];				
				// Appending a default second field guarantees index 1 exists. A stored "3" becomes
				// "3;2", giving 3 and 2. A stored "3;4" becomes "3;4;2", giving 3 and 4 with the
				// extra ignored. A missing key concatenates as empty, giving "" and 2.
				valset=ConfigurationManager.AppSettings["linesBetweenHeaderBody"]+";2";	
				valFull=valset.Split(';');

				txtLinesBetweenHeaderBody.Text=valFull[0];
				txtLinesBetweenHeaderBody2.Text=valFull[1];			
				txtPaperWidth.Text=ConfigurationManager.AppSettings["paperWidth"];
				txtAmountWidth.Text=ConfigurationManager.AppSettings["amountWidth"];
				txtlabDeptName.Text=ConfigurationManager.AppSettings["labDeptName"];
				// This uses the same padding pattern, so the bill-number caption falls back to
				// "Bill No" when the stored value has a single field.
				valset=ConfigurationManager.AppSettings["labBillCaption"]+";Bill No";	
				valFull=valset.Split(';');
				txtBillCaption.Text=valFull[0];			
				txtBillNoCaption.Text=valFull[1];			

				txtLeftMarginLab.Text=ConfigurationManager.AppSettings["leftMarginLab"];
				txtPaperWidthLab.Text=ConfigurationManager.AppSettings["paperWidthLab"];
				txtAmountWidthLab.Text=ConfigurationManager.AppSettings["amountWidthLab"];
				txtTopMarginLab.Text=ConfigurationManager.AppSettings["topMarginLab"];				
				// This is also padded, so the second lines-before-patient box shows 2 when only
				// one number is stored.
				valset=ConfigurationManager.AppSettings["linesBeforePatientLab"]+";2";	
				valFull=valset.Split(';');
				txtLinesB4PatientLab.Text=valFull[0];
				txtLinesB4PatientLab2.Text=valFull[1];				
				txtLinesInPatient2ReferenceLab.Text=ConfigurationManager.AppSettings["linesInPatient2ReferenceLab"];
				txtLinesInRef2GroupNameLab.Text=ConfigurationManager.AppSettings["linesInReference2GroupNameLab"];
				txtReportSignByName.Text=ConfigurationManager.AppSettings["reportSignedbyNameLab"];
				txtReportSignByLT.Text=ConfigurationManager.AppSettings["reportSignedbyLab"];
				txtReportSignedbyName2Lab.Text=ConfigurationManager.AppSettings["reportSignedbyName2Lab"];
				txtReportEoeMsgLab.Text=ConfigurationManager.AppSettings["reportEoeMsgLab"];
				txtSpaceBetweenItemsLab.Text=ConfigurationManager.AppSettings["spaceBetweenItemsLab"];
				txtCol1WidthLab.Text=ConfigurationManager.AppSettings["col1WidthLab"];
				txtCol2WidthLab.Text=ConfigurationManager.AppSettings["col2WidthLab"];
				txtCol3WidthLab.Text=ConfigurationManager.AppSettings["col3WidthLab"];
				txtCol4WidthLab.Text=ConfigurationManager.AppSettings["col4WidthLab"];
				txtLabReportCaption.Text=ConfigurationManager.AppSettings["labReportCaption"];
				txtReportContentSize.Text=ConfigurationManager.AppSettings["reportContentSize"];
				txtColHeaderFontSize.Text=ConfigurationManager.AppSettings["colHeaderFontSize"];
				txtLabLinesb4Remarks.Text=ConfigurationManager.AppSettings["labLinesb4Remarks"];																										 
				txtLabLinesb4Signedby.Text=ConfigurationManager.AppSettings["labLinesb4Signedby"];																										 
				txtCompanyFontSize.Text=ConfigurationManager.AppSettings["winCompanyFontSizeLab"];																										 
				txtWinTestGroupFontSizeLab.Text=ConfigurationManager.AppSettings["winTestGroupFontSizeLab"];																										 
				txtWinContentFontSizeLab.Text=ConfigurationManager.AppSettings["winContentFontSizeLab"];																										 
				txtWinCaptionFontSizeLab.Text=ConfigurationManager.AppSettings["winCaptionFontSizeLab"];
				txtCustomerLogoPosition.Text=ConfigurationManager.AppSettings["customerLogoPosition"];	
				txtLabDefaultAge.Text=ConfigurationManager.AppSettings["labDefaultAge"];	
				
				// A flag is checked only when the value is exactly "1". Values such as "0", "true"
				// or " 1" leave it unchecked.
				valset=ConfigurationManager.AppSettings["labShowGroupResultDate2Line"];																										 
				chkLabShowGroupResultDate2Line.Checked=(valset.Equals("1"))?true:false;
				valset=ConfigurationManager.AppSettings["labPrintContinously"];																										 
				chkLabPrintContinously.Checked=(valset.Equals("1"))?true:false;	
				valset=ConfigurationManager.AppSettings["labWinPrintBill"];																										 
				chkLabWinPrintBill.Checked=(valset.Equals("1"))?true:false;
				valset=ConfigurationManager.AppSettings["labWinPrintReport"];																										 
				chkLabWinPrintReport.Checked=(valset.Equals("1"))?true:false;	
				
				valset=ConfigurationManager.AppSettings["labShowHzLinesPdf"];																										 
				chkLabShowHzLinesPdf.Checked=(valset.Equals("1"))?true:false;
				valset=ConfigurationManager.AppSettings["showCustomerLogo"];																										 
				chkShowCustomerLogo.Checked=(valset.Equals("1"))?true:false;	
				valset=ConfigurationManager.AppSettings["showSelfInLab"];																										 
				chkShowSelfInLab.Checked=(valset.Equals("1"))?true:false;
				
				// printHeader holds two flags. The appended "0" leaves the second one unchecked
				// when only one is stored.
				valset=ConfigurationManager.AppSettings["printHeader"]+";0";					
				valFull=valset.Split(';');
				chkPrintHeader.Checked=(valFull[0].Equals("1"))?true:false;
				chkPrintHeader2.Checked=(valFull[1].Equals("1"))?true:false;
				
				valset=ConfigurationManager.AppSettings["showRemarks"];																										 
				chkShowRemarks.Checked=(valset.Equals("1"))?true:false;	
				valset=ConfigurationManager.AppSettings["showTakenBy"];																										 
				chkShowTakenBy.Checked=(valset.Equals("1"))?true:false;
				// The second field is free text for the vertical line character, defaulting to
				// "----". For example "1;|" checks the box and shows "|".
				valset=ConfigurationManager.AppSettings["showLabReportVerticalLines"]+";----";																										 
				valFull=valset.Split(';');
				chkshowVerticalLines.Checked=(valFull[0].Equals("1"))?true:false;	
				txtVerticalChar.Text=valFull[1];	
				
				valset=ConfigurationManager.AppSettings["reportContentBold"];																										 
				chkReportContentBold.Checked=(valset.Equals("1"))?true:false;
				valset=ConfigurationManager.AppSettings["showDeptInLab"];																										 
				chkShowDeptInLab.Checked=(valset.Equals("1"))?true:false;	
				// The loaded printing media, printer port and share name are also kept in fields,
				// separately from the controls the user can edit.
				oldprintingMedia=ConfigurationManager.AppSettings["printingMedia"];
				cmbPrintingMedia.Text=oldprintingMedia;
				valset=ConfigurationManager.AppSettings["dos2Usb"];																										 
				chkDos2Usb.Checked=(valset.Equals("1"))?true:false;
				txtPrinterPort.Text=ConfigurationManager.AppSettings["printerPort"];
				oldPrinterPort=txtPrinterPort.Text;
				valset=ConfigurationManager.AppSettings["printerShare"];
				// The share name is stored with '-' in place of each backslash. For example
				// "--srv-lp" is shown as "\\srv\lp".
				txtPrintShareName.Text=valset.Replace('-','\\');
				oldShareName=txtPrintShareName.Text;
				cmbFontName.Text=ConfigurationManager.AppSettings["winFontNameLab"];
				// The comparison is case-sensitive. "E" selects external, "I" selects IP, and any
				// other value, including "e" or a missing key, reaches chkOp or throws on null.
				valset=ConfigurationManager.AppSettings["patientSearchEIO"];
				if(valset.Equals("E"))chkExternal.Checked=true;
				else if(valset.Equals("I"))chkIp.Checked=true;
				else chkOp.Checked=true;
				
				// From here on, every database read reuses this one @pFEntry parameter. Each
				// setting only changes Parameters[0].Value and calls ExecuteScalar again. A NULL
				// column gives DBNull, whose ToString is empty. No row gives null, whose ToString
				// throws into the catch.
				cmdR.CommandText="select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFEntry",SqlDbType.VarChar);	
				cmdR.Parameters[0].Value="serviceLabPatient";
				Valfull=cmdR.ExecuteScalar().ToString();				
				// The padding gives "MR No" as the patient-number caption and 2 as the line count
				// after the department when the stored value holds only the name caption.
				Valfull=Valfull+";MR No;2";
				valFull=Valfull.Split(';');								 
				txtPatientNameCap.Text=valFull[0];
				txtPatientNoCap.Text=valFull[1];
				txtLineAfterDept.Text=valFull[2];
				cmdR.Parameters[0].Value="showLabReportPatientNo";
				chkshowLabReportPatientNo.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;	
				cmdR.Parameters[0].Value="showInsuranceInLab";
				chkshowInsuranceInLab.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;	
				cmdR.Parameters[0].Value="showSexAgeInLab";	
				// The values 0, 1 and 2 pick one of three option buttons. Any other value leaves
				// all three as the designer set them.
				Valfull =cmdR.ExecuteScalar().ToString();
				if(Valfull.Equals("0"))
				{
					chkShowSexAge.Checked=true;
				}
				else if(Valfull.Equals("1"))
				{
					chkShowSexAge1.Checked=true;
				}
				else if(Valfull.Equals("2"))
				{
					chkShowSexAge2.Checked=true;
				}
				cmdR.Parameters[0].Value="printResultItemOnlyLab";
				chkPrintResultItemOnlyLab.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="printLabReportOnOk";
				chkPrintLabReportOnOk.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="printLabSampleTime";
				chkPrintLabSampleTime.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="seperateRateInGroupTest";
				chkSeperateRateInGroupTest.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="detailedBillPrint";
				chkDetailedBillPrint.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="labPrintPaidBalance";
				chkLabPrintPaidBalance.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="labNormalValueEditable";
				chkLabNormalValueEditable.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="seperateRateInBillPrint";
				chkSeperateRateInBillPrint.Checked=(cmdR.ExecuteScalar().ToString()=="1")?true:false;
				cmdR.Parameters[0].Value="labNetTotalCap";
				txtLabNetTotalCap.Text=cmdR.ExecuteScalar().ToString();
				
				
				cmdR.Parameters[0].Value="showBorderLabReport";	
				Valfull =cmdR.ExecuteScalar().ToString();
				// int.Parse throws FormatException for an empty or non-numeric value, which ends
				// loading here. A number outside 0 to 2 matches no case and changes no option.
				int val=int.Parse(Valfull);				
				switch(val)
				{
					case 0:
						optBorder0.Checked=true;
						break;
					case 1:
						optBorder1.Checked=true;
						break;
					case 2:
						optBorder2.Checked=true;
						break;
				}
				cmdR.Parameters[0].Value="showDoctorInPrint";				
				// The first field is the doctor flag, followed by two captions that default to
				// "Reference" and "Particulars".
				Valfull=cmdR.ExecuteScalar().ToString()+";Reference;Particulars";
				valFull=Valfull.Split(';');

				chkShowDoctorInPrint.Checked=(valFull[0].Equals("1"))?true:false;	
				txtDrCap.Text=valFull[1];
				txtParticularsCap.Text=valFull[2];
				cmdR.Parameters[0].Value="fixedLinesLab";	
				txtFixedLinesLab.Text=cmdR.ExecuteScalar().ToString();
				
				cmdR.Parameters[0].Value="border2TopMarginLabReport";	
				txtBorder2TopMargin.Text=cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="border2BottomLabReport";	
				txtBorder2BottomMargin.Text=cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value="border2LeftMarginLabReport";	
				txtBorder2LeftMargin.Text=cmdR.ExecuteScalar().ToString();
				
				cmdR.Parameters[0].Value="labSettings";	
				// labSettings is read positionally at indexes 0 to 15. The padding adds only ten
				// fields, so the stored value needs at least six fields, or valFull[15] throws
				// IndexOutOfRangeException and skips the tooltips.
				valfullO=cmdR.ExecuteScalar().ToString()+";10;50;150;160;400;500;510;0;0;0";

				valFull=valfullO.Split(';');

				// The index order is not sequential across controls. 0 is no column head, 1 is
				// body Y, 2 is serial numbers, 3 is address, 4 to 7 are colors, 8 is second-line
				// size, 9 to 14 are column positions and 15 is mobile.
				chkNoColumHead.Checked=(valFull[0].Equals("1"))?true:false;
				chkPrintSlNo.Checked=(valFull[2].Equals("1"))?true:false;	
				txtBodyY.Text=valFull[1];
				chkShowAddress.Checked=(valFull[3].Equals("1"))?true:false;
				// A stored "0" means the default color, so "0" shows as "Black" and "Red" stays
				// "Red".
				cmbCompColor.Text=(valFull[4].Equals("0"))?"Black":valFull[4];
				cmb2ndLineColor.Text=(valFull[5].Equals("0"))?"Black":valFull[5];
				cmbCapColor.Text=(valFull[6].Equals("0"))?"Black":valFull[6];
				cmbTgColor.Text=(valFull[7].Equals("0"))?"Black":valFull[7];
				// For the size and column positions, "0" is replaced by a fixed default, 10 here.
				// For example, valFull[9] of "0" shows 50 while "75" shows 75.
				txt2ndLineSize.Text=(valFull[8].Equals("0"))?"10":valFull[8];

				txtCol.Text=(valFull[9].Equals("0"))?"50":valFull[9];				
				txtCol2.Text=(valFull[10].Equals("0"))?"150":valFull[10];				
				txtCol3.Text=(valFull[11].Equals("0"))?"160":valFull[11];				
				txtCol4.Text=(valFull[12].Equals("0"))?"400":valFull[12];				
				txtCol5.Text=(valFull[13].Equals("0"))?"500":valFull[13];				
				txtCol6.Text=(valFull[14].Equals("0"))?"510":valFull[14];
				chkShowMobile.Checked=(valFull[15].Equals("1"))?true:false;
				// The tooltips sit inside the same try, so they appear only when every read above
				// succeeded.
				toolTip1.SetToolTip(txtLeftMarginLab,"Recommended Value: 50");
				toolTip1.SetToolTip(txtTopMarginLab,"Recommended Value: 50");
				toolTip1.SetToolTip(txtLinesBetweenHeaderBody,"Recommended Value: 3");
				toolTip1.SetToolTip(txtLinesB4PatientLab,"Recommended Value: 3");
				toolTip1.SetToolTip(txtLinesInPatient2ReferenceLab,"Recommended Value: 3");
				toolTip1.SetToolTip(txtLinesInRef2GroupNameLab,"Recommended Value: 3");
				toolTip1.SetToolTip(txtReportSignByName,"Recommended Value: Lab Technician");
				toolTip1.SetToolTip(txtReportEoeMsgLab,"Recommended Value: E & OE");
				toolTip1.SetToolTip(txtReportSignedbyName2Lab,"Recommended Value: 8378");
				toolTip1.SetToolTip(txtReportSignByLT,"Recommended Value: XYZ");
				toolTip1.SetToolTip(txtSpaceBetweenItemsLab,"Recommended Value: 2.0,2.1");
				toolTip1.SetToolTip(txtWinContentFontSizeLab,"Recommended Value: 10");
				toolTip1.SetToolTip(txtWinCaptionFontSizeLab,"Recommended Value: 14");
				toolTip1.SetToolTip(txtAmountWidthLab,"Recommended Value: 80");
				toolTip1.SetToolTip(txtAmountWidth,"Recommended Value: 20");
				toolTip1.SetToolTip(txtPaperWidthLab,"Recommended Value: 725");
				toolTip1.SetToolTip(txtCompanyFontSize,"Recommended Value: 16");
				toolTip1.SetToolTip(txtWinTestGroupFontSizeLab,"Recommended Value: 12");
				toolTip1.SetToolTip(txtPullPaperDown,"Recommended Value: 10");
				toolTip1.SetToolTip(txtPushPaperUp,"Recommended Value: 10");
				toolTip1.SetToolTip(txtlabDeptName,"Recommended Value: Laboratory Dept [To hide in Print, Set NA..]");
				toolTip1.SetToolTip(txtBillCaption,"Recommended Value: Receipt");
				toolTip1.SetToolTip(txtLabReportCaption,"Recommended Value: Lab Test Result  [To hide in Print, Set NA..]");
				toolTip1.SetToolTip(txtCol1WidthLab,"Recommended Value: S# 40");
				toolTip1.SetToolTip(txtCol2WidthLab,"Recommended Value: Test Name 335");
				toolTip1.SetToolTip(txtCol3WidthLab,"Recommended Value: Result 175");
				toolTip1.SetToolTip(txtCol4WidthLab,"Recommended Value: Normal Value 175, Total 725");
			}
			catch(Exception er)
			{MessageBox.Show(er.Message.ToString());}
			// This is a separate try, so a missing image cannot undo the settings already loaded,
			// and a settings failure does not prevent the image.
			try
			{
				// DbModule.rensalin chooses between two files in the Images folder under the
				// startup path. A missing or unreadable file throws, the empty catch swallows it,
				// and the form keeps its current background.
				this.BackgroundImage = Image.FromFile(Application.StartupPath+"\\Images\\"+((!DbModule.rensalin)?"veltenex2.jpg":"frntlogo3.jpg"));
				// Both tab pages reuse the same Image object as the form rather than loading the
				// file again.
				tabPage1.BackgroundImage=this.BackgroundImage;
				tabPage2.BackgroundImage=this.BackgroundImage;
			}
			catch(Exception)
			{}
		}
	}	
}
