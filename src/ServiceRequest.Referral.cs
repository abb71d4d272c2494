/*
 * Books a patient with a second doctor for the service request form: choosing a doctor fetches the
 * next token number and fee rules through stored procedures on the shared cmdR command, then
 * decides whether a returning patient pays the re-consultation fee or nothing. The outcome is
 * written into lblFeeMsg as a prefixed text ("CF:", "RF: " or "FC: "), and getFeeStatus later
 * reads that prefix back into an enumReception value. Other handlers delete a bill row or a
 * service request selected through clickedId after two confirmations, reset the request controls,
 * or show fixed help text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace Welsaren
{
	/// <summary>
	/// Summary description for ServiceRequest.
	/// </summary>
	public partial class ServiceRequest : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on doctor selection; when another sender is passed, the token and visit history are
		/// still refreshed but the doctor's fee rules are not read again, so the local fee strings
		/// stay "0".
		/// </summary>
		private void cmbDoctor2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int pId;
			// These start as "0" so the later int.Parse and float.Parse calls still work when a
			// stored procedure returns no row.
			string doctorTokenNo="0";
			string consultingFee="0";
			SqlDataReader dr=null;
			string validVisits="0",validDays="0",reConsultingFee="0";
			// 2010-01-01 is a marker meaning "no earlier payment found"; if the history query
			// reads no row, a keeps this value and the free-visit check below is skipped.
			DateTime a=DateTime.Parse("2010-01-01");
			int b=0;
			int d=0;

			// searchActive blocks the lookups while the form is being filled by a search.
			if(!searchActive)
			{
				if(!cmbDoctor2.Text.Equals("-Select One-"))
				{
					try
					{
						DataItem doctorId=(DataItem)cmbDoctor2.SelectedItem;								
						// An unknown patient number makes int.Parse throw; the empty catch below
						// then leaves the label unchanged.
						pId=int.Parse(DbModule2.getSingleFieldP("select_patientId_on_patientNo","@pPatientNo",this.gPatientNo));

						//get the next doctor's unique token number
						cmdR.CommandText ="select_next_total_TokenNo_on_DutyDate_Doctor";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pDutyDate",SqlDbType.SmallDateTime).Value =  dtpDate2.Value.ToLongDateString();
					
						
						cmdR.Parameters.Add("@pDoctorId",SqlDbType.VarChar).Value =  doctorId.idField.ToString();
						dr = cmdR.ExecuteReader();
																				
						// Only the first row is read; if none comes back the token stays "0".
						if(dr.Read())
						{
							doctorTokenNo=dr["next"].ToString();										
						}
						dr.Close();

						// This data will be refreshed only if new Doctor's Name is Selected
						if(sender.Equals(cmbDoctor2))
						{
							cmdR.CommandText ="get_consultation_details_on_doctor";
							cmdR.Parameters.Clear();							
							cmdR.Parameters.Add("@pDoctorId",SqlDbType.SmallInt).Value =  doctorId.idField.ToString();	
							// @pDc is 2 when fmtStr is the two-decimal format "{0:0.00}",
							// otherwise 3.
							cmdR.Parameters.Add("@pDc",SqlDbType.TinyInt).Value =  (this.fmtStr=="{0:0.00}")? 2:3 ;													
							dr = cmdR.ExecuteReader();							
							if(dr.Read())
							{
								
								consultingFee=dr["ConsultingFee"].ToString();
								validVisits=dr["validVisits"].ToString();
								validDays=dr["validDays"].ToString();								
								reConsultingFee=dr["reConsultingFee"].ToString();
								dr["reValidVisits"].ToString();
								dr["reValidDays"].ToString();
								toolTip1.SetToolTip(this.cmbDoctor2,dr["opDays"].ToString());
							}
							dr.Close();
						}


						//Get last payment and visit count details
						if(pId>0)
						{

							cmdR.CommandText ="get_patient_details_on_patientNo_or_phoneNo_for_booking_bulk";
							cmdR.Parameters.Clear();							
							cmdR.Parameters.Add("@pEntryNo",SqlDbType.VarChar).Value =  this.gPatientNo;							
							cmdR.Parameters.Add("@pDutyDate",SqlDbType.SmallDateTime).Value =  dtpDate2.Value.ToLongDateString();
							cmdR.Parameters.Add("@pDoctorId",SqlDbType.SmallInt).Value =  doctorId.idField.ToString();	
							dr = cmdR.ExecuteReader();
																				
							if(dr.Read())
							{
								// The plain "CF:" prefix is only replaced if a real last payment
								// date is found below.
								lblFeeMsg.Text="CF:"+consultingFee+",  T#:"+doctorTokenNo;
								a=DateTime.Parse(dr["lastOpDateOnPayment"].ToString());
								// The visit count includes the current visit, e.g. totalFreeOps 1
								// gives b = 2.
								b=int.Parse(dr["totalFreeOps"].ToString())+1;
								
							}
							dr.Close();


							// Free-visit rules apply only to patients with an earlier payment
							// date.
							if(a.CompareTo(DateTime.Parse("2010-01-01"))!=0)
							{
								
								// d is whole days since the last paid visit, e.g. paid 5 days
								// before the chosen date gives d = 5.
								TimeSpan timeSpan = dtpDate2.Value-a;
								d=timeSpan.Days;
								// A returning patient pays the re-consultation fee unless one of
								// the validity rules below makes the visit free.
								consultingFee=reConsultingFee;
								// With both limits set, both must hold: validVisits 3, validDays
								// 7, b 2, d 5 gives 2<3 and 5<=7, so the fee becomes "0.00" under
								// fmtStr "{0:0.00}".
								if(int.Parse(validVisits)>0 && int.Parse(validDays)>0)
								{
									if(b<int.Parse(validVisits) && d<=int.Parse(validDays))
									{
										consultingFee=string.Format(fmtStr,0);
							
									}
								}
								else if(int.Parse(validVisits)>0)
								{
									if(b<int.Parse(validVisits))
									{
										consultingFee=string.Format(fmtStr,0);
							
									}
								}
								else
								{
									// Only a day limit, or neither: with validDays "0" the visit
									// is free only when d is 0 or negative.
									if(d<=int.Parse(validDays))
										{
											consultingFee=string.Format(fmtStr,0);
							
									}
									
								}

								// The prefix "RF: " marks a payable re-consultation and "FC: " a
								// free one; getFeeStatus depends on these exact letters.
								lblFeeMsg.Text=((float.Parse(consultingFee)>0)? "RF: ":"FC: ")+consultingFee+",  T#:"+doctorTokenNo;
							}
						}
					}
					catch(Exception)
					{
					}
					finally
					{
						// Closes a reader left open by an exception so cmdR can run its next
						// command.
						if(dr!=null && !dr.IsClosed)
						{
							dr.Close();
						}
					}
				}
			}
		}			
	
		private int getFeeStatus()
		{
			int x=0;
			string[] s=lblFeeMsg.Text.Split(',');

			s=s[0].Split(':');


			
			try
			{
				if(lblFeeMsg.Text.Contains("FC"))
				{
					x=(int)enumReception.ToDoctor;
				}
				else if(lblFeeMsg.Text.Contains("CF"))
				{
					x=(int)enumReception.ProbableIpCase;
				}
				else
				{
					x=(int)enumReception.FollowupVisit;
				}
				
				
			}
			catch(Exception){}

			return x;

		}
		/// <summary>
		/// Shows fixed instructions for attaching, editing and removing documents.
		/// </summary>
		private void btnHelp00_Click(object sender, System.EventArgs e)
		{
			string c="==> How to attach a New Document [Case Sheet/Test Result?]\n";
			c=c+" Click Browse Button -> Select Document -> Click OK \n\n";
			c=c+"==> How to Edit a Document?\n";
			c=c+" * Select S# of the Document to Edit\n";
			c=c+" * Put a Tick mark against Remove Box\n";
			c=c+" * again, Click Browse Button -> Select Document -> Click OK \n\n";
			c=c+"==> How to Remove a Document ?\n";
			c=c+" * Select S#  of the Document to Remove\n";
			c=c+" * Put a Tick mark against Remove Box [List cleared on Reload Only..]";
			c=c+"\n\n[Note: If OK is not Clickable, Press Clear]";
			MessageBox.Show(c,"Help?");
		}

		/// <summary>
		/// Shows fixed instructions for adding, editing and removing entries.
		/// </summary>
		private void btnHelp_Click_1(object sender, System.EventArgs e)
		{
			string c="  How to Add New Entry?\n";
			c=c+" * Select Patient \n";
			c=c+" * Type Time==> Type Pulse(BP or Temparature etc..)\n";
			c=c+" * Type Medicine / Test etc..\n";
			c=c+" * Finally Click Ok\n\n";
			c=c+"  How to Edit Datas?\n";
			c=c+" * Select Patient / Type S# of the Patient\n";
			c=c+" * Make Modifications \n";
			c=c+" * Finally Click Edit\n\n";
			c=c+"  How to Remove Datas?\n";
			c=c+" * Select Patient / Type S# of the Patient\n";
			c=c+" * Click Remove\n";
			c=c+"\n\n";
			MessageBox.Show(c,"Help?");
		}

		/// <summary>
		/// Shows fixed text about the patient list and page permissions.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string c="  How to fill  Patient List ?\n";
			c=c+" * When an Employee is Selected in this Page , all the IP Patients will be listed.\n";
			c=c+"           [Designation with Nurses can access this Page]\n\n";
			c=c+"  How to give  Authorisation ?\n";
			c=c+" *  Refer to Registration Page[New Registration and List of Consulting\n";
			c=c+"    Doctors /Staff)\n";
			c=c+" *  Follow the Steps given there. \n";
			c=c+"";
			c=c+"\n\n";	
			c=c+"                       Permission to Access this Page \n";
			c=c+"               ----------------------------\n\n";
			c=c+"           Employee with CONSULTATION ROOM Permission can Access this Page.\n";
			c=c+"     [Refer to HR Management -> Permission Settings]\n";
			c=c+" *   If user has this Permission and his /her name appear in the\n";
			c=c+"      [ Name of Dr /Master] List , his name will be displayed automatically\n";
			c=c+"      along with Patient List.\n\n";
			c=c+" *   If user has this Permission but his/her name not appear in\n";
			c=c+"      [ Name of Dr /Master] List , still he /she can make data Entry\n";
			c=c+"      on bahalf of other employees\n";
			MessageBox.Show(c,"Help?");
		}


		/// <summary>
		/// Deletes the demandRegister row chosen through clickedId after two Yes answers; nothing
		/// happens without a patient number or a selected row.
		/// </summary>
		private void btnRemove_Click_1(object sender, System.EventArgs e)
		{
			if(txtPatientNo1.Text.Equals("") || clickedId==0)
			{
				return;
			}
			
			try
			{
				// Single quotes are doubled because the patient number goes into an SQL text
				// condition; a number that finds no patient makes int.Parse throw, so nothing is
				// deleted.
				int pId=int.Parse(DbModule.getSingleFieldT("patients","patientId","patientNo='"+txtPatientNo1.Text.Replace("'","''")+"'"));

				//***************REMOVE recent Cancelled bills***************
				
				if(MessageBox.Show("Delete Bill Details?","Bill",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					if(MessageBox.Show("Are you sure?","Bill",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{							
						cmdR.CommandText ="delete_demandRegister_on_drId";
						cmdR.Parameters.Clear();							
						cmdR.Parameters.Add("@pDrId",SqlDbType.Int).Value =  clickedId;							
						cmdR.ExecuteNonQuery();
					}
				}
			}
			catch(Exception)
			{
			}

		}

		

		/// <summary>
		/// Shows a fixed note that entries from other pages cannot be edited here.
		/// </summary>
		private void btnHelp1_Click(object sender, System.EventArgs e)
		{
			string c="Help:  Entries Typed in other pages [Ex., Regn, Pharmacy, Radiology etc]\n cannot be edited here..";
			MessageBox.Show(c,"[Help?]");
		}
		/// <summary>
		/// Resets the request panels to their "-Select One-" and "Remarks" texts when
		/// clearServiceReq is true.
		/// </summary>
		private void clearControls(bool clearPatientHistory,bool clearServiceReq)
		{
			try
			{	
				if(clearServiceReq)
				{
					this.cmbTestGroup.Text="-Select One-";
					this.cmbTestName.Text="-Select One-";				
					this.cmbService2.Text="-Select One-";			
					this.cmbSubService2.Text="-Select One-";
					this.cmbService3.Text="-Select One-";			
					this.cmbSubService3.Text="-Select One-";
					this.cmbService4.Text="-Select One-";			
					this.cmbSubService4.Text="-Select One-";
					this.cmbService5.Text="-Select One-";			
					this.cmbSubService5.Text="-Select One-";
					this.cmbDoctor2.Text="-Select One-";
					this.txtRequest1.Text="";
					this.txtRequest2.Text="";
					this.txtRequest3.Text="";
					this.txtRequest4.Text="";
					this.txtRequest5.Text="";
					this.txtRequest6.Text="";
					this.txtRemarks1.Text="Remarks";
					this.txtRemarks2.Text="Remarks";
					this.txtRemarks3.Text="Remarks";
					this.txtRemarks4.Text="Remarks";
					this.txtRemarks5.Text="Remarks";
					// The group box Tags are set back to 0 along with the texts.
					this.gpbLab.Tag=0;
					this.gpb2.Tag=0;
					this.gpb3.Tag=0;
					this.gpb4.Tag=0;
					this.gpb5.Tag=0;
					this.gpb6.Tag=0;
					// Every item in both test checklists is unchecked by index.
					for(int i=0;i<chkGroupTest.Items.Count;i++)
					{
						this.chkGroupTest.SetItemCheckState(i,CheckState.Unchecked);							
					}
					for(int i=0;i<chkSingleTest.Items.Count;i++)
					{
						this.chkSingleTest.SetItemCheckState(i,CheckState.Unchecked);							
					}
				}
			}
			catch(Exception){}
		}

		/// <summary>
		/// Shows fixed registration steps and the ways to find a patient on later visits.
		/// </summary>
		private void btnHelpRegn_Click(object sender, System.EventArgs e)
		{
			string c="1. Type Patient Name [ex., Jane W/o John Doe]\n";
			c=c+"2. Address [ex., Rose Villa, Market Jn, Springfield]\n";
			c=c+"3. Age/Dob\n";
			c=c+"4. Mobile No/Phone No [for Searching in subsequenct visits]\n";
			c=c+"5. Finally Click OK\n";
			c=c+"[Then Click Home, if this Patient not listed, Click LIST to pull up]\n\n";
			c=c+"Second/Subsequent Visits\n";
			c=c+"EITHER Type in Patient No [Left to Search Button] & Click Search in the Main Page\n";
			c=c+"OR Type in Patient/Mobile No here & Click Search  [then Click Home, to move to Main Page]\n";
			c=c+"OR Click [Patient Rr], find your entry in that Page, Click selected S# [then in this Page, Click Home, to move to Main Page]"; 
			MessageBox.Show(c,"[Help?]" );

		}
		/// <summary>
		/// Deletes the service request chosen through clickedId after two confirmations.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Both dialog captions show column 3 of g1's current row; with no current row this
				// throws and the empty catch ends the click silently.
				if(MessageBox.Show("Delete Request Details?","["+g1.CurrentRow.Cells[3].Value.ToString()+"]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					if(MessageBox.Show("Are you sure?","["+g1.CurrentRow.Cells[3].Value.ToString()+"]",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
					{							
						cmdW.CommandText ="delete_serviceRequest_on_requestId";
						cmdW.Parameters.Clear();							
						// clickedId is sent as SmallInt, so an id above 32767 makes the conversion
						// fail and the catch swallows it.
						cmdW.Parameters.Add("@pRequestId",SqlDbType.SmallInt).Value =  this.clickedId;							
						cmdW.ExecuteNonQuery();

						MessageBox.Show("OK, Removed..");

						// Only the service request controls are cleared, and the buttons go back
						// to add mode: Add enabled, Edit and Remove disabled.
						this.clearControls(false,true);
						this.btnAddRequest.Enabled=true;
						this.btnEdit.Enabled=false;
						
						this.btnRemove.Enabled=false;
					}
				}
			}
			catch(Exception)
			{
			}
		}



		/// <summary>
		/// Shows fixed steps for adding, editing and removing requests and which requests cannot be
		/// changed.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			string c="[I] How to Add Request\n1. Type Patient No    2. Click Search    3. Type Request as in OP Room  4. Click OK\n\n";
			c=c+"[II] How to Edit Request\n1. Follow the steps above (1&2)   2. Click S# of the entry to Change   3. Make Changes, then  Click Edit\n\n";
			c=c+"[III] How to Remove Request\n1. Follow the steps above (1&2)   2. Click S# of the entry to Remove   3. Click Remove\n\n\n";
			c=c+"[Note:]\n1. Requests made in a Day are displayed here, Test Date may/may not be same.  An extra Lab Request for another Test Date may be made here easily.\n\n";
			c=c+"2. Requests made in OP Room also displayed here, but Requests made here not displayed in OP Room\n\n";
			c=c+"3. Closed or Requests made in OP Room, cannot be Changed or Removed";
			MessageBox.Show(c,"[HELP?]");
		}

		protected override void Dispose( bool disposing )
		{
			// Releases designer components only on an explicit dispose, then lets the base form
			// dispose itself.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

	}
}
