/*
 * Prepares the item-group form when it opens, driving the main window's progress bar while it
 * works. It reads setting rows from registryTable into fields and control Tags, then runs one
 * UNION query whose parameters come from those Tags, to fill the commodity and schedule combos and
 * the HSN and rack autocomplete lists. The order matters: the settings pass must finish first, and
 * cmdT's reader must be closed before the next query on the shared connection. Finally it hides
 * tax controls and tabs according to the settings and styles grids g1 to g6.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Configuration;
using System.Drawing;

namespace Welsaren
{
    public partial class ItemGroupManagement : Form
    {
		/// <summary>
		/// Number format for amounts: stays two decimals when the setting paisaHas2DigitsOnly is
		/// "1", otherwise three, so 12.5 shows as "12.50" or "12.500".
		/// </summary>
		private string fmtStr = "{0:0.00}";
        private string oldcommodity = "";

		/// <summary>
		/// Each name below holds one of a run of sequential numbers starting at 1; the suffixes 4
		/// and 5 separate one run from another.
		/// </summary>
		private short igh = 1, cy = 2, ig = 3, ic = 4, dc = 5, dm = 6, sw = 7
			, st = 8, wf = 9, mrs = 10, tmr = 11, bhm = 12, bhe = 13, uLb = 14;

		private int igH = 1, br = 2, ch = 3, ct = 4, rk = 5;
		private int igh4 = 1, ig4 = 2, cd4 = 3, er4 = 4, hs4 = 5, cy4 = 6, sm4 = 7, fr4 = 8;
		private int igh5 = 1, ig5 = 2, ic5 = 3, er5 = 4, hs5 = 5, cy5 = 6, sm5 = 7, fr5 = 8, rk5 = 9
					, pf5 = 10, tx5 = 11, cs5 = 12, wf5 = 13, hsh5 = 14, hs52 = 15, hs53 = 16, rkh5 = 17
						, rk52 = 18, wfh5 = 19, pih5 = 20;

		/// <summary>
		/// hsnList holds bare HSN codes for txtHsnCode5's autocomplete, and hsnList2 maps the id
		/// text to the same code; both are filled from one "id;code" row.
		/// </summary>
		private AutoCompleteStringCollection hsnList = new AutoCompleteStringCollection();
		private ExtendedHashTable hsnList2 = new ExtendedHashTable();

        /// <summary>
        /// Filled like the HSN pair, from "shelflocationId;shelflocation" rows for the login
        /// location, and feeds txtRackNo5's autocomplete.
        /// </summary>
        private AutoCompleteStringCollection rackList = new AutoCompleteStringCollection();
        private ExtendedHashTable rackList2 = new ExtendedHashTable();

		public ItemGroupManagement()
		{
			InitializeComponent();
			this.DoubleBuffered = true; //For Reducing Flicker ...
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended window style bit to what the base class builds; OR keeps every
                // style bit already set.
                cp.ExStyle |= 0x02000000;   
                return cp;
            }
        }
		private void Commodities_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Takes item 3 of the status strip on the open form named MainForm; if the form,
                // the strip or the item is missing, the exception is swallowed and mainPgbar keeps
                // its earlier value.
                Form mf = Application.OpenForms["MainForm"];
                StatusStrip ss = (StatusStrip)mf.Controls["statusStrip"];
                mainPgbar = (System.Windows.Forms.ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception) { }
            // The bar runs on a 0 to 200 scale and is stepped to 25, 100 and 150 as the queries
            // run, then hidden at the end of the load.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            btChange.Enabled = false;
            btRemove.Enabled = false;			

			SqlDataReader dr1 = null;

			// cmdR and cmdW are set up for stored procedures, while cmdT runs the plain SQL text
			// below; all three use the same connection.
			cmdR = new SqlCommand();
			cmdR.Connection = DbModule.con;
			cmdR.CommandType = CommandType.StoredProcedure;

			cmdW = new SqlCommand();
			cmdW.Connection = DbModule.con;
			cmdW.CommandType = CommandType.StoredProcedure;

			cmdT = new SqlCommand();
			cmdT.Connection = DbModule.con;

			txtItemGroup.CharacterCasing = CharacterCasing.Upper;

			// Both stay "0" unless the settings say otherwise, and "0" later removes tabPage4 and
			// tabPage3.
			string est2Bil = "0";
			string medstore = "0";

			txtIgCode.CharacterCasing = CharacterCasing.Upper;

			string[] tstSt = null;

			// Both pickers start at the start of the financial year; the taxRateWef setting can
			// later replace only dtpWef's date, not dtpWef5's.
			dtpWef.Format = DateTimePickerFormat.Custom;
			dtpWef.CustomFormat = "dd-MM-yyyy";
			dtpWef.Text = CModule.beginFinYear.ToLongDateString();

			dtpWef5.Format = DateTimePickerFormat.Custom;
			dtpWef5.CustomFormat = "dd-MM-yyyy";
			dtpWef5.Text = CModule.beginFinYear.ToLongDateString();
            
            try
            {
                // If deleteOldPdf is absent, Equals is called on null and the exception is
                // swallowed like any delete failure. printingMedia is joined straight to the file
                // name, so it must end with a path separator.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    string myPath = ConfigurationManager.AppSettings["printingMedia"]; 
                    System.IO.File.Delete(myPath + "ItemsGroup.pdf");
                }
            }
            catch (Exception) { }			

			try //Reading Registry Entries
			{
				// Rows are read by position, name in column 0 and value in column 1. Only the
				// names listed here are loaded; a name with no row leaves its default or designer
				// value.
				string st = "select * from registryTable where fentry in('paisaHas2DigitsOnly','taxesFirm','printItemWise','cessRate','medicalStore','dfCommodityId','estimate2Bill','taxRateWef','batchCompulsory','dfTaxGroupId','mrpSaleCompulsory','updateRate1FromRate2','updateRate3FromRate4','defaultCategoryLetter','hsnRackTabShowProducts')";
				cmdT.CommandText = st;
				dr1 = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
				while (dr1.Read())
				{
					if (dr1[0].ToString().Equals("paisaHas2DigitsOnly")) //Registry Entry
					{
						fmtStr = dr1[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
					}
					else if (dr1[0].ToString().Equals("taxesFirm"))
					{
						taxesFirm = dr1[1].ToString() == "1" ? true : false;
					}
					else if (dr1[0].ToString().Equals("dfCommodityId"))
					{
						// Several settings are parked in control Tags; the later query reads
						// dfCommodityId and dfTaxGroupId from these Tags as parameters.
						cmbCommodity.Tag = dr1[1].ToString();
					}
					else if (dr1[0].ToString().Equals("estimate2Bill"))
					{
						est2Bil = dr1[1].ToString();
					}
					else if (dr1[0].ToString().Equals("taxRateWef"))
					{
						// The stored text is parsed by the picker itself, so it must be a date
						// string the picker accepts.
						dtpWef.Text = dr1[1].ToString();
					}					
					else if (dr1[0].ToString().Equals("medicalStore"))
					{
						medstore = dr1[1].ToString();
					}
					else if (dr1[0].ToString().Equals("mrpSaleCompulsory"))
					{
						chkMrpSale.Tag = dr1[1].ToString();
					}
					else if (dr1[0].ToString().Equals("batchCompulsory"))
					{
						chkBhMust.Tag = dr1[1].ToString();
					}
                    else if (dr1[0].ToString().Equals("dfTaxGroupId"))
				    {
						cmbSchedule7.Tag = dr1[1].ToString();
				    }
					else if (dr1[0].ToString().Equals("cessRate"))
					{
						cmbSalesTax.Tag = dr1[1].ToString();
					}
                    else if (dr1[0].ToString().Equals("defaultCategoryLetter"))
                    {
                        txtDefCatLetter.Text = dr1[1].ToString();
                    }
                    else if (dr1[0].ToString().Equals("hsnRackTabShowProducts"))
                    {
                        chkHsnRackTabShowProducts.Checked = dr1[1].ToString() == "1" ? true : false;
                    }
                    else if (dr1[0].ToString().Equals("printItemWise"))
                    {
                        // A value of "1" disables this button; any other value enables it.
                        btnCategory2XtraName.Enabled = dr1[1].ToString() == "1" ? false : true;
                    }
                    else if (dr1[0].ToString().Equals("updateRate1FromRate2"))
                    {
                        chkUpdateRate1FromRate2.Checked = dr1[1].ToString() == "1" ? true : false;
                    }
                    else if (dr1[0].ToString().Equals("updateRate3FromRate4"))
                    {
                        chkUpdateRate3FromRate4.Checked = dr1[1].ToString() == "1" ? true : false;
                    }
				}
				// The reader must be closed here because cmdT opens another reader on the same
				// connection below, and a connection normally allows one open reader at a time.
				dr1.Close();

				// The Tags are compared only after the loop, so a Tag never set by a row needs a
				// designer value, or ToString fails and control jumps to the catch.
				chkBhMust.Checked = chkBhMust.Tag.ToString().Equals("1") ? true : false;
				chkMrpSale.Checked = chkMrpSale.Tag.ToString().Equals("1") ? true : false;
                chkProductList5.Checked = chkHsnRackTabShowProducts.Checked ? true : false;

                // "NA" means no default category letter, so the box starts empty; the Tag keeps
                // the starting text.
                txtItemGroup.Text = txtDefCatLetter.Text.Equals("NA") ? "" : txtDefCatLetter.Text;
                txtItemGroup.Tag = txtItemGroup.Text;

				// The placeholder is added before the query rows, so it is item 0 of each
				// commodity combo.
				cmbCommodity.Items.Add("-Select One-");
				cmbCommodity4.Items.Add("-Select One-");
				cmbCommodity5.Items.Add("-Select One-");

				cmbCommodity.Text = "-Select One-";
				cmbCommodity4.Text = "-Select One-";
				cmbCommodity5.Text = "-Select One-";

				cmbCommodity6.Items.Add("-Select One-");
				cmbCommodity6.Text = "-Select One-";

				cmbCommodity62.Items.Add("-Select One-");
				cmbCommodity62.Text = "-Select One-";

                // A default tax group of "0" is replaced by "1" before being used as @scheduleId.
                cmbSchedule7.Tag = cmbSchedule7.Tag.Equals("0") ? "1" : cmbSchedule7.Tag;
				// Each UNION branch tags its rows with a two-letter ftype, and the ORDER BY
				// returns the groups as cy, cz, dx, hn, rn, sh. So the commodity items exist
				// before the default commodity (cz) is shown, and the default schedule (dx) is
				// known before the schedule items (sh) load. UNION also drops duplicate rows.
				st = "select 'cy' 'ftype',commodity 'fentry' from commodities UNION select 'sh' 'ftype',scheduleWithEntryNo 'fentry' " +
					 "from schedules UNION select 'dx' 'ftype',scheduleWithEntryNo 'fentry' from schedules where scheduleId=" +
                     "@scheduleId UNION select 'hn' 'ftype',convert(varchar,hsnId)+';'+hsnCode 'fentry' from hsnCodes " +
					 "UNION select 'cz' 'ftype',commodity 'fentry' from commodities where cyId=@cyId" +
                     " UNION select 'rn' 'ftype',convert(varchar,shelflocationId)+';'+shelflocation 'fentry' from itemsshelflocations where locationId=" +
                     "@locationId ORDER BY ftype,fentry";

				cmdT.CommandText = st;
				cmdT.Parameters.Clear();
				cmdT.Parameters.AddWithValue("@scheduleId", cmbSchedule7.Tag.ToString());
				cmdT.Parameters.AddWithValue("@cyId", cmbCommodity.Tag.ToString());
				cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId.ToString());
				dr1 = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
				while (dr1.Read())
				{
					// Rows with a NULL fentry are skipped; in SQL Server, joining a NULL code onto
					// the id usually yields NULL, so such HSN or rack rows drop out.
					if (dr1[1] != System.DBNull.Value)
					{
						if (dr1["ftype"].ToString().Equals("cy"))
						{
							cmbCommodity.Items.Add(dr1[1].ToString());
							cmbCommodity4.Items.Add(dr1[1].ToString());
							cmbCommodity5.Items.Add(dr1[1].ToString());

							cmbCommodity6.Items.Add(dr1[1].ToString());
							cmbCommodity62.Items.Add(dr1[1].ToString());
						}
						else if (dr1["ftype"].ToString().Equals("sh"))
						{
							cmbSalesTax.Items.Add(dr1[1].ToString());
							cmbSchedule7.Items.Add(dr1[1].ToString());
						}
						else if (dr1["ftype"].ToString().Equals("hn"))
						{
							// Splits "id;code", so a row "17;3004" adds "3004" to hsnList and maps
							// "17" to "3004" in hsnList2. A value without ';' makes tstSt[1]
							// throw, which ends the load in the catch below.
							tstSt = dr1[1].ToString().Split(';');
							hsnList.Add(tstSt[1]);
							hsnList2.Add(tstSt[0], tstSt[1]);
						}
						else if (dr1["ftype"].ToString().Equals("cz"))
						{
							cmbCommodity.Text = dr1[1].ToString();
						}
                        else if (dr1["ftype"].ToString().Equals("rn"))
                        {
                            tstSt = dr1[1].ToString().Split(';');
                            rackList.Add(tstSt[1]);
                            rackList2.Add(tstSt[0], tstSt[1]);
                        }
						else if (dr1["ftype"].ToString().Equals("dx"))
						{
							// The Tag changes from the schedule id to that schedule's display text
							// here. If no schedule matches the id, the Tag keeps the id text.
							cmbSchedule7.Tag = dr1[1].ToString();
						}
					}
				}
				dr1.Close();
				// Clearing the parameters leaves cmdT empty for any later use.
				cmdT.Parameters.Clear();

				// The tax combo and the schedule combo both start on the default schedule text
				// worked out above.
				cmbSalesTax.Text = cmbSchedule7.Tag.ToString();
				cmbSchedule7.Text = cmbSalesTax.Text;

				// Set only after the combos are filled and before the grids are loaded; if
				// anything above throws, this line is skipped.
				this.formLoaded = true;

                showItems(cmbCommodity.Text, txtItemGroup.Text, "", false);
				showScheduleItems();

				// The autocomplete sources are attached only after both lists are filled.
				txtHsnCode5.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				txtHsnCode5.AutoCompleteSource = AutoCompleteSource.CustomSource;
				txtHsnCode5.AutoCompleteCustomSource = hsnList;

                txtRackNo5.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtRackNo5.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtRackNo5.AutoCompleteCustomSource = rackList;
			}
			catch (Exception ex)
			{
				// On any failure the reader is closed if still open and the parameters are
				// cleared, so cmdT stays usable. The error is shown and the rest of the load still
				// runs.
				if (dr1 != null && !dr1.IsClosed) dr1.Close();
				cmdT.Parameters.Clear();
				MessageBox.Show(ex.Message, "Item Group Management", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// For a firm without taxes the tax controls are hidden, and each remaining field
			// starts at the previous field's Left plus Width. For example, a commodity combo at
			// Left 10 and Width 150 grows to 200, so txtItemGroup moves to Left 210.
			if (!taxesFirm) //NOT TAXES FIRM, Hide and Adjust Controls
			{
				this.lblSchedule.Visible = false;
				this.txtSchedule2.Visible = false;
				this.cmbSalesTax.Visible = false;
				this.lblTax.Visible = false;
				this.txtSalesTax.Visible = false;
				this.lblWef.Visible = false;
				this.dtpWef.Visible = false;

				this.cmbCommodity.Width = this.cmbCommodity.Width + 50;
				this.lblCommodity.Width = this.lblCommodity.Width + 50;

				this.txtItemGroup.Left = this.cmbCommodity.Left + this.cmbCommodity.Width;
				this.txtItemGroup.Width = this.txtItemGroup.Width + 100;

				this.lblCategory.Left = this.lblCommodity.Left + this.lblCommodity.Width;
				this.lblCategory.Width = this.lblCategory.Width + 100;

				this.txtIgCode.Left = this.txtItemGroup.Left + this.txtItemGroup.Width;
				this.txtIgCode.Width = this.txtIgCode.Width + 50;

				this.lblCode.Left = this.lblCategory.Left + this.lblCategory.Width;
				this.lblCode.Width = this.lblCode.Width + 50;

				this.txtDiscount.Left = this.txtIgCode.Left + this.txtIgCode.Width;
				this.txtDiscount.Width = this.txtDiscount.Width + 50;

				this.lblDiscount.Left = this.lblCode.Left + this.lblCode.Width;
				this.lblDiscount.Width = this.lblDiscount.Width + 50;

				// The tax-related tabs are removed; tabPage4 may later be asked to be removed
				// again by the estimate2Bill check.
				tabControl1.TabPages.Remove(tabPage2);
				tabControl1.TabPages.Remove(tabPage4);
				tabControl1.TabPages.Remove(tabPage5);
				tabControl1.TabPages.Remove(tabPage6);
                tabControl1.TabPages.Remove(tabPage7);
			}

			btnAdd.Enabled = true;
			btChange.Enabled = false;
			btRemove.Enabled = false;

			// Cells change only from code, and header clicks do not sort on their own. The loop
			// covers only the columns that exist at this moment.
			g1.EditMode = DataGridViewEditMode.EditProgrammatically;

			foreach (DataGridViewColumn dgc in g1.Columns)
			{
				dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			g1.BackgroundColor = this.BackColor;
			g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g1.CellBorderStyle = DataGridViewCellBorderStyle.None;

			g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

			g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			g2.EditMode = DataGridViewEditMode.EditProgrammatically;

			foreach (DataGridViewColumn dgc in g2.Columns)
			{
				dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			g2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			g2.BackgroundColor = this.BackColor;
			g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g2.CellBorderStyle = DataGridViewCellBorderStyle.None;

			g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;

			g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			g3.EditMode = DataGridViewEditMode.EditProgrammatically;

			foreach (DataGridViewColumn dgc in g3.Columns)
			{
				dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			g3.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			g3.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			g3.BackgroundColor = this.BackColor;
			g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g3.CellBorderStyle = DataGridViewCellBorderStyle.None;

			g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;

			g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// g4 is styled only when estimate2Bill is "1"; otherwise its tab is removed.
			if (est2Bil.Equals("1"))
			{
				g4.EditMode = DataGridViewEditMode.EditProgrammatically;

				foreach (DataGridViewColumn dgc in g4.Columns)
				{
					dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
				}
				g4.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
				// g4, g5 and g6 set a regular font on their cells, while g1 to g3 set a bold font
				// on their headers.
				g4.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				g4.BackgroundColor = this.BackColor;
				g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
				g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
				g4.CellBorderStyle = DataGridViewCellBorderStyle.None;

				g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
				g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;

				g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			else
			{
                tabControl1.TabPages.Remove(tabPage4);
			}

			g5.EditMode = DataGridViewEditMode.EditProgrammatically;

			foreach (DataGridViewColumn dgc in g5.Columns)
			{
				dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			g5.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			g5.BackgroundColor = this.BackColor;
			g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g5.CellBorderStyle = DataGridViewCellBorderStyle.None;

			g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;

			g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			g6.EditMode = DataGridViewEditMode.EditProgrammatically;

			foreach (DataGridViewColumn dgc in g6.Columns)
			{
				dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			g6.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			g6.BackgroundColor = this.BackColor;
			g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g6.CellBorderStyle = DataGridViewCellBorderStyle.None;

			g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;

			g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// Medical stores widen g1's row header to 42; other firms lose tabPage3.
			if (medstore.Equals("1")) g1.RowHeadersWidth = 42;
			else tabControl1.TabPages.Remove(tabPage3);

			this.lblHelp.Text = "Note: Once, Batch Compulsory [Batch Must] is Set, and Products added with Batch, "
								+ "this Settings cannot be Modified..";

			try
			{
				// DbModule.rensalin chooses which image file in the Images folder under the
				// startup path is loaded. A missing or unreadable file is ignored and the form
				// keeps its earlier background. tabPage1 uses the same Image object as the form.
				this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" +
					(DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
				tabPage1.BackgroundImage = this.BackgroundImage;
			}
 			catch (Exception) { }

			txtItemGroup.Focus();
            // The progress bar is hidden whether or not the queries above succeeded.
            mainPgbar.Visible = false;
		}
    }
}
