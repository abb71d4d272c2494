/*
 * Prints a one-page service report for the CheckUp form and loads bills and patients into it. A
 * bill search reads the bill row, calls showPatientDetails, marks the matching rows of grid g1
 * from the sub-service rows, loads the amounts and then runs findTotals. The PrintPage handler
 * later draws from those same controls, from g1 and from app settings. Key handlers limit what can
 * be typed and copy the editor text boxes into the current grid row. cmdR is one command shared by
 * several methods, and each clears its parameters before adding new ones. formLoaded stays false
 * while controls are filled, so the date check is skipped then.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Configuration;

namespace Welsaren
{
	public partial class CheckUp : Form
	{
		private Label lblSsName;

		#region Windows_Designer
		
		/// <summary>
		/// Keeps the report date from falling before the booking date, but only once formLoaded is
		/// true. Days is truncated toward zero, so a date only 10 hours earlier gives Days 0 and is
		/// not reset.
		/// </summary>
		private void dtpDate_ValueChanged(object sender, EventArgs e)
		{
			if(formLoaded)
			{
				if((dtpDate.Value-dtpBookingDate.Value).Days<0)
				{
					dtpDate.Value=dtpBookingDate.Value;
				}//end if
			}//end if
		}//end fun

		#endregion


		private void txtEntryNo_KeyPress(object sender,KeyPressEventArgs e)
		{
			// Character code 08 is backspace, so only digits and backspace reach the entry number
			// box.
			if(!Char.IsDigit(e.KeyChar)&&e.KeyChar!=08)
			{	e.Handled=true;	}
		}

		/// <summary>
		/// Draws a single page top-down, with y advanced by fixed pixel steps. Centred lines use
		/// left+(col4-left-width)/2, and the grid body prints only rows marked "Y". Nothing handles
		/// overflow, so a long list keeps drawing past the page edge.
		/// </summary>
		private void winPrintReport_PrintPage(object sender,PrintPageEventArgs e)
		{
			float perLnIn;
			int x=0;
			int y=0;
			int left=0;
			int col1=0;
			int col2=0;
			int col3=0;
			int col4=0;
			int col1L=0;
			int col2L=0;
			int col3L=0;
			int col4L=0;
			string deptCaption="";
			string deptName="";
			string companyName="";
			string secondLine="";
			string thirdLine="";
			string greetings="NA";
			string userIn="";
			string strAdd="";
			int pageHeaderRows=0;
			int linesBetweenHeaderBody=0;
			int leftMargin=0;
			string linesInPatient2Ref="0";
			string linesBeforePatient="0";
			string topMargin="0";
			string showRemarks="0";
			string showTakenBy="0";
			string showPatientNo="0";
			string signedBy="";
			string signedByDesig="";
			string signedByDesig2="";
			string captionHeight="0";
			string fontHeight="0";
			string compHeight="0";
			string testGroupHeight="0";
			string reportEOE="";
			string showSex="0";
			bool showSelf=false;
			string str="";
			
			try
			{
				// customerLogoPosition holds four ';'-separated integers (x;y;width;height) for
				// the logo rectangle. Every setting is read and parsed before anything is drawn. A
				// missing or non-numeric key throws, and the catch at the end leaves the page
				// blank from that point on and shows the error.
				string[] arrCustomerLogoPosition=ConfigurationManager.AppSettings["customerLogoPosition"].Split(';');
				// Only the first ';'-separated field of printHeader is used, and only the value 1
				// turns on the three hospital header lines.
				pageHeaderRows=int.Parse(ConfigurationManager.AppSettings["printHeader"].Split(';')[0]);
				linesBetweenHeaderBody=int.Parse(ConfigurationManager.AppSettings["linesBetweenHeaderBodySvc"]);
				leftMargin=int.Parse(ConfigurationManager.AppSettings["leftMarginSvcWin"]);
				linesInPatient2Ref=ConfigurationManager.AppSettings["linesInPatient2ReferenceSvc"];
				linesBeforePatient=ConfigurationManager.AppSettings["linesBeforePatientSvc"];
				topMargin=ConfigurationManager.AppSettings["topMarginSvc"];
				showRemarks=ConfigurationManager.AppSettings["showRemarks"];
				showTakenBy=ConfigurationManager.AppSettings["showTakenBy"];
				signedBy=ConfigurationManager.AppSettings["reportSignedbySvc"];
				signedByDesig=ConfigurationManager.AppSettings["reportSignedbyNameSvc"];
				signedByDesig2=ConfigurationManager.AppSettings["reportSignedbyName2Svc"];
				testGroupHeight=ConfigurationManager.AppSettings["winTestGroupFontSizeSvc"];
				fontHeight=ConfigurationManager.AppSettings["winContentFontSizeSvc"];
				captionHeight=ConfigurationManager.AppSettings["winCaptionFontSizeSvc"];
				compHeight=ConfigurationManager.AppSettings["winCompanyFontSizeSvc"];
				reportEOE=ConfigurationManager.AppSettings["reportEoeMsgSvc"];
				col1L=int.Parse(ConfigurationManager.AppSettings["col1WidthSvc"]);
				col2L=int.Parse(ConfigurationManager.AppSettings["col2WidthSvc"]);
				col3L=int.Parse(ConfigurationManager.AppSettings["col3WidthSvc"]);
				col4L=int.Parse(ConfigurationManager.AppSettings["col4WidthSvc"]);
				deptName=ConfigurationManager.AppSettings["deptNameSvc"];
				deptCaption=ConfigurationManager.AppSettings["reportCaptionSvc"];
				showPatientNo=ConfigurationManager.AppSettings["showPatientNoSvc"];
				showSex=ConfigurationManager.AppSettings["showSexAgeInSvc"];
				strAdd=ConfigurationManager.AppSettings["showSelfInSvc"];
				// showSelf is true only for the exact text "1". Any other value, including "0",
				// hides a "SELF" doctor.
				showSelf=strAdd.Equals("1")?true:false;

				// Reads the showDoctorInPrint registry entry through the shared cmdR. If the
				// scalar is null, ToString throws and the catch stops the page here, before the
				// header.
				cmdR.CommandText="select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFEntry",SqlDbType.VarChar);
				cmdR.Parameters[0].Value="showDoctorInPrint";
				bool showDoctor=cmdR.ExecuteScalar().ToString().Equals("1")?true:false;

				string fontName=ConfigurationManager.AppSettings["winFontNameSvc"];
				// Font sizes are whole points parsed from settings. f3B is one point larger and f5
				// one point smaller than the content font, and f6 is the caption size plus two.
				Font hF=new Font(fontName,int.Parse(compHeight),FontStyle.Bold,GraphicsUnit.Point);
				Font f1=new Font(fontName,int.Parse(testGroupHeight),FontStyle.Bold | FontStyle.Underline,GraphicsUnit.Point);
				Font f2=new Font(fontName,int.Parse(fontHeight),GraphicsUnit.Point);
				Font f3=new Font(fontName,int.Parse(fontHeight),FontStyle.Bold,GraphicsUnit.Point);
				Font f3B=new Font(fontName,int.Parse(fontHeight)+1,FontStyle.Bold,GraphicsUnit.Point);
				Font fC=new Font(fontName,int.Parse(captionHeight),FontStyle.Bold,GraphicsUnit.Point);
				Font f4=new Font(fontName,int.Parse(captionHeight),FontStyle.Underline,GraphicsUnit.Point);
				Font f5=new Font(fontName,int.Parse(fontHeight)-1,GraphicsUnit.Point);
				Font f6=new Font(fontName,int.Parse(ConfigurationManager.AppSettings["winCaptionFontSizeSvc"])+2,FontStyle.Bold,GraphicsUnit.Point);
				Font f7=new Font(fontName,int.Parse(ConfigurationManager.AppSettings["colHeaderFontSize"]),FontStyle.Bold,GraphicsUnit.Point);
				
				//Customer logo
				if(DbModule.getSingleFieldT("registryTable","entryValue","fentry='showCustomerLogo'").Equals("1"))
				{
					// The logo path is fixed under Images beside the executable. Disposing the
					// image after drawing releases the file before the next print.
					Image imgCustomerLogo=Image.FromFile(Application.StartupPath+"\\Images\\LOGO100x60.jpg");
					Rectangle rect=new Rectangle(int.Parse(arrCustomerLogoPosition[0]),
						int.Parse(arrCustomerLogoPosition[1]),
						int.Parse(arrCustomerLogoPosition[2]),
						int.Parse(arrCustomerLogoPosition[3])
						);
					e.Graphics.DrawImage(imgCustomerLogo,rect);
					imgCustomerLogo.Dispose();
				}

				//Hospital header
				if(pageHeaderRows==1)
				{
					// Forms whose Tag contains Internal or External take the three header lines
					// from captionsSub under the SERVICES caption id. All other forms use the
					// lines held by DbModule.
					if(Tag.ToString().Contains("Internal")||Tag.ToString().Contains("External"))
					{
						int captionId=int.Parse(DbModule.getSingleFieldT("captionMaster","captionId","caption='SERVICES'"));
						companyName=DbModule.getSingleFieldT("captionsSub","entryValue","fentry='companyName' AND captionId="+captionId);
						secondLine=DbModule.getSingleFieldT("captionsSub","entryValue","fentry='secondLine' AND captionId="+captionId);
						thirdLine=DbModule.getSingleFieldT("captionsSub","entryValue","fentry='thirdLine' AND captionId="+captionId);
					}
					else
					{
						companyName=DbModule.companyName;
						secondLine=DbModule.secondLine;
						thirdLine=DbModule.thirdLine;
					}
				}//end if1

				greetings=DbModule.getSingleFieldT("miselanias","entryValue","entries='greetings'");
				DbModule.getSingleFieldT("miselanias","entryValue","entries='newArrival'");
				userIn=DbModule.getSingleFieldT("users","usar","userId="+DbModule.loginUserId);

				//Begin Printing
				left=leftMargin;
				// Column edges add up from the left margin. With leftMargin 40 and widths 60, 200,
				// 300 and 200, col1=100, col2=300, col3=600 and col4=800; col4 is the right edge
				// used for centring and for the rules.
				col1=left+col1L;
				col2=col1+col2L;
				col3=col2+col3L;
				col4=col3+col4L;

				//Printing title
				e.Graphics.DrawString("",f2,Brushes.Black,x,y);
				x=left;
				y=int.Parse(topMargin);
				e.Graphics.DrawString("",f2,Brushes.Black,x,y);

				//Hospital name
				if(pageHeaderRows==1)
				{
					perLnIn=e.Graphics.MeasureString(companyName,hF).Width;
					// Centring example: left 40, col4 800 and a text width of 300 give x =
					// 40+(760-300)/2 = 270.
					e.Graphics.DrawString(companyName,hF,Brushes.Black,left+(col4-left-perLnIn)/2,y);
					y+=30;
					perLnIn=e.Graphics.MeasureString(secondLine,f3).Width;
					e.Graphics.DrawString(secondLine,f3,Brushes.Black,left+(col4-left-perLnIn)/2,y);
					y+=30;
					perLnIn=e.Graphics.MeasureString(thirdLine,f2).Width;
					e.Graphics.DrawString(thirdLine,f2,Brushes.Black,left+(col4-left-perLnIn)/2,y);
				}

				// Each configured line between header and body adds 10 pixels.
				for(int j=1;j<=linesBetweenHeaderBody;j++)
				{	y+=10;	}
				// The department name prints only when it is set and not "NA", with 30 pixels
				// above it and 35 below.
				if(!deptName.Equals("")&&!deptName.Equals("NA"))
				{
					y+=30;
					perLnIn=e.Graphics.MeasureString(deptName,f6).Width;
					e.Graphics.DrawString(deptName,f6,Brushes.Black,left+(col4-left-perLnIn)/2,y);
					y+=35;
				}

				//Report caption, Department
				perLnIn=e.Graphics.MeasureString(deptCaption,f4).Width;
				e.Graphics.DrawString(deptCaption,f4,Brushes.Black,left+(col4-left-perLnIn)/2,y);


				// linesBeforePatient counts in 10-pixel steps, so 3 adds 30 pixels before the
				// fixed 60-pixel patient gap.
				y+=int.Parse(linesBeforePatient)*10;
				x=left;
				// Forms not tagged External print the patient number, optional name, sex/age,
				// doctor and Department. The External branch drops the Department line and uses
				// showPatientNoSvc to choose between number plus name and name alone.
				if(!Tag.ToString().Contains("External"))
				{
					if(showSex.Equals("1"))
					{	str="Patient#:"+txtPatientNo.Text.Trim()+", "+lblPatient.Text;	}
					else
					{	str="Patient#:"+txtPatientNo.Text.Trim();	}
					y+=60;
					e.Graphics.DrawString(str,f3,Brushes.Black,leftMargin,y);
					if(showSex.Equals("1"))
					{
						str="Sex/Age:"+lblGender.Text+"/"+lblDob.Text;
						x=CModule.rjjw(str,col4,f2,e.Graphics);
						e.Graphics.DrawString(str,f2,Brushes.Black,x,y);
					}
					// When showSelf is set, the doctor text prints as it is. Otherwise "SELF"
					// becomes empty, so only "Ref:" is printed.
					str=showSelf?cmbDoctor.Text:cmbDoctor.Text.Equals("SELF")?"":cmbDoctor.Text;
					y+=30;
					x=left;
					e.Graphics.DrawString("Ref:"+str,f3,Brushes.Black,x,y);
					y+=30;
					e.Graphics.DrawString("Department:"+lblCategory.Text,f3,Brushes.Black,leftMargin,y);
				}
				else
				{
					if(showPatientNo.Equals("1"))
					{	str="Patient#:"+txtPatientNo.Text.Trim()+", "+lblPatient.Text;	}
					else
					{	str="Patient#:"+lblPatient.Text;	}
					y+=60;
					e.Graphics.DrawString(str,f3,Brushes.Black,leftMargin,y);
					if(showSex.Equals("1"))
					{
						str="Sex/Age:"+lblGender.Text+"/"+lblDob.Text;
						x=CModule.rjjw(str,col4,f2,e.Graphics);
						e.Graphics.DrawString(str,f2,Brushes.Black,x,y);
					}
					str=showSelf?cmbDoctor.Text:cmbDoctor.Text.Equals("SELF")?"":cmbDoctor.Text;
					y+=30;
					x=left;
					e.Graphics.DrawString("Ref:"+str,f3,Brushes.Black,x,y);
				}
				// linesInPatient2Ref also counts in 10-pixel steps, placed between the Ref line
				// and the Test No line.
				y+=int.Parse(linesInPatient2Ref)*10;
				x=left;
				e.Graphics.DrawString("Test No:"+txtEntryNo.Text,f3,Brushes.Black,x,y);
				str="Date:"+CModule.ddmmyy(dtpDate.Text)+" Time:"+dtpTime.Text;
				// The date and time always start at x=550 (650-100), whatever the margins and
				// column widths are.
				x=650;
				e.Graphics.DrawString(str,f3,Brushes.Black,x-100,y);
				// The gap before the service name is twice the test-group font size, taken as
				// pixels; size 12 gives 24.
				y+=2*int.Parse(testGroupHeight);
				x=left;
				e.Graphics.DrawString(cmbService.Text,f1,Brushes.Black,x,y);
				
				y+=30;
				e.Graphics.DrawLine(Pens.Red,new Point(left,y),new Point(col4,y));
				y+=15;
				x=left;
				str="S#";
				// The S# heading x is the left edge plus an offset that CModule.accw returns for
				// the text within col1L.
				x+=CModule.accw(str,col1L,f7,e.Graphics);
				e.Graphics.DrawString(str,f7,Brushes.Black,x,y+5);
				x=col1;
				e.Graphics.DrawString(lblSsName.Text,f7,Brushes.Black,x+10,y+5);
				x=col2;
				e.Graphics.DrawString("Remarks/Diagnosis/Results",f7,Brushes.Black,x+10,y+5);
				y+=30;
				e.Graphics.DrawLine(Pens.Red,new Point(left,y),new Point(col4,y));
				int i=0;
				y+=15;
				DataGridViewRow dr=null;
				// Skips the grid's last row. Serial i counts every row marked "Y", but a row with
				// an empty cell 1 is counted without being drawn. For two Y rows where the first
				// has an empty cell 1, the printed row shows 2.
				for(int cnt=0;cnt<g1.RowCount-1;cnt++)
				{
					dr=g1.Rows[cnt];
					if(dr.Cells[2].Value.ToString().Equals("Y"))
					{
						i++;
						if(!dr.Cells[1].Value.ToString().Equals(""))
						{
							e.Graphics.DrawString(i.ToString(),f2,Brushes.Black,left+10,y);
							// Cell 3 holds the sub-service text and cell 5 the result, the same
							// cells txtYn_KeyUp fills from txtSs and txtRs.
							e.Graphics.DrawString(dr.Cells[3].Value.ToString(),f2,Brushes.Black,col1+10,y);
							e.Graphics.DrawString(dr.Cells[5].Value.ToString(),f2,Brushes.Black,col2+10,y);
							y+=25;
						}//end if3
					}//end if2
				}//end for

				//Footer
				e.Graphics.DrawLine(Pens.Red,new Point(left,y),new Point(col4,y));
				y+=30;
				// The 40-pixel gap below is added even when remarks are hidden, so the signer
				// block keeps its place.
				if(showRemarks.Equals("1"))
				{
					x=left;
					e.Graphics.DrawString("Remarks:"+txtRemarks.Text,f2,Brushes.Black,x,y);
				}
				y+=40;
				// Each signer line is skipped when its setting is "NA". Its x is col2 plus a
				// CModule.accw offset over the width col3L+col4L. The second and third lines move
				// up 2 pixels before drawing, so the lines sit 23 pixels apart.
				if(!signedBy.Equals("NA"))
				{
					str=signedBy;
					x=col2+CModule.accw(str,col3L+col4L,f3,e.Graphics);
					e.Graphics.DrawString(str,f3,Brushes.Black,x,y);
					y+=25;
				}
				if(!signedByDesig.Equals("NA"))
				{
					y-=2;
					str=signedByDesig;
					x=col2+CModule.accw(str,col3L+col4L,f3B,e.Graphics);
					e.Graphics.DrawString(str,f3B,Brushes.Black,x,y);
					y+=25;
				}
				if(!signedByDesig2.Equals("NA"))
				{
					y-=2;
					str=signedByDesig2;
					x=col2+CModule.accw(str,col3L+col4L,f5,e.Graphics);
					e.Graphics.DrawString(str,f5,Brushes.Black,x,y);
					y+=25;
				}

				// The rule is drawn only when something prints under it: an end-of-report message
				// or the taken-by text.
				if(!reportEOE.Equals("NA")||showTakenBy.Equals("1"))
					e.Graphics.DrawLine(Pens.Red,new Point(left,y),new Point(col4,y));
				//Report EOE
				y+=5;
				// An EOE message is padded with spaces so the taken-by text follows on the same
				// line. If both are off, str stays empty and nothing is drawn.
				str=reportEOE.Equals("NA")?"":reportEOE+"       ";
				if(showTakenBy.Equals("1"))
				{	
					str=str+"Taken by:"+userIn+",   "+CModule.systemDate.ToShortDateString()+" "+DateTime.Now.ToShortTimeString();
				}
				if(!str.Equals(""))
				{
					x=left;
					e.Graphics.DrawString(str,f5,Brushes.Black,x,y);
				}
				// The greeting is read from miselanias, and only the text "NA" suppresses it. It
				// is centred 40 pixels lower in the caption font.
				if(!greetings.Equals("NA"))
				{
					y+=40;
					perLnIn=e.Graphics.MeasureString(greetings,fC).Width;
					e.Graphics.DrawString(greetings,fC,Brushes.Black,left+(col4-left-perLnIn)/2,y);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}//end try catch
		}//end fun

		/// <summary>
		/// With continuous printing checked, the preview prompt is skipped. Preview and print use
		/// the same winPrintReport, so both run the same PrintPage drawing. Any error is swallowed
		/// here.
		/// </summary>
		private void btnPrintReportWin_Click(object sender, EventArgs e)
		{
			try
			{
				if(!chkServicesPrintContinously.Checked)
				{
					//Print preview
					DialogResult dlgRes=MessageBox.Show("Print Preview?","Bill Ref#:"+txtEntryNo.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if(dlgRes==DialogResult.Yes)
					{
						printPreviewReport.Document=winPrintReport;
						printPreviewReport.ShowDialog();
					}
					else
					{	winPrintReport.Print();	}
				}
				else
				{	winPrintReport.Print();	}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Add is re-enabled even when the patient number is empty, in which case nothing else
		/// happens. The grid is refilled before showPatientDetails so the patient loads into fresh
		/// rows.
		/// </summary>
		private void btnSearchPatientNo_Click(object sender, EventArgs e)
		{	
			btnAdd.Enabled=true;
			btnAdd.Text="Add";
			try
			{
				if(!txtPatientNo.Text.Equals(""))
				{
					clearControls(false,true,true,true,true,false);
					fillGrid();
					showPatientDetails(txtPatientNo.Text.Trim());
				}
			}
			catch(Exception)
			{
			}
		}//end fun

		/// <summary>
		/// Fills the patient labels from the first returned row, then checks the patient type
		/// against the external flag, loads card numbers and appends room details. Any exception
		/// ends loading silently. formLoaded is set true on every path, even early returns and
		/// errors.
		/// </summary>
		private void showPatientDetails(string patientNo)
		{
			SqlDataReader dr=null;
			try
			{
				cmdR.CommandText="select_patientDetails_on_patientNo";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pPatientNo",SqlDbType.VarChar,25).Value=patientNo;
				dr=cmdR.ExecuteReader();
				if(dr.Read())
				{
					lblPatient.Text=dr["patient"].ToString();
					txtPatient.Text=lblPatient.Text;
					if(dr["guardian"]!=DBNull.Value)
					{	lblGuardian.Text=dr["guardian"].ToString();	}
					// For status id 14 the date keeps only its first nine characters. Shorter text
					// makes Substring throw, and the catch then ends loading.
					if(int.Parse(dr["statusId"].ToString())==14)
					{	lblAdmittedDate.Text=dr["statusDate"].ToString().Substring(0,9);	}
					else
					{	lblAdmittedDate.Text="NA";	}
					lblStatus.Text=dr["fstatus"].ToString();
					patientType=dr["patientType"].ToString();
					lblCategory.Text=dr["category"].ToString();
					lblDob.Text=dr["age"].ToString();
					// dobChanging is raised only while dtpDOB is set from the record.
					dobChanging=true;
					dtpDOB.Text=dr["dob"].ToString();
					dobChanging=false;
					lblWeight.Text=string.Format("{0:0.00}",float.Parse(dr["weight"].ToString()));
					lblGender.Text=dr["sex"].ToString();
					patientId=int.Parse(dr["patientId"].ToString());
				}//end if dr.read
				dr.Close();
				
				if(external)
				{
					// A failed type check shows a message, clears part of the form and returns.
					// The finally block still closes the reader, and formLoaded is still set after
					// it.
					if(patientType!="E" || patientType=="U")
					{
						MessageBox.Show("Invalid Patient No. Click [New Patient]","[Invalid Reference No]",MessageBoxButtons.OK, MessageBoxIcon.Error);
						clearControls(false,true,true,false,true,false);
						return;
					}//end if
				}
				else
				{
					if(patientType=="E"||patientType=="U")
					{
						MessageBox.Show("Invalid Patient No. Type in Regd. Patient No.","[Invalid Reference No]",MessageBoxButtons.OK, MessageBoxIcon.Error);
						clearControls(false,true,true,false,true,false);
						return;
					}//end if
				}


				// The service name comes from the first ';' field of Tag. A Tag with none of
				// Radio, Minor or Other sends an empty service. formLoaded is false during the
				// fill so date handlers don't react.
				if(patientId>0 && !patientType.Equals("E") && !patientType.Equals("U"))
				{
					string[] arrStr=Tag.ToString().Split(';');
					string service="";
					if(arrStr[0].Contains("Radio"))
					{	service="RADIOLOGY";	}
					else if(arrStr[0].Contains("Minor"))
					{	service="MINOR PROCEDURES";	}
					else if(arrStr[0].Contains("Other"))
					{	service="OTHER TESTS";	}

					formLoaded=false;
					//To fill CardNo
					cmbCardNo.Items.Clear();
					cmdR.CommandText="get_cardNo_etc_on_patientId_date_service";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value=patientId;
					cmdR.Parameters.Add("@pDate",SqlDbType.SmallDateTime).Value=dtpDate.Value.ToLongDateString();
					cmdR.Parameters.Add("@pService",SqlDbType.VarChar,25).Value=service;
					cmdR.Parameters.Add("@pTypeId",SqlDbType.Int).Value=insuranceServices.services;
					dr=cmdR.ExecuteReader();
					while(dr.Read())
					{	cmbCardNo.Items.Add(dr["cardNo"].ToString());	}
					dr.Close();
					cmbCardNo.Items.Add("-Select One-");
					// The placeholder is always added last. With no cards, item 0 is the
					// placeholder itself; with one card, that card is chosen; with more (Count>2),
					// the placeholder stays selected.
					cmbCardNo.Text=cmbCardNo.Items.Count>2?"-Select One-":cmbCardNo.Items[0].ToString();
					formLoaded=true;
				}//end if

				// For admitted patients, the current room text from the database is appended in
				// brackets to the status label.
				if(lblStatus.Text.Contains("Admitted"))
				{
					cmdR.CommandText="select_current_roomdetails_on_patientId_for_status";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pPatientId",SqlDbType.Int).Value=patientId;
					string msg=cmdR.ExecuteScalar().ToString();
					lblStatus.Text+=" ["+msg+"]";
				}//end if

				// The patient number box is locked only when loading reaches this point without an
				// exception.
				txtPatientNo.Enabled=false;

			}
			catch(Exception)
			{
			}
			finally
			{
				if(dr!=null) dr.Close();
			}//end try catch
			formLoaded=true;
		}//end fun

		private void g1_KeyPress(object sender, KeyPressEventArgs e)
		{
			
		}

		private void g1_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void g1_CellLeave(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void tb_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void tb_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Enter moves focus to the search button. Because Enter is not in the allowed set, it is
		/// also marked handled. Only letters, digits, backspace and '/' are kept.
		/// </summary>
		private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar==(char)Keys.Enter)
			{	btnSearchPatientNo.Focus();	}
			if(!char.IsDigit(e.KeyChar)&&!char.IsLetter(e.KeyChar)&&e.KeyChar!=(char)Keys.Back&&e.KeyChar!='/')
			{	e.Handled=true;	}
		}//end fun

		private void btnSearchBillNo_Click(object sender, EventArgs e)
		{
            
			SqlDataReader dr=null;
			int srId=0;
			string serviceId="0";
			// The form is cleared before validation, so a missing service or entry number leaves
			// it empty. An empty entry number returns without a message.
			clearControls(true,true,true,false,false,false);
			if(cmbService.Text.Equals("-Select One-"))
			{
				MessageBox.Show("ERROR!! Choose Service Name","Service Name Incorrect",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			if(!cmbService.Text.Equals("-Select One-") && !txtEntryNo.Text.Trim().Equals(""))
			{
				fillGrid();
				try
				{
					// get_serviceRegister_serviceName_EntryNo, as the upgrade step alters it, wants a
					// @pDc this call never gave, returns neither printed nor the service id and
					// names entryNo of two of its tables, so the bill is read here.
					SqlCommand cmdB=new SqlCommand("SELECT sr.srId,sr.srDate,sr.remarks,sr.advice,sr.result,e.employee,p.patientNo,0 'printed',sr.serviceId "+
						"FROM serviceRegister sr JOIN services s ON sr.serviceId=s.serviceId LEFT JOIN employees e ON sr.doctorId=e.employeeId "+
						"LEFT JOIN patients p ON sr.patientId=p.patientId WHERE s.serviceName=@pServiceName AND sr.entryNo=@pEntryNo",DbModule.con);
					cmdB.Parameters.Add("@pServiceName",SqlDbType.VarChar).Value=cmbService.Text;
					cmdB.Parameters.Add("@pEntryNo",SqlDbType.VarChar,10).Value=txtEntryNo.Text.Trim();
					dr=cmdB.ExecuteReader();
					if(dr.Read())
					{
						srId=int.Parse(dr["srId"].ToString());
						dtpBookingDate.Text=dr["srDate"].ToString();
						txtRemarks.Text=dr["remarks"].ToString();
						txtServiceAdvice.Text=dr["advice"].ToString();
						txtResult.Text=dr["result"].ToString();
						if(dr["employee"]!=System.DBNull.Value)
						{	cmbDoctor.Text=dr["employee"].ToString();	}
						txtPatientNo.Text=dr["patientNo"].ToString();
						// printed always comes from the query's constant column, so it is 0.
						printed=int.Parse(dr["printed"].ToString());
						serviceId=dr["serviceId"].ToString();
					}
					dr.Close();
					showPatientDetails(txtPatientNo.Text.Trim());
					#region fillGridRows
					int r=0;
					cmdR.CommandText="get_serviceSub_on_srId";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pSrId",SqlDbType.Int).Value=srId;
					dr=cmdR.ExecuteReader();
					while(dr.Read())
					{
						// For each sub-service row, scans the grid (except its last row) for the
						// first row whose cell 0 matches ssId and whose name is not empty. That
						// row is marked "Y" with serial r+1 and filled with advice, result,
						// formatted amount and rate. clickedId and subService end up holding the
						// last match.
						for(r=0;r<g1.Rows.Count-1;r++)
						{
							DataGridViewRow dr1=g1.Rows[r];
							if(!dr1.Cells[3].Value.ToString().Equals("")&&(dr1.Cells[0].Value.ToString()==dr["ssId"].ToString()))
							{
								dr1.Cells[1].Value=(r+1).ToString();
								dr1.Cells[2].Value="Y";
								dr1.Cells[4].Value=dr["advise"].ToString();
								dr1.Cells[5].Value=dr["result"].ToString();
								dr1.Cells[6].Value=string.Format(fmtStr,float.Parse(dr["amount"].ToString()));
								dr1.Cells[7].Value=dr["cAmountRate"].ToString();
								clickedId=int.Parse(dr["ssId"].ToString());
                                subService = dr1.Cells[3].Value.ToString();
								break;
							}//end if2
						}//end for
					}
					dr.Close();
          
					//Fill txtFee....txtDiscount, txtPaid and totals
					#region findAmount
					cmdR.CommandText="demandRegister_Amount_isPaid";
					// Amounts are read by bill id and service id. Each value goes through
					// float.Parse and fmtStr, so a null amount throws, and the swallowed exception
					// leaves the totals not recomputed.
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pRefId",SqlDbType.Int).Value=srId;
					cmdR.Parameters.Add("@pTypeId",SqlDbType.Int).Value=serviceId;
					dr=cmdR.ExecuteReader();
					if(dr.Read())
					{
						txtFee.Text=string.Format(fmtStr,float.Parse(dr["amount"].ToString()));
						txtPaid.Text=string.Format(fmtStr,float.Parse(dr["paid"].ToString()));
						txtInsurance.Text=string.Format(fmtStr,float.Parse(dr["camount"].ToString()));
						txtDiscount.Text=string.Format(fmtStr,float.Parse(dr["discount"].ToString()));
						dtpCollectionDate.Text=dr["collectionDate"].ToString();
						txtCoverageRate.Text=dr["cAmountRate"].ToString();
					}
					dr.Close();
					#endregion
					
					// findTotals runs only after both the grid rows and the amount boxes are
					// filled.
					findTotals(true);
					#endregion
				}
				catch(Exception)
				{
				}
				finally
				{
					if(dr!=null) dr.Close();
				}//end try catch
			}//end if
		}//end fun

		private void btnClear_Click_1(object sender, EventArgs e)
		{
			// Passes the same flags as a full reset of the form, including the patient fields.
			clearControls(true,true,true,true,true,false);
		}

		/// <summary>
		/// Enter moves focus Yn→Ad→Rs. From Rs or Ch, an empty or zero charge keeps focus on Ch.
		/// Otherwise g1R moves to the next row, column 2 is selected, g1_CellClick runs for it and
		/// focus returns to Yn. Past the last row the index throws and is swallowed.
		/// </summary>
		private void txtYn_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if(e.KeyChar==(char)Keys.Enter)
				{
					if(sender==txtYn)
					{	txtAd.Focus();	}
					else if(sender==txtAd)
					{	txtRs.Focus();	}
					else if(sender==txtRs||sender==txtCh)
					{
						// A lone "." fails float.Parse. The exception is swallowed, so focus does
						// not move.
						if(txtCh.Text.Equals("") || float.Parse(txtCh.Text)==0)
						{	
							txtCh.Focus();
						}
						else
						{	
							g1R++;
							g1.CurrentCell=g1.Rows[g1R].Cells[2];
							g1_CellClick(sender,new DataGridViewCellEventArgs(2,g1R));
							txtYn.Focus();
						}
					}//end if3
				}//end if2
				//Validations
				else
				{
					if(sender==txtYn)
					{	
						// Only Y, N and backspace pass, and once the box holds two or more
						// characters every key is refused, backspace too.
						if(!(e.KeyChar=='N'||e.KeyChar=='n'||e.KeyChar=='Y'||e.KeyChar=='y'||e.KeyChar==(char)Keys.Back)||txtYn.Text.Length>1)
						{	e.Handled=true;	}
					}
					else if(sender==txtCh)
					{
						// The charge box accepts digits, backspace and at most one decimal point.
						if(!Char.IsDigit(e.KeyChar)&&e.KeyChar!=(char)Keys.Back&&Convert.ToString(e.KeyChar)!=".")
						{	e.Handled=true;	}
						else if(txtCh.Text.Contains(".")&&Convert.ToString(e.KeyChar)==".")
						{	e.Handled=true;	}
					}
				}//end if3
			}
			catch(Exception)
			{	}//end try catch
		}//end fun


		/// <summary>
		/// Copies each editor box into the current row: Yn to cell 2, Ss to 3, Ad to 4, Rs to 5 and
		/// Ch to 6. Only a Y/N change recomputes totals. With no current row the assignment throws
		/// and is swallowed.
		/// </summary>
		private void txtYn_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				if(sender==txtYn)
				{
					g1.CurrentRow.Cells[2].Value=txtYn.Text;
					findTotals(true);
				}//end if
				else if(sender==txtSs)
				{
					g1.CurrentRow.Cells[3].Value=txtSs.Text;
				}
				else if(sender==txtAd)
				{
					g1.CurrentRow.Cells[4].Value=txtAd.Text;
				}
				else if(sender==txtRs)
				{
					g1.CurrentRow.Cells[5].Value=txtRs.Text;
				}
				else if(sender==txtCh)
				{
					g1.CurrentRow.Cells[6].Value=txtCh.Text;
				}
			}
			catch(Exception)
			{
			}
		}
	}//end cls
}
