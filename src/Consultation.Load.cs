/*
 * Prepares the consultation form when it loads. It reads app settings and a set of registry rows
 * into form fields and control tags. It fills the selection lists from one tagged UNION query,
 * styles the grids, and then hides or removes sections according to per-doctor flags and the
 * patient settings. When the form's Tag contains "inner", it also opens the patient named in the
 * Tag. The work runs in separate try blocks: an exception skips only the rest of its own block,
 * and the method then carries on with the next one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

using Microsoft.Win32;
using System.Management;

using System.Windows.Forms;


namespace Welsaren
{
    public partial class Consultation : Form
    {   
        /// <summary>
        /// The form's Tag drives much of this method, so it must be set before the form loads.
        /// Several steps rely on the order of earlier ones, for example doctors3 being filled
        /// before the section checks near the end.
        /// </summary>
        private void Consultation_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            // searchActive is set here and cleared only in the last lines, so it stays true for
            // the whole load.
            searchActive = true;

            int i = 0;
            int dcw = 0;
            string[] arr = null;
            string effect = "";

            // All three commands share DbModule.con. cmdR and cmdW are set up as stored-procedure
            // commands. cmdT stays a text command and is the only one executed in this method.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
						
            try
            {						
                // Finds the status strip on the open MainForm and takes its fourth item as the
                // progress bar. If the form, the strip or the cast fails, the exception is
                // swallowed and mainPgbar keeps whatever it held before.
                Form f = Application.OpenForms["MainForm"];
                System.Windows.Forms.StatusStrip ss = (System.Windows.Forms.StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (System.Windows.Forms.ToolStripProgressBar)ss.Items[3];
            }
            catch(Exception)
            {
            }

            // The bar runs from 0 to 200. The load later sets it to 100 after the registry read
            // and to 150 after the list query.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = tp;
            timer1.Enabled = true;

            try
            {                
                // If showDoctorEntriesByDf is missing, effect is null and Equals throws.
                // printingMedia and the column offset are then not read.
                effect = ConfigurationManager.AppSettings["showDoctorEntriesByDf"];
                chkMyEntries2.Checked = effect.Equals("1");

                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                float columnOffset = float.Parse(ConfigurationManager.AppSettings["columResolutionOffset2"]);
            }
			catch(System.Exception ee)
			{
			}

            // catName and reg default to a fixed category and doctor id "0". In inner mode both
            // are replaced from the Tag before the list query uses them.
            string catName = "";
            string reg = "0";

				string paySettings = "";

            txtDocumentFile6.Tag = "0";

            catName = "GENERAL MEDICINE";
            try
            {
                // Each registryTable row is read as a key in column 0 and its value in column 1.
                // Every key is compared in turn, and keys not listed in the query never reach the
                // loop.
                string sql = "select * from registryTable where fentry in('paisaHas2DigitsOnly','consultListAscOrder','refreshPatientListOpMints','askB4SavingHr','showRemarksInConsultation','showAccidentInConsultation','PatientNoCaption','showRegnInConsultation','patientSettings','upLoadFileSize','showServiceRequestInConsulting','showInboxInConsulting','dfMedicalDeptId','doctorDeskMsg','doctorDeskMrNo')";
                cmdT.CommandText = sql;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
						{
							// A value of "1" selects two decimals, any other value three; for 12.5
							// that gives "12.50" or "12.500".
							fmtStr = dr[1].ToString() == "1"?"{0:0.00}":"{0:0.000}";
						}
                    else if (dr[0].ToString().Equals("consultListAscOrder"))
					{
                        consultListAscOrder = dr[1].ToString() == "1";
					}
                    else if (dr[0].ToString().Equals("refreshPatientListOpMints"))
					{
                        refreshPatientListOpMints = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("PatientNoCaption"))
					{
                        patientNoCaption = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("showRegnInConsultation"))
					{
						showRegnInConsultation = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("showRemarksInConsultation"))
					{
                        string show = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("askB4SavingHr"))
					{
                        askB4SavingHp = dr[1].ToString() == "1";
					}
                    else if (dr[0].ToString().Equals("showAccidentInConsultation"))
					{
                        string show = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("showServiceRequestInConsulting"))
					{
                        showServiceRequest = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("showInboxInConsulting"))
					{
                        string show = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("upLoadFileSize"))
					{
                        // picPhoto6.Tag holds the upLoadFileSize value as text.
                        picPhoto6.Tag = dr[1].ToString();
					}
					else if(dr[0].ToString().Equals("dfMedicalDeptId"))
					{
                        // cmbCategory4.Tag receives the default department from the registry. It
                        // later becomes the selected category text, unless inner mode overwrites
                        // it first.
                        cmbCategory4.Tag = dr[1].ToString();
                    }
					else if(dr[0].ToString().Equals("patientSettings"))
					{
                        // paySettings is a ';'-separated list; its tenth field (index 9) decides
                        // near the end whether g61 and g62 stay visible.
                        paySettings = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("doctorDeskMsg"))
                    {
                        chkDoctorDeskMsg.Checked = dr[1].ToString() == "1";
                    }
                    else if (dr[0].ToString().Equals("doctorDeskMrNo"))
                    {
                        chkDoctorDeskMrNo.Checked = dr[1].ToString() == "1";
                    }
                }
                // The reader must be closed before cmdT runs the next query on the same
                // connection.
                dr.Close();

                dtpDate4.Format = DateTimePickerFormat.Custom;
                dtpDate4.CustomFormat = "dd-MM-yyyy";
                dtpDate4.Text = CModule.systemDate.ToLongDateString();

                // In inner mode the Tag is colon-separated. Index 1 is the patient number, 2 is
                // the doctor id, 4 is the category name and 6 is the date text; the last field
                // chooses the tab. For example, "inner:P100:7:x:ENT:y:d:treat" gives reg "7",
                // category "ENT" and the treatment tab.
                if (this.Tag.ToString().Contains("inner"))
                {
                    arr = this.Tag.ToString().Split(':');
                    reg = arr[2];	
					dtpDate4.Text = arr[6];
					// In inner mode the date is taken from the Tag and the picker is locked.
					dtpDate4.Enabled = false;
                    tabMain4.Tag = arr[4];
				   cmbCategory4.Tag = arr[4];
                    catName = arr[4];
                }

                // opIp is fixed at "Y" and is concatenated into the d3 part of the query.
                string opIp = "Y";

                // The default image type id from config becomes the @imgTypeId parameter. The 'sm'
                // row then returns that type's name so it can be preselected.
                cmbImageType6.Tag = ConfigurationManager.AppSettings["dfConsultImgTypeId"];
                // Every list gets a "-Select One-" placeholder first, so the query results are
                // added after it.
                cmbImageType6.Items.Add("-Select One-");
                cmbImageType6.Text = "-Select One-";

				cmbSubService46.Items.Add("-Select One-");
				cmbSubService46.Text = "-Select One-";

				cmbCategory4.Items.Add("-Select One-");
				cmbCategory4.Text = "-Select One-";

				cmbTestGroup4.Items.Add("-Select One-");
				cmbTestGroup4.Text = "-Select One-";

				cmbTestName4.Items.Add("-Select One-");
				cmbTestName4.Text = "-Select One-";

				cmbService42.Items.Add("-Select One-");
				cmbService42.Text = "-Select One-";

				cmbService43.Items.Add("-Select One-");
				cmbService43.Text = "-Select One-";

				cmbService44.Items.Add("-Select One-");
				cmbService44.Text = "-Select One-";

				cmbSubService42.Items.Add("-Select One-");
				cmbSubService42.Text = "-Select One-";

				cmbSubService43.Items.Add("-Select One-");
				cmbSubService43.Text = "-Select One-";

				cmbSubService44.Items.Add("-Select One-");
				cmbSubService44.Text = "-Select One-";

				cmbService46.Items.Add("-Select One-");
				cmbService46.Text = "-Select One-";

				// The doctor lists hold DataItem objects; the placeholder uses id 0.
				cmbDoctor5.Items.Add(new DataItem(0, "-Select One-"));
				cmbDoctor5.Text = "-Select One-";

				cmbDoctor45.Items.Add(new DataItem(0, "-Select One-"));
				cmbDoctor45.Text = "-Select One-";

				// A single UNION query returns every list at once, and each row's first column is
				// a two-letter type tag that the loop dispatches on. UNION drops duplicate rows,
				// so a repeated name within a type appears once. The ORDER BY sorts by tag, then
				// so, then name; so is zero everywhere except 'ls' lab tests, which therefore
				// follow slNo.
				sql = "select 'cy' 'ftype',category 'fentry',0 'so' from categories " +
					"UNION select 'aa' 'ftype',anaesthesia 'fentry',0 'so' from anaesthesiaTypes "+
					"UNION SELECT 'im' 'ftype',imgType 'fentry',0 'so' FROM consultImageType " +
					"UNION SELECT 'sm' 'ftype',imgType 'fentry',0 'so' FROM consultImageType where imgTypeId=@imgTypeId "+ 
                    "UNION SELECT 'ee' 'ftype',convert(varchar,employeeId)+':'+employee 'fentry',0 'so' FROM employees where designationId=(select Designationid from designations where designation='DOCTOR') " +
					"UNION SELECT 'lm' 'ftype',testGroup 'fentry',0 'so' FROM labTestGroupMaster " +
					"UNION select 'd3' 'ftype',fentry,0 'so' from doctors3 where doctorId=@doctorId and op='"+opIp+"' "+
					"UNION SELECT 'ls' 'ftype',testName 'fentry',slNo 'so' FROM labTests t join labTestCatDoc cd on t.labTestId=cd.labTestId where catDocId=(select categoryId from categories where category=@catName) and ftype='C' "+
					"UNION SELECT 'rd' 'ftype',serviceName 'fentry',0 'so' FROM services WHERE serviceid>=20 and groupId=(select groupId from serviceGroups where serviceGroup='RADIOLOGY') "+
					"UNION SELECT 'mp' 'ftype',serviceName 'fentry',0 'so' FROM services WHERE serviceid>=20 and groupId=(select groupId from serviceGroups where serviceGroup='MINOR PROCEDURES') "+
					"UNION SELECT 'ot' 'ftype',serviceName 'fentry',0 'so' FROM services WHERE serviceid>=20 and groupId=(select groupId from serviceGroups where serviceGroup='OTHER TESTS') "+
                    "UNION SELECT 'cc' 'ftype',caption 'fentry',0 'so' FROM cashCounterCaptions ORDER BY ftype,so,fentry";

                // The parameters are cleared first because cmdT is reused. @doctorId and @catName
                // carry the values that inner mode may have replaced.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@imgTypeId", cmbImageType6.Tag.ToString());
                cmdT.Parameters.AddWithValue("@doctorId", reg);
                cmdT.Parameters.AddWithValue("@catName", catName);
                cmdT.CommandText = sql;
                dr = cmdT.ExecuteReader();
                
                // doctors3 is reset before the loop so that only this doctor's flags are
                // collected.
                mainPgbar.Value = 150;
                doctors3 = "";
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("cy"))
                    {
                        cmbCategory4.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("aa"))
                    {
                        cmbSubService46.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("im"))
                    {
                        cmbImageType6.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("sm"))
                    {
						// An 'sm' row exists only when the configured image type id matches. Its
						// name becomes the selected text, otherwise the placeholder stays.
						cmbImageType6.Text = dr[1].ToString();
					}
                    else if (dr[0].ToString().Equals("cc"))
					{
						ccCaptionsList.Add(dr[1].ToString());
					}
                    else if (dr[0].ToString().Equals("ee"))
                    {
                        // 'ee' rows arrive as "id:name". The id is parsed to an int, and the same
                        // pair is added to both doctor lists; a name containing ':' keeps only the
                        // part before its next colon.
                        arr = dr[1].ToString().Split(':');
                        cmbDoctor45.Items.Add(new DataItem(int.Parse(arr[0]), arr[1]));
						cmbDoctor5.Items.Add(new DataItem(int.Parse(arr[0]), arr[1]));
                    }
                    else if (dr[0].ToString().Equals("lm"))
                    {
                        cmbTestGroup4.Items.Add(dr[1].ToString());
						// Test groups go both to the combo box and to the checked list.
						chkGroupTest.Items.Add(dr[1].ToString());
					}
                    else if (dr[0].ToString().Equals("ls"))
                    {
                        cmbTestName4.Items.Add(dr[1].ToString());
						chkSingleTest.Items.Add(dr[1].ToString());
					}
                    else if (dr[0].ToString().Equals("rd"))
                    {
                        cmbService42.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("mp"))
                    {
                        cmbService43.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("ot"))
                    {
                        cmbService44.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("d3"))
                    {
                        // All d3 values are concatenated into one flag string; rows "E" and "F"
                        // give "EF", which the section checks later search for letters.
                        doctors3 += dr[1].ToString();
                    }
                }
                dr.Close();
                cmdT.Parameters.Clear();

				 // From here on the Tag holds the selected image type name instead of its id.
				 cmbImageType6.Tag = cmbImageType6.Text;

				// Selects the default category from the Tag. If neither the registry nor the inner
				// Tag supplied one, the Tag is null, ToString throws, and the Complaints2Nursing
				// setting is not read.
				cmbCategory4.Text = cmbCategory4.Tag.ToString();

				complaints2Nursing = ConfigurationManager.AppSettings["Complaints2Nursing"];

				effect = "[Point by UP/DOWN Key, Select by ENTER/Mouse]";
            }
            catch (Exception e1)
            {
            }

            try
            {           
                searchActive = true;

					// prevOPdetailsFrom is a count of months. With "3", the From date becomes
					// three months before the system date. A non-numeric value throws here and
					// skips all grid setup in this block.
					txtPrevFrom5.Text = ConfigurationManager.AppSettings["prevOPdetailsFrom"];
					dtpFrom5.Format = DateTimePickerFormat.Custom;
					dtpFrom5.CustomFormat = "dd-MM-yyyy";
					dtpFrom5.Text = CModule.systemDate.AddMonths(-1 * int.Parse(txtPrevFrom5.Text)).ToLongDateString();
					dtpTo5.Format = DateTimePickerFormat.Custom;
					dtpTo5.CustomFormat = "dd-MM-yyyy";
					dtpTo5.Text = CModule.systemDate.ToLongDateString(); ;

					dtpLabDate4.Format = DateTimePickerFormat.Custom;
					dtpLabDate4.CustomFormat = "dd-MM-yyyy";
					dtpLabDate4.Text = CModule.systemDate.ToLongDateString();

					dtpSvcDate42.Format = DateTimePickerFormat.Custom;
					dtpSvcDate42.CustomFormat = "dd-MM-yyyy";
					dtpSvcDate42.Text = CModule.systemDate.ToLongDateString();

					dtpSvcDate43.Format = DateTimePickerFormat.Custom;
					dtpSvcDate43.CustomFormat = "dd-MM-yyyy";
					dtpSvcDate43.Text = CModule.systemDate.ToLongDateString();

					dtpSvcDate44.Format = DateTimePickerFormat.Custom;
					dtpSvcDate44.CustomFormat = "dd-MM-yyyy";
					dtpSvcDate44.Text = CModule.systemDate.ToLongDateString();

					// EditProgrammatically and Programmatic sort mode mean cells change only from
					// code and header clicks do not sort on their own.
					g6.EditMode = DataGridViewEditMode.EditProgrammatically;
					foreach (DataGridViewColumn dcx in g6.Columns)
					{
						dcx.SortMode = DataGridViewColumnSortMode.Programmatic;
					}
					g6.BackgroundColor = this.BackColor;
					g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
					g6.RowsDefaultCellStyle.ForeColor = Color.Black;
					g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
					g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
					g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
					g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
					g6.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

					g31.EditMode = DataGridViewEditMode.EditProgrammatically;
					// The column count is pi31+1, so that index pi31 is a valid column for the
					// Columns lookups below.
					g31.ColumnCount = pi31+1;
					// Rows are preallocated as months times rowcount; with 3 months the grid gets
					// 3 × rowcount rows.
					g31.RowCount = int.Parse(txtPrevFrom5.Text) * rowcount;
					foreach (DataGridViewColumn dcx in g31.Columns)
					{
						dcx.SortMode = DataGridViewColumnSortMode.Programmatic;
					}
					g31.BackgroundColor = this.BackColor;
					g31.RowsDefaultCellStyle.BackColor = Color.Bisque;
					g31.RowsDefaultCellStyle.ForeColor = Color.Black;
					g31.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
					g31.CellBorderStyle = DataGridViewCellBorderStyle.None;
					g31.DefaultCellStyle.SelectionBackColor = Color.Orange;
					g31.DefaultCellStyle.SelectionForeColor = Color.Yellow;
					g31.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					g31.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
					g31.Columns[sl31].Width = 40;
					g31.Columns[sl31].HeaderText = "S#";
					g31.Columns[dt31].Width = 80;
					g31.Columns[dt31].HeaderText = "Date";
					g31.Columns[dr31].Width = 150;
					g31.Columns[dr31].HeaderText = "Name of Doctor";
					g31.Columns[wt31].Width = 50;
					g31.Columns[wt31].HeaderText = "Weight";
					g31.Columns[di31].Visible = false;
					g31.Columns[cm31].Width = 250; ;
					g31.Columns[cm31].HeaderText = "Complaint";
					g31.Columns[tm31].Visible = false;
					g31.Columns[ci31].Visible = false;
					g31.Columns[rm31].Visible = false;
					g31.Columns[pi31].Visible = false;
					g31.Columns[sl31].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
					g31.Columns[wt31].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

					g61.BackgroundColor = this.BackColor;
					g61.RowsDefaultCellStyle.BackColor = Color.Bisque;
					g61.RowsDefaultCellStyle.ForeColor = Color.Black;
					g61.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
					g61.CellBorderStyle = DataGridViewCellBorderStyle.None;
					g61.DefaultCellStyle.SelectionBackColor = Color.Orange;
					g61.DefaultCellStyle.SelectionForeColor = Color.Yellow;
					g61.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
					g62.BackgroundColor = this.BackColor;
					g62.RowsDefaultCellStyle.BackColor = Color.Bisque;
					g62.RowsDefaultCellStyle.ForeColor = Color.Black;
					g62.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
					g62.CellBorderStyle = DataGridViewCellBorderStyle.None;
					g62.DefaultCellStyle.SelectionBackColor = Color.Orange;
					g62.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);

			// g71 has a fixed seven columns and fifty rows, and column 1 is hidden.
			g71.ColumnCount = 7;
			g71.RowCount = 50;
			g71.Columns[1].Visible = false;

			dcw = g71.Width;
			
			// Widths are integer percentages of the grid width and truncate toward zero; a width
			// of 810 gives 810*5/100 = 40 for column 0.
			g71.Columns[0].Width = dcw*5/100;
			g71.Columns[0].HeaderText = "S#"; 

			// Columns 2 to 6 take dcw multiplied by rk, ph or tp, then divided by 100.
			g71.Columns[2].Width = dcw*rk/100;
			g71.Columns[2].HeaderText = "Ref No"; 
			g71.Columns[3].Width = dcw*ph/100;
			g71.Columns[3].HeaderText = "Sample Date";  
			g71.Columns[4].Width = dcw*tp/100; 
			g71.Columns[4].HeaderText = "Reference By";  
			g71.Columns[5].Width = dcw*tp/100; 
			g71.Columns[5].HeaderText = "Remarks";  
			g71.Columns[6].Width = dcw*rk/100;
			g71.Columns[6].HeaderText = "Taken By";  

			g71.BackgroundColor = this.BackColor;
			g71.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g71.RowsDefaultCellStyle.ForeColor = Color.Black;
			g71.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g71.CellBorderStyle = DataGridViewCellBorderStyle.None;
			g71.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g71.DefaultCellStyle.SelectionForeColor = Color.Yellow;
			g71.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
			g72.BackgroundColor = this.BackColor;
			g72.RowsDefaultCellStyle.BackColor = Color.Bisque;
			g72.RowsDefaultCellStyle.ForeColor = Color.Black;
			g72.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
			g72.CellBorderStyle = DataGridViewCellBorderStyle.None;
			g72.DefaultCellStyle.SelectionBackColor = Color.Orange;
			g72.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);

				gTr52.EditMode = DataGridViewEditMode.EditProgrammatically;
					foreach (DataGridViewColumn dcx in gTr52.Columns)
					{
						dcx.SortMode = DataGridViewColumnSortMode.Programmatic;
					}
					gTr52.BackgroundColor = this.BackColor;
					gTr52.RowsDefaultCellStyle.BackColor = Color.Bisque;
					gTr52.RowsDefaultCellStyle.ForeColor = Color.Black;
					gTr52.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
					gTr52.CellBorderStyle = DataGridViewCellBorderStyle.None;
					gTr52.DefaultCellStyle.SelectionBackColor = Color.Orange;
					gTr52.DefaultCellStyle.SelectionForeColor = Color.Yellow;
					gTr52.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					gTr52.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);

					g54.EditMode = DataGridViewEditMode.EditProgrammatically;
					foreach (DataGridViewColumn dcx in g54.Columns)
					{
						dcx.SortMode = DataGridViewColumnSortMode.Programmatic;
					}
					g54.BackgroundColor = this.BackColor;
					g54.RowsDefaultCellStyle.BackColor = Color.Bisque;
					g54.RowsDefaultCellStyle.ForeColor = Color.Black;
					g54.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
					g54.CellBorderStyle = DataGridViewCellBorderStyle.None;
					g54.DefaultCellStyle.SelectionBackColor = Color.Orange;
					g54.DefaultCellStyle.SelectionForeColor = Color.Yellow;
					g54.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					g54.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);
				}
            catch (Exception e1)
            {
            }
					
				try
				{
					gEye53.BackgroundColor = this.BackColor;
					gEye53.RowsDefaultCellStyle.ForeColor = Color.Black;
					gEye53.CellBorderStyle = DataGridViewCellBorderStyle.None;
					gEye53.SelectionMode = DataGridViewSelectionMode.CellSelect;

					// The eye grid has two rows and dva2+1 columns, so that index dva2 is the last
					// column.
					gEye53.RowCount = 2;
					gEye53.ColumnCount = dva2 + 1;
					gEye53.Columns[cih].Visible = false;
					gEye53.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 10f, FontStyle.Bold);

					gEye53.EnableHeadersVisualStyles = false;

					// Columns dsp to dva get blue headers and dsp2 to dva2 get green ones.
					// EnableHeadersVisualStyles must be false, or the header ForeColor is ignored.
					for (i = dsp; i <= dva; i++)
					{
						gEye53.Columns[i].HeaderCell.Style.ForeColor = Color.Blue;
					}

					for (i = dsp2; i <= dva2; i++)
					{
						gEye53.Columns[i].HeaderCell.Style.ForeColor = Color.Green;
					}
					// Both column ranges receive the same four captions: SPH, CYL, AXIS and VA.
					gEye53.Columns[dsp].HeaderText = gEye53.Columns[dsp2].HeaderText = "SPH";
					gEye53.Columns[dcy].HeaderText = gEye53.Columns[dcy2].HeaderText = "CYL";
					gEye53.Columns[dax].HeaderText = gEye53.Columns[dax2].HeaderText = "AXIS";
					gEye53.Columns[dva].HeaderText = gEye53.Columns[dva2].HeaderText = "VA";

					gEye53.EnableHeadersVisualStyles = false;

					for (i = dsp; i <= dva; i++)
					{
						gEye53.Columns[i].HeaderCell.Style.ForeColor = Color.Blue;
					}

					for (i = dsp2; i <= dva2; i++)
					{
						gEye53.Columns[i].HeaderCell.Style.ForeColor = Color.Green;
					}

					// The grid width passes through Int16, so a width above 32767 throws
					// OverflowException.
					dcw = System.Convert.ToInt16(System.Convert.ToDouble(gEye53.Width));
					// The row header takes width*ps/100. Every column then gets the same width,
					// dcw*cd/100; with a width of 600 and a factor of 10, each column is 60.
					gEye53.RowHeadersWidth = dcw * ps / 100;
					dcw = System.Convert.ToInt16(dcw * cd / 100);
					for (i = 0; i < gEye53.ColumnCount; i++)
					{
						gEye53.Columns[i].Width = dcw;
					}

					gEye53.RowTemplate.Height = 40;
					// The two rows are labelled DISTANCE and NEAR.
					gEye53.Rows[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.TopLeft;
					gEye53.Rows[0].HeaderCell.Value = "DISTANCE";
					gEye53.Rows[1].HeaderCell.Value = "NEAR";

					// Each group box is widened by its own Left offset, so a box at Left 20 with
					// Width 300 becomes 320 wide.
					gb1.Width = gb1.Left + gb1.Width;
					gb2.Width = gb2.Left + gb2.Width;

					// The checked lists grow by their Left offset plus 45.
					chkGroupTest.Width = chkGroupTest.Left + chkGroupTest.Width + 45;
					chkSingleTest.Width = chkSingleTest.Left + chkSingleTest.Width + 45;
				}
				catch (System.Exception ee)
				{
				}

					try
					{
						// DbModule.rensalin picks the logo file; a missing file throws and skips
						// the tab images, the patient picture and the toolbar width.
						this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
						tabPage3.BackgroundImage = this.BackgroundImage;
						tabPage5.BackgroundImage = this.BackgroundImage;
						tabPage6.BackgroundImage = this.BackgroundImage;
						tabPage9.BackgroundImage = this.BackgroundImage;
						// The placeholder patient picture also loads from the Images folder,
						// inside the same block as the logo.
						picPhoto5.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + "ptimg.jpg");
						// Only outside inner mode is the parent cast to MainForm and its tspName
						// toolbar item resized to 220.
						if(!this.Tag.ToString().ToLower().Contains("inner"))
						{
							((MainForm)ParentForm).toolStrip1.Items["tspName"].Width = 220;
						}
					}
					catch (System.Exception ee)
					{
					}
				
			effect = "Select an Entry from the list OR Type directly inside the box [Type one/more LETTER instead  of A for List]";
			try
			{
				// A missing showAddressInDrPage key makes effect null, so Equals throws and all
				// the section checks below are skipped.
				medcineColsInNursing = ConfigurationManager.AppSettings["medcineColsInNursing"];
				effect = ConfigurationManager.AppSettings["showAddressInDrPage"];
				chkShowAddressInDrPage.Checked = effect.Equals("1");
				// Unless the Tag names doctorConsult or bulkConsult, every 'H' is removed from the
				// flags, so any later test for H on doctors3 finds none.
				if (!this.Tag.ToString().Contains("doctorConsult") && !this.Tag.ToString().Contains("bulkConsult"))
				{
					doctors3 = doctors3.Replace("H", "");
				}

				// An 'E' flag keeps the eye grid and removes the vitals table; lblVitals2 then
				// spans two rows. Without 'E', the eye grid is hidden and tabVitals2.Tag is set to
				// "1".
				if (!doctors3.Contains("E"))
				{
					lblEye53.Text = "";
					gEye53.Visible = false;
					tabVitals2.Tag = "1";
				}
				else if (doctors3.Contains("E"))
				{
					tabVitals2.Visible = false;
					lblVitals2.Text = "";
					tabMain5.Controls.Remove(tabVitals2);
					tabMain5.SetRowSpan(lblVitals2, 2);
				}
				// Without an 'F' flag, the findings label and text box are taken out of the
				// layout.
				if (!doctors3.Contains("F"))
				{
					tabMain5.Controls.Remove(lblFindings2);
					lblFindings2.Visible = false;
					tabMain5.Controls.Remove(txtFindings2);
					txtFindings2.Visible = false;
				}

				// Without an 'N' flag, g54 and its label are hidden.
				if (!doctors3.Contains("N"))
				{
					lbl54.Text = "";
					g54.Visible = false;
				}
				// A showServiceRequestInConsulting value of "0" removes tabPage3 entirely.
				if (showServiceRequest.Equals("0"))
				{
					tab.TabPages.Remove(tabPage3);
				}

				if (this.Tag.ToString().Contains("inner"))
				{
					// The last Tag field is the mode. The patient number is filled in and the
					// search handler is run with the same sender and args before the box is made
					// read-only. gPatientNo keeps the number shown after that search.
					arr = this.Tag.ToString().Split(':');
					effect = arr[arr.Length - 1];
					this.Top = 10;
					txtPatientNo4.Text = arr[1];
					btnSearch_Click(sender, e);
					txtPatientNo4.ReadOnly = true;
					gPatientNo = txtPatientNo4.Text;
					if (!effect.Equals("newsvc"))
					{
						// "treat" opens tab 1, and any other mode except "newsvc" opens tab 3;
						// "newsvc" leaves the current tab selected.
						tab.SelectedIndex = effect.Equals("treat") ? 1 : 3;
					}
				}

				// If patientSettings has fewer than ten fields, arr[9] throws and g61, g62 and
				// tabPage9 are left unchanged.
				arr = paySettings.Split(';');
				if (arr[9].Equals("0"))
				{
					g61.Visible = false;
					g62.Visible = false;

					// With the tenth field "0", both grids are hidden and the tab is renamed to
					// "Lab Tests".
					tabPage9.Text = "Lab Tests";
				}
			}
            catch (Exception e1)
            {
            }

            // These are set last so that they mark the end of loading after all the blocks above
            // have run. The progress bar is hidden and timer1, started near the top, is stopped.
            formLoaded = true;
            searchActive = false;
				mainPgbar.Visible = false;
				timer1.Enabled = false;
			}
        }
    }
