using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using Document = iTextSharp.text.Document;
using PageSize = iTextSharp.text.PageSize;
using FontFactory = iTextSharp.text.FontFactory;
using Phrase = iTextSharp.text.Phrase;

namespace Welsaren
{
    public class RoomAllotmentSearch : Form
    {
        
        SqlCommand cmdR, cmdW, cmdT;
        private int pageType;
        bool formLoaded = false;
        private int roomId;
        LinkLabel[] lnk;

        private string fmtStr = "{0:0.00}";
        private string oldPatientNo = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.TextBox txtPatient;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnExporttoExcel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtIpNo;
        private System.Windows.Forms.Label lblIpNo;
        private System.Windows.Forms.Button btnAdmissionSearch;
        private System.Windows.Forms.GroupBox grpAdmission;
        private System.Windows.Forms.RadioButton optDischarge;
        private System.Windows.Forms.RadioButton optAdmission;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.TextBox txtHeading;
        private System.Windows.Forms.Button btnPdf;

        public RoomAllotmentSearch()
        {

            InitializeComponent();
            // Reduce the flickering when OnPaint() is called.
            this.DoubleBuffered = true;

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        private void RoomAllotmentSearch_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            
            SqlDataReader rdr = null;
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            dtpFromDate.Text ="01-"+ CModule.systemDate.Month.ToString()+"-"+ CModule.systemDate.Year.ToString();
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = CModule.systemDate.ToLongDateString();

            try
            {
                
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='paisaHas2DigitsOnly'") == "1")
                {
                    fmtStr = "{0:0.00}";
                }
                else
                {
                    fmtStr = "{0:0.00}";
                }
                txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                
                
                //fill doctor combo
                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
                rdr = cmdR.ExecuteReader();
                while (rdr.Read())
                {
                    cmbDoctor.Items.Add(rdr["employee"].ToString());
                }
                rdr.Close();
                cmbDoctor.Items.Add("-Select One-");
                cmbDoctor.Text = "-Select One-";
                

                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "PatientNoCaption";
                lblPatientNo.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "PatientCaption";
                lblPatient.Text = cmdR.ExecuteScalar().ToString();

            }
            catch (Exception)
            {
            }

            g1.BackgroundColor = this.BackColor;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            if (this.Tag.ToString() == "Admission")
            {
                pageType = 2;
            }
            if (this.Tag.ToString() == "Discharge")
            {
                pageType = 3;
            }
            if (this.Tag.ToString() == "Allotment")
            {
                pageType = 1;
            }

            if (!this.Tag.ToString().Contains("Allotment"))
            {
                btnSearch.Visible = false;
                btnAdmissionSearch.Visible = true;
                optAdmission.Checked = (pageType == 2) ? true : false;
            }
            else
            {
                dtpFromDate.Text = CModule.systemDate.ToLongDateString();
            }

            txtIpNo.KeyPress += new KeyPressEventHandler(txtPatientNo_KeyPress);
            txtIpNo.CharacterCasing = CharacterCasing.Upper;
            txtPatientNo.CharacterCasing = CharacterCasing.Upper;
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn column in g1.Columns)
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            formLoaded = true;
            try
            {
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                
            }
            catch (Exception)
            {
                // Image not Found!
            }
        }


        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        private void txtPatientNo_Leave(object sender, System.EventArgs e)
        {
            if (oldPatientNo != txtPatientNo.Text.Trim())
            {
                txtPatient.Text = "";
                txtIpNo.Text = "";
                SqlDataReader rdr = null;
                if (!txtPatientNo.Text.Equals(""))
                {
                    try
                    {
                        //display
                        txtPatient.Text = DbModule.getSingleFieldT("patients", "patient", "patientNo='" + txtPatientNo.Text.Trim().Replace("'", "''") + "'");

                        //get ipno
                        cmdR.CommandText = "select_ipNo_on_patientNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();

                        rdr = cmdR.ExecuteReader();
                        if (rdr.Read())
                        {
                            if (rdr["ipNo"] != DBNull.Value)
                            {
                                txtIpNo.Text = rdr["ipNo"].ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        if (rdr != null) rdr.Close();
                    }
                }
            }
            oldPatientNo = txtPatientNo.Text.Trim();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
        }

        //Export To Excel
        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0, k = 0, m = 0, s = 0;
            string printingMedia = "";
            string compname = "", ln2 = "", ln3 = "";
            string heading = "";
            ExcelLibrary.ExcelDocument book1 = new ExcelLibrary.ExcelDocument();
            DataGridViewRow row;

            Font font0 = new Font("Verdana", 14, FontStyle.Bold);
            Font font1 = new Font("Arial", 12, FontStyle.Bold);
            Font font2 = new Font("Arial", 10, FontStyle.Bold);
            try
            {
                compname = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                ln2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                ln3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                printingMedia = ConfigurationManager.AppSettings["printingMedia"];
                m = g1.RowCount - 1;
                k = g1.ColumnCount;

                book1.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                book1.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;


                book1.ColumnWidth(0, 120);
                book1.ColumnWidth(1, 150);
                book1.ColumnWidth(2, 150);
                book1.ColumnWidth(3, 120);
                book1.ColumnWidth(4, 150);
                book1.ColumnWidth(5, 180);
                book1.ColumnWidth(6, 180);
                book1.ColumnWidth(7, 180);
                book1.ColumnWidth(8, 80);
                book1.ColumnWidth(9, 80);
                book1.ColumnWidth(10, 80);
                book1.ColumnWidth(11, 80);
                book1.ColumnWidth(12, 80);
                book1.ColumnWidth(13, 60);


                for (i = 1; i <= 5; i++)
                {
                    for (j = 0; j < k; j++)
                    {
                        if (i == 1 || i == 5)
                        {
                            book1[i, j].Font = font0;
                        }
                        else
                        {
                            book1[i, j].Font = font1;
                        }
                        book1[i, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        book1[i, j].Alignment = ExcelLibrary.Alignment.Centered;
                    }
                }
                if (this.pageType == 2)
                {
                    heading = "Admission";
                }
                else if (this.pageType == 3)
                {
                    heading = "Discharge";
                }
                else
                {
                    heading = "Allotment";
                }
                
                book1[1, 2].Value = compname;
                book1[2, 2].Value = ln2;
                book1[3, 2].Value = ln3;
                book1.WriteCell(4, 2, "");
                
                book1[5, 2].Font = font1;

                book1.WriteCell(5, 2, txtHeading.Text+dtpFromDate.Text + " - " + dtpToDate.Text + "]");
   
               

                //write headings
                for (j = 1; j < k; j++)
                {
                    book1[7, j - 1].Font = font2;
                    book1[7, j - 1].Value = g1.Columns[j].HeaderText;
                }
                //write data
                for (i = 0; i < m; i++)
                {
                    row = g1.Rows[i];
                    for (j = 1; j < k; j++)
                    {
                        book1[s + 8, j - 1].Value = ((row.Cells[j].Value != null) ? row.Cells[j].Value.ToString() : "");
                    }
                    s++;
                }

                if (this.pageType == 3)
                {
                    for (i = 0; i < s + 8; i++)
                    {
                        for (j = 7; j <= 7; j++)
                        {
                            book1[i, j].Alignment = ExcelLibrary.Alignment.Right;
                        }
                    }
                    //bold total rows
                    for (j = 0; j <= k; j++)
                    {
                        book1[i - 1, j].Font = font1;
                        book1[i - 1, j].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                    }
                }
                //Save the file
                try
                {
                    System.IO.FileStream file = new System.IO.FileStream(printingMedia + heading + "_Report.xls", System.IO.FileMode.Create);
                    book1.Save(file);
                    file.Close();
                    System.Diagnostics.Process myProcess = new Process();
                    System.Diagnostics.ProcessStartInfo
                    pinfo = new ProcessStartInfo(printingMedia + heading + "_Report.xls");
                    myProcess.StartInfo = pinfo;
                    myProcess.Start();
                }
                catch (Exception ex)
                {
                    heading = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(ex.ToString().Contains("privilege") ? heading : ex.Message.ToString() + " " + printingMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                string strError = "Error: ";
                strError += ex.Message;
                strError += " Line: ";
                strError += ex.Source;

                MessageBox.Show(strError, "Error");
            }
        }

        private void btnAdmissionSearch_Click(object sender, EventArgs e)
        {
            float tAmount = 0;
            string cond2 = "";//doctor,patient,patientno
            string cond3 = "";//order by
            string deci = (fmtStr == "{0:0.00}") ? "2" : "3";// to Format Decimal point

            try
            {
                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();
                int i;
                string fDate, tDate;
                fDate = dtpFromDate.Value.Year + "-" + dtpFromDate.Value.Month + "-" + dtpFromDate.Value.Day;
                tDate = dtpToDate.Value.Year + "-" + dtpToDate.Value.Month + "-" + dtpToDate.Value.Day;

                if (optAdmission.Checked)
                {

                    cmdT.CommandText = "SELECT 0 'S#',patientNo 'Patient#',ipNo 'IP#',Patient,CONVERT(varchar,admittedDate,103) + ' : ' + CONVERT(varchar,admittedTime,103) + ' Hrs' 'Admission Date',e.employee 'Doctor',bk1.block + ' - Room: ' + CONVERT(VARCHAR,rm1.roomNo,100) + ' - Bed: ' + CONVERT(VARCHAR,bd1.BedNo,100) 'Admitted Room',c.category 'Department',fstatus 'IP Status' FROM ipRegister ir LEFT JOIN bedRegister br1 on ir.ipid=br1.ipid and ir.admittedDate=br1.fromdate LEFT JOIN beds bd1 on br1.bedid=bd1.bedId LEFT JOIN rooms rm1 on bd1.roomid=rm1.roomId INNER JOIN roomCategories rc1 on rm1.categoryId=rc1.categoryId inner join blocks bk1 on rm1.blockId=bk1.blockId LEFT JOIN patients p on ir.patientId=p.patientId LEFT JOIN employees e ON p.doctorId=e.employeeId LEFT JOIN categories c on p.categoryId=c.categoryId LEFT JOIN patientStatus ps ON p.statusId=ps.statusId WHERE admittedDate BETWEEN '" + fDate + "' AND '" + tDate + "' AND (ir.statusId>=14  AND   ir.statusId<=52)";
                    cond3 = " order BY ipNo,admittedDate";
                }
                else
                {
                    cmdT.CommandText = "SELECT 0 'S#',patientNo 'Patient#',ipNo 'IP#',Patient,CONVERT(varchar,admittedDate,103) + ' : ' + CONVERT(varchar,admittedTime,103) + ' Hrs' 'Admission Date',e.employee 'Doctor',CASE WHEN p.statusId=49 THEN convert(varchar,dischargeDate,103) + ' : ' + CONVERT(varchar,dischargeTime,103) + ' Hrs' ELSE 'NA' END AS 'Discharge Date',CASE WHEN p.statusId=49 THEN CAST(ir.balance AS DECIMAL(9," + deci + ")) ELSE CAST(0 AS DECIMAL(9,"+deci+")) END 'Balance',c.category 'Department',fstatus 'IP Status' FROM ipRegister ir LEFT JOIN patients p on ir.patientId=p.patientId LEFT JOIN employees e ON p.doctorId=e.employeeId LEFT JOIN categories c on p.categoryId=c.categoryId LEFT JOIN patientStatus ps ON p.statusId=ps.statusId WHERE dischargeDate BETWEEN '" + fDate + "' AND '" + tDate + "' AND (ir.statusId=49  AND   ir.statusId<=52)";
                    cond3 = " order BY ipNo,dischargeDate";
                }
                cmdT.Parameters.Clear();
                //doctor
                if (!cmbDoctor.Text.Equals("-Select One-"))
                {
                    cond2 = cond2 + " AND e.employee=@pDoctor";
                    cmdT.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                }
                //patient
                if (!txtPatient.Text.Equals(""))
                {
                    cond2 = cond2 + " AND patient=@pPatient";
                    cmdT.Parameters.Add("@pPatient", SqlDbType.VarChar).Value = txtPatient.Text;
                }
                //ip no
                if (!txtIpNo.Text.Equals(""))
                {
                    cond2 = cond2 + " AND ir.ipNo=@pIpNo";
                    cmdT.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo.Text;
                }
                //patient no
                if (!txtPatientNo.Text.Equals(""))
                {
                    cond2 = cond2 + " AND p.patientNo=@pPatientNo";
                    cmdT.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
                }


                //display
                cmdT.CommandText = cmdT.CommandText + cond2 + cond3;

                da.SelectCommand = cmdT;
                da.Fill(ds);

                if (optAdmission.Checked)
                {
                    g1.DataSource = ds.Tables[0];
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        g1.Rows[i].Cells[0].Value = (i + 1).ToString();

                    }
                    g1.Columns[0].Width = 30;
                    g1.Columns[1].Width = 75;
                    g1.Columns[2].Width = 60;
                    g1.Columns[3].Width = 250;

                    g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    //Find Totals
                    DataRow row;
                    for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        row = ds.Tables[0].Rows[i];
                        if (row["Balance"] != DBNull.Value)
                        {
                            tAmount = tAmount + float.Parse(row["Balance"].ToString());
                        }
                    }

                    string[] totalRow = new string[ds.Tables[0].Columns.Count];
                    totalRow[2] = "T O T A L";
                    totalRow[7] = string.Format(fmtStr,tAmount);

                    ds.Tables[0].Rows.Add(totalRow);


                    g1.DataSource = ds.Tables[0];
                    for (i = 0; i < g1.RowCount - 1; i++)
                    {
                        g1.Rows[i].Cells[0].Value = (i + 1).ToString();

                    }
                    g1.Rows[i].MinimumHeight = 30;
                    g1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    g1.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

                    g1.Columns[0].Width = 30;
                    g1.Columns[1].Width = 75;
                    g1.Columns[2].Width = 60;
                    g1.Columns[3].Width = 250;

                    g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    g1.Columns[1].HeaderText = lblPatientNo.Text;
                    g1.Columns[3].HeaderText = lblPatient.Text;
                }

                if (lnk != null)
                {
                    foreach (LinkLabel oldLnk in lnk)
                    {
                        if (oldLnk == null) continue;
                        g1.Controls.Remove(oldLnk);
                        if (oldLnk.Image != null) oldLnk.Image.Dispose();
                        oldLnk.Dispose();
                    }
                }
                lnk = new LinkLabel[g1.RowCount + 1];
                for (int j = 0; j < g1.RowCount - 1; j++)
                {
                    lnk[j] = new LinkLabel();
                    lnk[j].Size = new Size(20, 15);
                    lnk[j].Left = 10;
                    lnk[j].Top = 38 + (j * 22);

                    lnk[j].Tag = j.ToString();
                    lnk[j].Image = Image.FromFile(Application.StartupPath + "\\Images\\search1.JPG");
                    g1.Controls.Add(lnk[j]);
                    lnk[j].Click += new EventHandler(linkLabel1_Click);
                }





            }
            catch (FileNotFoundException)
            {
                // Link icon not found: the rows stand without their links.
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsLetter(e.KeyChar)) // digits
            {
                if (e.KeyChar != 8 && e.KeyChar != 47)
                {
                    // 8 = backspace, /=47
                    e.Handled = true; // Handled = ignoring pressed key
                }
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                string[] str = this.Tag.ToString().Split(new Char[] { ';' });
                for (int i = 0; i < CModule.displayorder.Length && str.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(str[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception) { }
            this.Close();
        }

        private void lblPatient_Click(object sender, EventArgs e)
        {
            
        }
        


        private void btnPdf_Click(object sender, EventArgs e)
        {
            int i = 0, j = 0;
            DataGridViewRow row;

            string compname = "", cAddress = "";
            String PrintMedia = "";
            String path = "";
            string reportContentBold = "0";
            int reportContentSize = 0;
            string heading = "";

            string date1 = "From:" + dtpFromDate.Text + " To:" + dtpToDate.Text;

            string htmltext = txtHeading.Text;

            Document pdfDoc = new Document(PageSize.A4, 50f, 50f, 50f, 35f);

            iTextSharp.text.Font buffFont0 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font buffFont2 = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font buffFont5 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);


            try
            {
                compname = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                cAddress = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");

                PrintMedia = ConfigurationManager.AppSettings["printingMedia"];
                reportContentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                reportContentSize = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));

                iTextSharp.text.Font buffFont7 = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, reportContentBold.Equals("1") ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter writer;

                try
                {
                    writer = PdfWriter.GetInstance(pdfDoc, new FileStream(PrintMedia + "RoomAllotmentSearch.pdf", FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    pdfDoc.Open();

                }
                catch (Exception err1)
                {
                    path = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(err1.ToString().Contains("privilege") ? path : err1.Message.ToString() + " " + PrintMedia + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //format page
                PdfPTable table1 = new PdfPTable(5);
                table1.WidthPercentage = 100;


                PdfPCell cell1;
                //logo
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    string iDir = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    Image img = Image.FromFile(iDir);
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(img, ImageFormat.Jpeg);
                    gif.ScaleAbsolute(100f, 61f);
                    gif.Border = 15; gif.BorderColor = iTextSharp.text.BaseColor.BLACK; gif.BorderWidth = 1;
                    cell1 = new PdfPCell(gif);
                    cell1.Rowspan = 5;
                    table1.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase(compname, buffFont0));
                cell1.BorderWidth = 0; cell1.Colspan = 5; cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table1.AddCell(cell1);
                cell1 = new PdfPCell(new Phrase(cAddress, buffFont5));
                cell1.BorderWidth = 0;
                cell1.Colspan = 5; cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table1.AddCell(cell1);
                for (i = 0; i < 3; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", buffFont5));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 5; cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    cell1.Rowspan = 2;
                    table1.AddCell(cell1);
                }
                cell1 = new PdfPCell(new Phrase(htmltext + "(" + date1 + ")", buffFont2));
                cell1.BorderWidth = 0; cell1.Colspan = 5; cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                table1.AddCell(cell1);
                for (i = 0; i < 2; i++)
                {
                    cell1 = new PdfPCell(new Phrase("", buffFont5));
                    cell1.BorderWidth = 0;
                    cell1.Colspan = 5; cell1.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    cell1.Rowspan = 2;
                    table1.AddCell(cell1);
                }
                

                //headings
                



               
                int cols = (this.pageType == 2) ? 8 : 9;
                if (this.pageType == 2)
                {
                    heading = "Admission";
                }
                else if (this.pageType == 3)
                {
                    heading = "Discharge";
                }
                else
                {
                    heading = "Allotment";
                }
                
                String[] headings = new string[cols];
                float[] ColumnWidths = new float[cols];
                j = 0;
                headings[j] = "S#"; ColumnWidths[j] = 0.8f;j++;
                headings[j] = "Patient-Ip#"; ColumnWidths[j] = 2f; j++;
                headings[j] = "Patient"; ColumnWidths[j] = 4f; j++;
                headings[j] = "Admission Date"; ColumnWidths[j] = 3f; j++;
                headings[j] = "Doctor"; ColumnWidths[j] = 4f; j++;
                if (heading.Equals("Admission"))
                {
                    headings[j] = "Admitted Room"; ColumnWidths[j] = 2.6f; j++;
                }
                else if (heading.Equals("Discharge"))
                {
                    headings[j] = "Discharge Date"; ColumnWidths[j] = 2.6f; j++;
                    headings[j] = "Balance"; ColumnWidths[j] = 2f; j++;
                }
                
                headings[j] = "Dept"; ColumnWidths[j] = 2.5f; j++;
                headings[j] = "IP Status"; ColumnWidths[j] = 3f; 
                
                

                PdfPTable table = new PdfPTable(cols);
                table.WidthPercentage = 100;
                table.SetWidths(ColumnWidths);

                PdfPCell cell;








                //insert headings
                for (j = 0; j < cols; j++)
                {
                    cell = new PdfPCell(new Phrase(headings[j]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    table.AddCell(cell);
                }
                int slno = 1;table.HeaderRows = 1;
                //insert data
                for (i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    if (!row.Cells[1].Value.ToString().Equals(""))
                    {
                        cell = new PdfPCell(new Phrase(slno.ToString(), buffFont7)); cell.HorizontalAlignment = 1;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[1].Value.ToString() + "-" + row.Cells[2].Value.ToString(), buffFont7));
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[3].Value.ToString(), buffFont7));
                        cell.VerticalAlignment = 0;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[4].Value.ToString(), buffFont7));
                        cell.VerticalAlignment = 0;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[5].Value.ToString(), buffFont7));
                        cell.VerticalAlignment = 0;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[6].Value.ToString(), buffFont7));
                        cell.VerticalAlignment = 0;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[7].Value.ToString(), buffFont7));
                        cell.VerticalAlignment = 0;
                        table.AddCell(cell);
                        cell = new PdfPCell(new Phrase(row.Cells[8].Value.ToString(), buffFont7));
                        cell.VerticalAlignment = 0;
                        table.AddCell(cell);
                        if (heading.Equals("Discharge"))
                        {
                            cell = new PdfPCell(new Phrase(row.Cells[9].Value.ToString(), buffFont7));
                            cell.VerticalAlignment = 0;
                            table.AddCell(cell);
                        }
                        slno++;
                    }
                }



                pdfDoc.Add(table1);

                pdfDoc.Add(table);

                pdfDoc.Close();
                Process myProcess0 = new Process();
                ProcessStartInfo pinfo0 = new ProcessStartInfo(PrintMedia + "RoomAllotmentSearch.pdf");
                myProcess0.StartInfo = pinfo0;
                myProcess0.Start();


            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

        }

        void linkLabel1_Click(object sender, EventArgs e)
        {
            string patientNo = "0";
            try
            {
                patientNo = g1.Rows[int.Parse(((LinkLabel)sender).Tag.ToString())].Cells[1].Value.ToString();
                IpRegister IpRegisterForm1 = new IpRegister();
                IpRegisterForm1.Tag = "roomSearch" + ";" + patientNo;
                IpRegisterForm1.ShowDialog();
            }
            catch (Exception)
            { }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtIpNo = new System.Windows.Forms.TextBox();
            this.lblIpNo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.txtPatient = new System.Windows.Forms.TextBox();
            this.lblPatient = new System.Windows.Forms.Label();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpToDate = new Welsaren.DateTextPicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpFromDate = new Welsaren.DateTextPicker();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnAdmissionSearch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExporttoExcel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblHeading = new System.Windows.Forms.Label();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.grpAdmission = new System.Windows.Forms.GroupBox();
            this.optDischarge = new System.Windows.Forms.RadioButton();
            this.optAdmission = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnPdf = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpAdmission.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtIpNo
            // 
            this.txtIpNo.Location = new System.Drawing.Point(103, 32);
            this.txtIpNo.Name = "txtIpNo";
            this.txtIpNo.Size = new System.Drawing.Size(69, 22);
            this.txtIpNo.TabIndex = 209;
            this.txtIpNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIpNo
            // 
            this.lblIpNo.AutoSize = true;
            this.lblIpNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpNo.Location = new System.Drawing.Point(118, 15);
            this.lblIpNo.Name = "lblIpNo";
            this.lblIpNo.Size = new System.Drawing.Size(41, 16);
            this.lblIpNo.TabIndex = 210;
            this.lblIpNo.Text = "IP No";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(627, 16);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(39, 16);
            this.lblFrom.TabIndex = 208;
            this.lblFrom.Text = "From";
            // 
            // cmbDoctor
            // 
            this.cmbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoctor.FormattingEnabled = true;
            this.cmbDoctor.Location = new System.Drawing.Point(375, 32);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(177, 24);
            this.cmbDoctor.TabIndex = 206;
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoctor.Location = new System.Drawing.Point(450, 14);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(48, 16);
            this.lblDoctor.TabIndex = 207;
            this.lblDoctor.Text = "Doctor";
            // 
            // txtPatient
            // 
            this.txtPatient.Location = new System.Drawing.Point(174, 32);
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Size = new System.Drawing.Size(195, 22);
            this.txtPatient.TabIndex = 169;
            this.txtPatient.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblPatient
            // 
            this.lblPatient.AutoSize = true;
            this.lblPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatient.Location = new System.Drawing.Point(242, 14);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(49, 16);
            this.lblPatient.TabIndex = 170;
            this.lblPatient.Text = "Patient";
            this.lblPatient.Click += new System.EventHandler(this.lblPatient_Click);
            // 
            // txtPatientNo
            // 
            this.txtPatientNo.Location = new System.Drawing.Point(7, 32);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(94, 22);
            this.txtPatientNo.TabIndex = 167;
            this.txtPatientNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPatientNo.Leave += new System.EventHandler(this.txtPatientNo_Leave);
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            // 
            // lblPatientNo
            // 
            this.lblPatientNo.AutoSize = true;
            this.lblPatientNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatientNo.Location = new System.Drawing.Point(21, 15);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(70, 16);
            this.lblPatientNo.TabIndex = 168;
            this.lblPatientNo.Text = "Patient No";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(747, 14);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 163;
            this.lblTo.Text = "To";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(702, 32);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(101, 22);
            this.dtpToDate.TabIndex = 162;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(555, 34);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 16);
            this.lblDate.TabIndex = 161;
            this.lblDate.Text = "Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(595, 32);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(102, 22);
            this.dtpFromDate.TabIndex = 160;
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(8, 116);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(835, 456);
            this.g1.TabIndex = 208;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.btnPdf);
            this.groupBox3.Controls.Add(this.btnAdmissionSearch);
            this.groupBox3.Controls.Add(this.btnClose);
            this.groupBox3.Controls.Add(this.btnSearch);
            this.groupBox3.Controls.Add(this.btnExporttoExcel);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(8, 574);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(835, 53);
            this.groupBox3.TabIndex = 209;
            this.groupBox3.TabStop = false;
            // 
            // btnAdmissionSearch
            // 
            this.btnAdmissionSearch.Location = new System.Drawing.Point(157, 16);
            this.btnAdmissionSearch.Name = "btnAdmissionSearch";
            this.btnAdmissionSearch.Size = new System.Drawing.Size(103, 31);
            this.btnAdmissionSearch.TabIndex = 211;
            this.btnAdmissionSearch.Text = "&Search";
            this.btnAdmissionSearch.UseVisualStyleBackColor = true;
            this.btnAdmissionSearch.Visible = false;
            this.btnAdmissionSearch.Click += new System.EventHandler(this.btnAdmissionSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(630, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(103, 31);
            this.btnClose.TabIndex = 210;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(157, 16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(103, 31);
            this.btnSearch.TabIndex = 209;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExporttoExcel
            // 
            this.btnExporttoExcel.Location = new System.Drawing.Point(329, 15);
            this.btnExporttoExcel.Name = "btnExporttoExcel";
            this.btnExporttoExcel.Size = new System.Drawing.Size(103, 31);
            this.btnExporttoExcel.TabIndex = 208;
            this.btnExporttoExcel.Text = "Print [E]";
            this.btnExporttoExcel.UseVisualStyleBackColor = true;
            this.btnExporttoExcel.Click += new System.EventHandler(this.btnExporttoExcel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.lblHeading);
            this.groupBox2.Controls.Add(this.txtHeading);
            this.groupBox2.Controls.Add(this.grpAdmission);
            this.groupBox2.Controls.Add(this.txtIpNo);
            this.groupBox2.Controls.Add(this.lblIpNo);
            this.groupBox2.Controls.Add(this.lblFrom);
            this.groupBox2.Controls.Add(this.cmbDoctor);
            this.groupBox2.Controls.Add(this.lblDoctor);
            this.groupBox2.Controls.Add(this.txtPatient);
            this.groupBox2.Controls.Add(this.lblPatient);
            this.groupBox2.Controls.Add(this.txtPatientNo);
            this.groupBox2.Controls.Add(this.lblPatientNo);
            this.groupBox2.Controls.Add(this.lblTo);
            this.groupBox2.Controls.Add(this.dtpToDate);
            this.groupBox2.Controls.Add(this.lblDate);
            this.groupBox2.Controls.Add(this.dtpFromDate);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(835, 102);
            this.groupBox2.TabIndex = 210;
            this.groupBox2.TabStop = false;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(250, 72);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(117, 16);
            this.lblHeading.TabIndex = 221;
            this.lblHeading.Text = "Heading in Report";
            // 
            // txtHeading
            // 
            this.txtHeading.Location = new System.Drawing.Point(375, 69);
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Size = new System.Drawing.Size(428, 22);
            this.txtHeading.TabIndex = 220;
            // 
            // grpAdmission
            // 
            this.grpAdmission.Controls.Add(this.optDischarge);
            this.grpAdmission.Controls.Add(this.optAdmission);
            this.grpAdmission.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAdmission.Location = new System.Drawing.Point(6, 56);
            this.grpAdmission.Name = "grpAdmission";
            this.grpAdmission.Size = new System.Drawing.Size(171, 40);
            this.grpAdmission.TabIndex = 219;
            this.grpAdmission.TabStop = false;
            this.grpAdmission.Visible = false;
            // 
            // optDischarge
            // 
            this.optDischarge.AutoSize = true;
            this.optDischarge.Checked = true;
            this.optDischarge.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optDischarge.Location = new System.Drawing.Point(88, 14);
            this.optDischarge.Name = "optDischarge";
            this.optDischarge.Size = new System.Drawing.Size(78, 19);
            this.optDischarge.TabIndex = 4;
            this.optDischarge.TabStop = true;
            this.optDischarge.Text = "Discharge";
            this.optDischarge.UseVisualStyleBackColor = true;
            // 
            // optAdmission
            // 
            this.optAdmission.AutoSize = true;
            this.optAdmission.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optAdmission.Location = new System.Drawing.Point(6, 14);
            this.optAdmission.Name = "optAdmission";
            this.optAdmission.Size = new System.Drawing.Size(80, 19);
            this.optAdmission.TabIndex = 3;
            this.optAdmission.Text = "Admission";
            this.optAdmission.UseVisualStyleBackColor = true;
            // 
            // btnPdf
            // 
            this.btnPdf.Location = new System.Drawing.Point(484, 15);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(103, 31);
            this.btnPdf.TabIndex = 212;
            this.btnPdf.Text = "Print [P]";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // RoomAllotmentSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.ClientSize = new System.Drawing.Size(859, 629);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.g1);
            this.Name = "RoomAllotmentSearch";
            this.Text = "RoomAllotmentSerch";
            this.Load += new System.EventHandler(this.RoomAllotmentSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpAdmission.ResumeLayout(false);
            this.grpAdmission.PerformLayout();
            this.ResumeLayout(false);

        }
        
    }
}
