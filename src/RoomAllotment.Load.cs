/*
 * This partial form handles room allotment and vacating for a patient. Load creates the shared
 * stored-procedure commands cmdR (reads) and cmdW (writes) on DbModule.con, fills the combo boxes,
 * applies defaults and wires the change handlers, so it must run before any other method here.
 * Choosing a block or category reloads the vacant rooms, choosing a room reloads its beds, and
 * getTotalRent prices the stay. A patient search fills the details, photo, insurance cards and
 * accommodation rows. The searchActive flag holds back the room reload while fields are being
 * filled in bulk.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Welsaren
{
	public partial class RoomAllotment : System.Windows.Forms.Form
	{
		private int clickedRow = -1;
		/// <summary>
		/// Money format. Load sets it to two or three decimals, and the category query and
		/// showItems turn it into a decimal count by comparing it with the exact string "{0:0.00}".
		/// </summary>
		string fmtStr = "{0:0.00}";
		string oldPatientNo = "";
		bool checkDateValidity = true;
		string oldPatientNo2 = "";
		/// <summary>
		/// Timer period in minutes, kept as text. "0" leaves timer1 off, and any other value is
		/// parsed as an int, so "5" gives 5*60*1000 = 300000 ms.
		/// </summary>
		string refreshPatientListLabMints = "0";
		string history = "";
		string finding = "";

		/// <summary>
		/// Column positions. Only the ones used in showItems (vd, rt, dc, pd, ia and cd, which are
		/// 10 to 15) take part in this file, for widths and the red-row test.
		/// </summary>
		int mn = 1,cse = 2,dy=5,rs=6,igh=3,ith=4;
		int brh = 1,fd=2,ft=3,td=4,tt=5,rn=6,bk=7,cy=8,tm=9,vd=10,rt=11,
			dc=12,pd=13,ia=14,cd=15,bdh=16,rmh=17,drh=18,crh=19,cv=20;

		/// <summary>
		/// The form itself is drawn double-buffered after the designer code has built the controls.
		/// </summary>
		public RoomAllotment()
		{
			InitializeComponent();
			this.DoubleBuffered = true;
		}
		protected override CreateParams CreateParams
		{
			get
			{
				// Each time the window handle is created, one extended style bit is added to
				// whatever the base class returns.
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}
		private void RoomAttachment_Load(object sender, System.EventArgs e)
		{
			g1.ReadOnly = true;
			// Every method below reuses these two commands. Each query clears Parameters first, so
			// no parameter from an earlier call carries over.
			cmdR = new SqlCommand();
			cmdR.Connection = DbModule.con;
			cmdW = new SqlCommand();
			cmdW.Connection = DbModule.con;
			cmdR.CommandType = CommandType.StoredProcedure;
			cmdW.CommandType = CommandType.StoredProcedure;
			// One reader variable serves every query in turn. The finally block closes whichever
			// reader is still open when a step fails.
			SqlDataReader dr1=null;// for readonly
			
			SqlDataAdapter adapt = new SqlDataAdapter();
			DataSet ds = new DataSet();

			cmbCardNo.Items.Add("-Select One-");
			cmbCardNo.Text = "-Select One-";
			string s="";
			// All steps share one try. The first failure skips every later step and shows its
			// message, so order matters. For example, fmtStr must be set before the category query derives its
			// decimal count from it.
			try
			{
				s = System.Configuration.ConfigurationManager.AppSettings["askB4SavingHp"];
				// Only the exact text "1" turns the prompt on. If the setting is missing, s is
				// null and Equals throws, which jumps to the catch and skips every later step.
				askB4SavingHp = s.Equals("1")?true:false;

				// select_entryValue returns one named setting. The single @pFEntry parameter is
				// reused by changing its Value for each key.
				cmdR.CommandText = "select_entryValue";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
				cmdR.Parameters[0].Value = "PatientNoCaption";
				lblPatientNo0.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "PatientCaption";
				lblPatient0.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
				// "1" means two decimals and anything else means three.
				fmtStr = (cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}");
				cmdR.Parameters[0].Value = "defaultPatientNo";
				txtPatientNo.Text = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "defaultIpNo";
				txtIpNo.Text = cmdR.ExecuteScalar().ToString();
				
				cmdR.Parameters[0].Value = "refreshPatientListLabMints";
				refreshPatientListLabMints = cmdR.ExecuteScalar().ToString();
				cmdR.Parameters[0].Value = "roomDeptPrintContinously";
				if (cmdR.ExecuteScalar().ToString().Equals("1"))
				{
					chkPrintContinously.Checked = true;
				}
				cmdR.Parameters[0].Value = "roomDeptWinPrintBill";
				// Only one of the two print buttons is made visible, depending on the flag.
				if (cmdR.ExecuteScalar().ToString().Equals("1"))
				{
					btnWinPrintBill.Visible = true;
				}
				else
				{
					btnDosPrintBill.Visible = true;
				}

				string dfCategory="";
				string dfBlock = "";
				string dfRoomCategoryId = System.Configuration.ConfigurationManager.AppSettings["dfRoomCategoryId"];
				// A result of "0" is treated as no default, so the placeholder text is shown
				// instead.
				s = DbModule.getSingleFieldT("roomcategories","category","categoryId="+dfRoomCategoryId);
				dfCategory = s == "0"?"-Select One-":s;

				string dfRoomBlockId = System.Configuration.ConfigurationManager.AppSettings["dfRoomBlockId"];
				s = DbModule.getSingleFieldT("blocks","block","blockId="+dfRoomBlockId);
				dfBlock = s == "0"?"-Select One-":s;


				cmdR.CommandText = "select_all_room_category";
				cmdR.Parameters.Clear();
				// @pDc is 2 when fmtStr is "{0:0.00}" and 3 otherwise.
				cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
				dr1 = cmdR.ExecuteReader();
				while (dr1.Read())
				{
					cmbRoomCategory.Items.Add(dr1["category"].ToString());
				}
				dr1.Close();
				// The placeholder is added after the database rows, so it sits last in the list.
				cmbRoomCategory.Items.Add("-Select One-");
				cmbRoomCategory.Text = dfCategory;
				// The Tag holds the default category's rent. cmbBlock_SelectedIndexChanged later
				// replaces it with the insurance rate text.
				cmbRoomCategory.Tag = DbModule.getSingleFieldT("roomcategories","rent","categoryId="+dfRoomCategoryId);

				cmdR.CommandText = "select_all_block ";
				cmdR.Parameters.Clear();
				dr1 = cmdR.ExecuteReader();
				while (dr1.Read())
				{
					cmbBlock.Items.Add(dr1["block"].ToString());
				}
				dr1.Close();
				cmbBlock.Items.Add("-Select One-");
				cmbBlock.Text = dfBlock;
				cmbBlock.Tag = dfBlock;

				cmdR.CommandText = "get_patientStatus_all";
				cmdR.Parameters.Clear();
				dr1 = cmdR.ExecuteReader();
				while (dr1.Read())
				{
					cmbStatus.Items.Add(dr1["fStatus"].ToString());
					cmbStatus2.Items.Add(dr1["fStatus"].ToString());
				}
				dr1.Close();
				cmbStatus.Text = "Admitted-RNA";
				cmbStatus2.Text = "Admitted-RNA";

				cmdR.CommandText = "select_employees_on_designation";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
				dr1 = cmdR.ExecuteReader();
				while (dr1.Read())
				{
					// Each doctor is stored with its id. The placeholder gets id 0.
					cmbDoctor.Items.Add(new DataItem(int.Parse(dr1["employeeId"].ToString()),dr1["employee"].ToString()));
				}
				dr1.Close();
				cmbDoctor.Items.Add(new DataItem(0,"-Select One-"));

				cmdR.CommandText = "select_categories_all";
				cmdR.Parameters.Clear();
				dr1 = cmdR.ExecuteReader();
				while (dr1.Read())
				{
					cmbCategory.Items.Add(dr1["category"].ToString());
				}
				dr1.Close();
				cmbCategory.Items.Add("-Select One-");
				cmbCategory.Text = "-Select One-";

				// Both numbers come from getEntryNo for the login location. This overwrites the
				// defaultIpNo value set earlier.
				lblReceiptNo.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
				txtIpNo.Text = DbModule.getEntryNo("IPNo", DbModule.loginLocationId);
				
				cmdW.CommandText = "update_vacant_status";
				cmdW.Parameters.Clear();
				// The write command passes the system date and the current hour (0 to 23) to
				// update_vacant_status.
				cmdW.Parameters.Add("@pCurrentDate",SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
				cmdW.Parameters.Add("@pCurrentTime",SqlDbType.Int).Value = System.DateTime.Now.Hour.ToString();
				cmdW.ExecuteNonQuery();

				if(!refreshPatientListLabMints.Equals("0"))
				{
					timer1.Enabled = true;
					timer1.Interval = int.Parse(refreshPatientListLabMints) * 60 * 1000 ;
				}

				// The category combo shares the block handler, so changing either one reloads the
				// vacant rooms. The handler is attached only after the defaults above are set.
				cmbRoomCategory.SelectedIndexChanged +=new EventHandler(cmbBlock_SelectedIndexChanged);

				g1.CellClick += new DataGridViewCellEventHandler(g1_CellClick);

				// All five date and hour controls share one handler.
				dtpFromDate.ValueChanged +=new EventHandler(dtpAdmissionDate_ValueChanged);
				nudAdmissionTime.ValueChanged +=new EventHandler(dtpAdmissionDate_ValueChanged);
				nudFromTime.ValueChanged+=new EventHandler(dtpAdmissionDate_ValueChanged);
				dtpToDate.ValueChanged +=new EventHandler(dtpAdmissionDate_ValueChanged);
				nudToTime.ValueChanged+=new EventHandler(dtpAdmissionDate_ValueChanged);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
			}
			finally
			{
				if (dr1 != null)
				{
					dr1.Close();
				}
			}
			
			try
			{
				btnCheckStatus.Enabled = false;
				// A Tag containing "Inner" marks the form as hosted inside another form. Otherwise
				// the parent is cast to MainForm. Any failure here is ignored and the check button
				// stays disabled.
				if (!this.Tag.ToString().Contains("Inner"))
				{
					((MainForm)this.ParentForm).tvw.Visible = false;
					((MainForm)this.ParentForm).statusStrip.Items[4].Text = CModule.softwareBy;
					btnCheckStatus.Enabled = true;
				}
			}
			catch (Exception)
			{}

			// While this is true, cmbBlock_SelectedIndexChanged clears the room list without
			// querying, so the date and value changes below cannot trigger room loads.
			searchActive = true;
			dtpAdmissionDate.Format = DateTimePickerFormat.Custom;
			dtpAdmissionDate.CustomFormat = "dd-MM-yyyy";
			// Dates come from CModule.systemDate rather than the PC clock. The To date starts one
			// day later.
			dtpAdmissionDate.Text = CModule.systemDate.ToLongDateString();
			dtpFromDate.Format = DateTimePickerFormat.Custom;
			dtpFromDate.CustomFormat = "dd-MM-yyyy";
			dtpFromDate.Text = CModule.systemDate.ToLongDateString();
			dtpCollectionDate.Format = DateTimePickerFormat.Custom;
			dtpCollectionDate.CustomFormat = "dd-MM-yyyy";
			dtpCollectionDate.Text = CModule.systemDate.ToLongDateString();
			dtpBookingDate.Format = DateTimePickerFormat.Custom;
			dtpBookingDate.CustomFormat = "dd-MM-yyyy";
			dtpBookingDate.Text = CModule.systemDate.ToLongDateString();
			dtpToDate.Format = DateTimePickerFormat.Custom;
			dtpToDate.CustomFormat = "dd-MM-yyyy";
			dtpToDate.Text = CModule.systemDate.AddDays(1).ToLongDateString();
			// The three hour spinners start at the current clock hour.
			nudFromTime.Value = decimal.Parse(System.DateTime.Now.Hour.ToString());
			nudToTime.Value = decimal.Parse(System.DateTime.Now.Hour.ToString());
			nudAdmissionTime.Value = decimal.Parse(System.DateTime.Now.Hour.ToString());


			toolTip1.SetToolTip(this.dtpBookingDate, "Booking Date..");
			toolTip1.SetToolTip(this.dtpCollectionDate, "Payment Date..");
			s = "Either IP# or Patient#., Not Both";
			toolTip1.SetToolTip(this.txtIpNo, s);
			toolTip1.SetToolTip(this.txtPatientNo, s);
			toolTip1.SetToolTip(this.btnSearchPatientNo, s);
			s = "Ensure Admission and First Allotment Dates are same. \nEnsure Subsequent Allotment Dates, on/after First Allotment Date.";
			toolTip1.SetToolTip(this.dtpAdmissionDate, s);
			toolTip1.SetToolTip(this.dtpFromDate, s);

			// Cells change only from code, and clicking a header does not sort automatically.
			g1.EditMode = DataGridViewEditMode.EditProgrammatically;
			foreach (DataGridViewColumn col in g1.Columns)
			{
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			txtPatientNo.CharacterCasing = CharacterCasing.Upper;

			// The IP number box uses the same key handler as the patient number box.
			txtIpNo.KeyPress +=new KeyPressEventHandler(txtPatientNo_KeyPress);
			
			g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
			g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

			g2.EditMode = DataGridViewEditMode.EditProgrammatically;
			g2.BackgroundColor = this.BackColor;
			g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g2.RowsDefaultCellStyle.ForeColor = Color.Green;
			g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
			g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
			g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			try
			{
				// Today's ADMIT requests fill g2. Columns 0, 1, 2 and 5 to 8 are hidden, leaving 3
				// and 4 as Patient# and Patient. If the query fails, g2 is left as it was and no
				// message is shown.
				cmdR.CommandText = "select_serviceRequest_details_all";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pType", SqlDbType.VarChar).Value = "ADMIT";
				cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
				adapt.SelectCommand = cmdR;
				adapt.Fill(ds);
				g2.DataSource = ds.Tables[0];
				g2.Columns[1].Visible = false;
				g2.Columns[2].Visible = false;
				g2.Columns[5].Visible = false;
				g2.Columns[6].Visible = false;
				g2.Columns[7].Visible = false;
				g2.Columns[0].Visible = false;
				g2.Columns[8].Visible = false;
				g2.Columns[3].Width = 75;
				g2.Columns[4].Width = 150;
				g2.Columns[3].HeaderText = "Patient#";
				g2.Columns[4].HeaderText = "Patient";
			}
			catch (Exception)
			{ }
			// The flag is lowered before the next call so that the default category and block load
			// their vacant rooms.
			searchActive = false;
			
			cmbBlock_SelectedIndexChanged(sender,e);
			// Computes the rent for the default selection.
			btnRent_Click(sender, e);
			// A Tag containing "allotment" shows Add. Any other Tag switches the form to vacate
			// mode with a relabelled To field.
			if (this.Tag.ToString().Contains("allotment"))
			{
				btnAdd.Visible = true;
			}
			else
			{
				btnVacateAdd.Visible = true;
				lblTo.Text = "Vacate";
				lblTo.Left = lblTo.Left - 30;
			}
			searchActive = false;
			try
			{
				// DbModule.rensalin picks the image file. A missing file is ignored and leaves the
				// default background.
				BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin == true ? ("frntlogo3.jpg") : ("veltenex2.jpg")));
				tabPage1.BackgroundImage = BackgroundImage;
				tabPage2.BackgroundImage = BackgroundImage;
			}
			catch (Exception)
			{ }
		}
		
		/// <summary>
		/// Handles both the block and the category combo. The room list is always cleared, and it
		/// is refilled only when searchActive is false and both combos hold a real choice. If rooms
		/// are found, the first one is selected, which in turn fires
		/// cmbRoomNo_SelectedIndexChanged; otherwise the placeholder is shown.
		/// </summary>
		private void cmbBlock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SqlDataReader dr1 = null;// for readonly
			bool gotOne = false;
			string iRent="";
			cmbRoomNo.Items.Clear();
			

			if (!searchActive && !cmbRoomCategory.Text.Equals("-Select One-") && 
				!cmbBlock.Text.Equals("-Select One-"))
			{
				try
				{
					cmdR.CommandText = "select_vacant_rooms";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbRoomCategory.Text;
					cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
					cmdR.Parameters.Add("@pVacant", SqlDbType.Char).Value = "Y";
					dr1 = cmdR.ExecuteReader();
					while (dr1.Read())
					{
						cmbRoomNo.Items.Add(dr1["roomNo"].ToString());
						gotOne=true;
					}
					dr1.Close();
					cmbRoomNo.Items.Add("-Select One-");
					if (gotOne)
					{
						cmbRoomNo.SelectedIndex = 0;
					}
					else
					{
						cmbRoomNo.Text = "-Select One-";
					}
					// Rent is recomputed only when the category changed, not the block.
					if (sender == cmbRoomCategory)
					{
						btnRent_Click(sender, e);
					}

					// The insurance lookup runs only when a card is chosen, which here means not
					// the placeholder and longer than two characters.
					if (!cmbCardNo.Text.Equals("-Select One-") && cmbCardNo.Text.Length>2)
					{
						try
						{
							// get insurance amount on change of room
							cmdR.CommandText = "get_cardNo_etc_on_cardNo_date_service";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = cmbCardNo.Text;
							cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
							cmdR.Parameters.Add("@pService", SqlDbType.VarChar).Value = cmbRoomCategory.Text;
							cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = insuranceServices.roomCategories;
							dr1 = cmdR.ExecuteReader();
							if (dr1.Read())
							{
								txtInsurance.Text = dr1["rate"].ToString();
								iRent = txtInsurance.Text;
								// An isRate of "Y" means the rate is a percentage of the fee
								// rather than an amount.
								if (dr1["isRate"].ToString().Equals("Y"))
								{
									iRent = txtInsurance.Text + " [%]";
									// For example, a fee of "1500" and a rate of "10" give
									// 1500*10/100 = 150, shown as "150.00" with two decimals. The
									// Tag and tooltip keep "10 [%]".
									txtInsurance.Text = String.Format(fmtStr, float.Parse(txtFee.Text) * float.Parse(txtInsurance.Text) / 100);
								}
								cmbRoomCategory.Tag = iRent;
								ttpGroupAmount.SetToolTip(this.cmbRoomCategory, iRent); 
							}
							dr1.Close();
						}
						catch(Exception)
						{
							// An insurance lookup failure closes the reader but keeps the room
							// list just loaded.
							if (dr1 != null)
							{
								dr1.Close();
							}
						}
					}
				}
				catch (Exception erf)
				{
					MessageBox.Show(erf.Message.ToString());
				}
			}
		}
		/// <summary>
		/// Resets the bed controls to a single room, then counts the room's beds. With more than
		/// one bed, the bed combo is enabled and filled with vacant beds; 2 beds shows "Double
		/// Room" and, for example, 4 shows "4 Beds". The placeholder is added whenever a room is
		/// chosen, and query failures are swallowed.
		/// </summary>
		private void cmbRoomNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool gotOne = false;
			SqlDataReader dr1 = null;// for readonly
			cmbBedNo.Items.Clear();
			cmbBedNo.Enabled = false;
			lblBedNo.Text = "Bed";
			lblRoomCapacity.Text = "Single Room";

			if (!cmbRoomNo.Text.Equals("-Select One-"))
			{
				try
				{
					cmdR.CommandText = "select_beds_count";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text;
					cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
					// The count query is given "A", unlike the vacant-beds query below, which is
					// given "Y".
					cmdR.Parameters.Add("@pVacant", SqlDbType.VarChar).Value = "A";
					int tmp = int.Parse(cmdR.ExecuteScalar().ToString());
					if (tmp > 1)
					{
						cmbBedNo.Enabled = true;
						lblBedNo.Text = "* Bed";
						lblRoomCapacity.Text = tmp > 2 ? tmp + " Beds" : "Double Room";
						try
						{
							cmdR.CommandText = "select_vacant_beds";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text;
							cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
							cmdR.Parameters.Add("@pVacant", SqlDbType.Char, 1).Value = "Y";
							dr1 = cmdR.ExecuteReader();
							while (dr1.Read())
							{
								cmbBedNo.Items.Add(dr1["bedNo"].ToString());
								gotOne = true;
							}
							dr1.Close();
						}
						catch (Exception)
						{ }
					}
				}
				catch (Exception)
				{}
				cmbBedNo.Items.Add("-Select One-");
				if (gotOne)
				{
					cmbBedNo.SelectedIndex = 0;
				}
				else
				{
					cmbBedNo.Text = "-Select One-";
				}
			}
		}
		/// <summary>
		/// Rent is the category rate times the number of days. Any failure leaves the fee and total
		/// fields unchanged.
		/// </summary>
		private void getTotalRent()
		{
			float rateCategory;
			int noOfDays = 0;
			float roomRent = 0;
			float totalInsurance = 0; 

			try
			{
				cmdR.CommandText = "select_rent_on_category";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@category", SqlDbType.VarChar).Value = cmbRoomCategory.Text;
				rateCategory = float.Parse(cmdR.ExecuteScalar().ToString());
				
				int hrs;
				TimeSpan diff;
				decimal iHrs = nudToTime.Value - nudFromTime.Value;
				hrs = int.Parse(iHrs.ToString());
				diff = DateTime.Parse(dtpToDate.Text) - DateTime.Parse(dtpFromDate.Text);
				// One day is added when the To hour is later than the From hour. For example, from
				// the 1st at 10 to the 3rd at 14 gives 2 + 1 = 3 days, which is 1500 at a rate of
				// 500. Ending at hour 10 or earlier keeps it at 2 days.
				noOfDays = hrs > 0 ? diff.Days + 1 : diff.Days;
				roomRent = rateCategory * noOfDays;
				
				grpFee.Enabled = true;
				if (txtPatientNo.Text != "" && lblPatient.Text.Length > 2)
				{
					int patientId = int.Parse(DbModule.getSingleFieldT("patients", "patientId",
						"patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'"));
				}
				txtFee.Text = roomRent.ToString();
				// Insurance is reset to zero each time rent is recomputed.
				txtInsurance.Text = totalInsurance.ToString();
				// For example, "[3] " followed by the currency and 1500.
				lblTotal.Text = "[" + noOfDays.ToString() + "] " + DbModule.gCurrency + " " + txtFee.Text;
				findTotals();
			}
			catch (Exception)
			{}
		}
		/// <summary>
		/// Serves both search buttons and runs only when the box that matches the clicked button is
		/// non-empty. An IP search reads the current room directly. A patient search first looks up
		/// the patient id, then uses the room row only if it carries an IP number. patientId "0"
		/// marks no patient found.
		/// </summary>
		private void btnSearchPatientNo_Click(object sender, System.EventArgs e)
		{
			if (sender == btnSearchIpNo && !txtIpNo.Text.Equals("") ||
				sender == btnSearchPatientNo && !txtPatientNo.Text.Equals(""))
			{
				SqlDataReader dr1 = null;

				string s,fDetail = "", patientId="0", ipId="0";
				
				clearControls(true,false,true,true,false,false);

				try
				{
					if (sender == btnSearchIpNo && !txtIpNo.Text.Equals(""))
					{
						cmdR.CommandText = "get_current_roomDetails_on_ipNo";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo.Text;
						dr1 = cmdR.ExecuteReader();
						if (dr1.Read())
						{
							patientId = dr1["patientId"].ToString();
							ipId = dr1["ipId"].ToString();
							if(dr1["block"]!=System.DBNull.Value)
							{
								lblAlloted.Text = dr1["block"].ToString() + ", Room#:" +
								dr1["bedNo"].ToString() + "/" + dr1["roomNo"].ToString();
							}
							cmbDoctor.Text = dr1["employee"].ToString();
							cmbDoctor.Tag = dr1["employeeId"].ToString();
							cmbCategory.Text = dr1["category"].ToString();
							txtRemarks.Text = dr1["remarks"].ToString();
						}
						dr1.Close();
					}
					else if (sender == btnSearchPatientNo && !txtPatientNo.Text.Equals(""))
					{
						patientId = DbModule.getSingleFieldT("patients", "patientId", "patientNo='" + txtPatientNo.Text.Replace("'", "''") + "'");
						
						cmdR.CommandText = "get_current_roomDetails_on_patientNo";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
						dr1 = cmdR.ExecuteReader();
						if (dr1.Read() && dr1["ipNo"] != System.DBNull.Value)
						{
							patientId = dr1["patientId"].ToString();
							ipId = dr1["ipId"].ToString();
							if(dr1["block"]!=System.DBNull.Value)
							{
								lblAlloted.Text = dr1["block"].ToString() + ", Room#:" +
									dr1["bedNo"].ToString() + "/" + dr1["roomNo"].ToString();
							}
							txtIpNo.Text = dr1["ipNo"].ToString();
							cmbDoctor.Text = dr1["employee"].ToString();
							cmbDoctor.Tag = dr1["employeeId"].ToString();
							cmbCategory.Text = dr1["category"].ToString();
							txtRemarks.Text = dr1["remarks"].ToString();
						}
						dr1.Close();
					}
					
					picPhoto.Image = null;
					cmdR.CommandText = "get_patientPhotoSub_on_patientId";
					cmdR.Parameters.Clear();
					cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
					dr1 = cmdR.ExecuteReader();
					// The photo is shown only when the column holds a byte array.
					if (dr1.Read() && dr1["photofile"] is byte[] && ((byte[])dr1["photofile"]).Length > 0)
					{
						// A photo column without bytes is skipped and the picture stays empty.
						MemoryStream ms = new MemoryStream((byte[])dr1["photofile"]);
						picPhoto.Image = Image.FromStream(ms);
						picPhoto.SizeMode = PictureBoxSizeMode.StretchImage;
						picPhoto.Refresh();
					}
					dr1.Close();

					// Outside an inner host, an unknown patient ends the method here after the
					// status message. The return skips the button and oldPatientNo updates at the
					// end, while the finally block still closes the reader.
					if (patientId.Equals("0") && !this.Tag.ToString().Contains("Inner"))
					{
						((MainForm)this.ParentForm).statusStrip.Items[4].Text = "Invalid Patient No...";
						return;
					}
					if (!patientId.Equals("0"))
					{
						cmdR.CommandText = "select_patientDetails_on_patientId";
						cmdR.Parameters.Clear();
						cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
						dr1 = cmdR.ExecuteReader();
						if (dr1.Read())
						{
							txtPatientNo.Text = dr1["patientNo"].ToString();
							lblPatient.Text = dr1["patient"].ToString();
							lblDob.Text = dr1["age"].ToString();
							lblGender.Text = dr1["sex"].ToString();
							lblGuardian.Text = dr1["guardian"].ToString();
							lblPhone.Text = dr1["mobileNo"].ToString();
							lblAddress.Text = dr1["adress"].ToString();
							s = "";
							if(dr1["place"]!=System.DBNull.Value)
							{
								// Place, city and country are each prefixed with ", " only when
								// present.
								s = s + ", " + dr1["place"].ToString();
							}
							if(dr1["city"]!=System.DBNull.Value)
							{
								s = s + ", " + dr1["city"].ToString();
							}
							if(dr1["country"]!=System.DBNull.Value)
							{
								s = s + ", " + dr1["country"].ToString();
							}
							s = s + "\n" + fDetail + ":" + dr1["pin"].ToString();
							lblAddress.Text = lblAddress.Text + s;
							if(dr1["relation"] == System.DBNull.Value)
							{
								lblRelation.Text = "";
							}
							else
							{
								lblRelation.Text = dr1["relation"].ToString();
							}
							// Only the first nine characters of the registration date text are
							// kept.
							lblRegDate.Text = dr1["regDate"].ToString().Substring(0,9);		
						
							// The doctor and category come from the patient record only when the
							// IP lookup left the doctor unset.
							if(cmbDoctor.Text.Equals("-Select One-"))
							{
								cmbDoctor.Text = dr1["employee"].ToString();
								cmbDoctor.Tag = dr1["doctorId"].ToString();
								cmbCategory.Text = dr1["category"].ToString();
							}
							cmbStatus.Text = dr1["fstatus"].ToString();
						}
						dr1.Close();

						// Accommodation rows are shown only when an admission id was found.
						if(!ipId.Equals("0"))
						{
							showItems(int.Parse(ipId));
						}
						if(!patientId.Equals("0"))
						{
							// searchActive is raised while the card list is filled. The catch
							// below also lowers it if the query throws.
							searchActive = true;
							cmdR.CommandText = "get_cardNo_etc_on_patientId_date_service";
							cmdR.Parameters.Clear();
							cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
							cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.ToLongDateString();
							cmdR.Parameters.Add("@pService", SqlDbType.VarChar,25).Value = "Room Rent";
							cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = insuranceServices.services;
							dr1 = cmdR.ExecuteReader();
							while (dr1.Read())
							{
								cmbCardNo.Items.Add(dr1["cardNo"].ToString());
							}
							dr1.Close();
							cmbCardNo.Items.Add("-Select One-");
							// If the list held only the new cards and the trailing placeholder,
							// two or more cards leave the placeholder for the user to pick, one
							// card selects that card, and none shows the placeholder.
							cmbCardNo.Text = cmbCardNo.Items.Count>2?"-Select One-":cmbCardNo.Items[0].ToString();
							searchActive = false;
						}
					}
					// This also runs when the patient was not found, provided the form is
					// inner-hosted.
					btnSearch_Click(sender, e);
				}
				catch (Exception)
				{
					searchActive = false;
				}
				finally
				{
					if (dr1 != null)
					{
						dr1.Close();
					}
				}
				// Prepares for a new entry and remembers which patient number was loaded.
				btnAdd.Enabled = true;
				btnEdit.Enabled = false;
				oldPatientNo = txtPatientNo.Text.Trim();
			}
		}
		/// <summary>
		/// Binds g1 to the admission's accommodation rows, using the decimal count derived from
		/// fmtStr. It then numbers the rows, marks some in red and lays out the columns. Any
		/// failure is shown in a message box.
		/// </summary>
		private void showItems(int ipId)
		{
			SqlDataAdapter adapt = new SqlDataAdapter();
			DataSet ds = new DataSet();
			DataGridViewRow row = null;

			try
			{
				cmdR.CommandText = "select_accomadation_detail_on_ipId";
				cmdR.Parameters.Clear();
				cmdR.Parameters.Add("@pIpId", SqlDbType.VarChar).Value = ipId;
				cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
				adapt.SelectCommand = cmdR;
				adapt.Fill(ds);
				g1.DataSource = ds.Tables[0];
				adapt.Dispose();

				int i;
				// The loop stops one short of RowCount, so the last row is neither numbered nor
				// tested.
				for (i = 0; i < g1.RowCount - 1; i++)
				{
					row = g1.Rows[i];
					row.Cells[sl].Value = (i + 1).ToString();
					// A row whose column-10 value contains "N" is drawn red and bold.
					if (row.Cells[vd].Value.ToString().Contains("N"))
					{
						row.DefaultCellStyle.ForeColor = Color.Red;
						row.DefaultCellStyle.Font = new Font("Arial", 9f, FontStyle.Bold);
					}
				}
				int t;
				// Cases 1, 3 and 5 fall through to the hide line. Other columns up to 13 skip it,
				// so columns 0, 2, 4 and 6 to 13 stay visible and 14 onward are hidden.
				for (t = 0; t < g1.ColumnCount; t++)
				{
					switch (t)
					{
						case 1:
							break;
						case 3:
							break;
						case 5:
							break;
						default:
							if (t <= 13)
							{
								continue;
							}
							else
							{
								break;
							}
					}
					g1.Columns[t].Visible = false;
				}
				g1.Columns[0].Width = 35;
				g1.Columns[7].Width = 65;
				g1.Columns[vd].Width = 80;
				g1.Columns[rt].Width = 80;
				g1.Columns[dc].Width = 70;
				g1.Columns[pd].Width = 70;
				g1.Columns[ia].Width = 70;
				g1.Columns[cd].Width = 70;
				int selectCenterColumns;
				// Columns 0 to 11, except 1, are centred, and 12 to 14 are right-aligned.
				for (selectCenterColumns = 0; selectCenterColumns <= 11; selectCenterColumns++)
				{
					if (selectCenterColumns != 1)
					{
						g1.Columns[selectCenterColumns].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					}
				}
				int selectRightColumns;
				for (selectRightColumns = 12; selectRightColumns <= 14; selectRightColumns++)
				{
					g1.Columns[selectRightColumns].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}
	}
}
