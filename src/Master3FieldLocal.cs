/*
 * A Windows Forms screen for maintaining any one of several small lookup tables, each with a key
 * and three value columns. On load it fills the combo box with table descriptions from a stored
 * procedure and clears the user's temp-master rows. Choosing a description loads that table's
 * metadata into the string and int fields: its table, key and field names, captions, size bounds,
 * editMin, deleteMin and referencing tables. showItems then builds a SELECT from that metadata and
 * binds it to the grid. A grid click copies a row into the text boxes and sets clickedId, which
 * Edit and Remove use in their WHERE clauses; all three commands share DbModule.con.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public class Master3FieldLocal : Form
    {
        /// <summary>
        /// Filled from the metadata row in cmbDescription_SelectedIndexChanged; clickedRow and
        /// clickedId are set by g1_CellClick instead.
        /// </summary>
        int fieldSize;
        int clickedRow;
        int clickedId;
        /// <summary>
        /// showItems lists only keys &gt;= editMin, and btnRemove_Click refuses keys below
        /// deleteMin.
        /// </summary>
        int editMin;
        int deleteMin;
        /// <summary>
        /// Of these four bounds, only subField3MaxSize is applied, as txtSubField3.MaxLength.
        /// </summary>
        int subFieldMinSize;
        int subField3MinSize;
        int subFieldMaxSize;
        int subField3MaxSize;
        
        /// <summary>
        /// These identifiers are joined straight into SQL text by showItems, btnAdd_Click,
        /// btnEdit_Click and btnRemove_Click, so they stay empty until a description is picked; an
        /// empty tableName blocks Add.
        /// </summary>
        string tableName = "";
        string keyField = "";
        string mainField = "";
        string subField = "";
        string subField3 = "";
        /// <summary>
        /// Either a single table name, a ';'-separated list of tables checked for references before
        /// a delete, or "na" to skip that check.
        /// </summary>
        string foreignTable = "";
        string caption1 = "";
        string caption2 = "";
        string caption3 = "";
        string subFieldType = "";
        string subField3Type = "";

        private IContainer components;
        private DataGridView g1;
        private GroupBox groupBox1;
        private Label lblFieldValue1;
        private TextBox txtMainField;
        private ComboBox cmbDescription;
        private Label lblFieldValue2;
        private TextBox txtSubField;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnExit;
        private GroupBox gpbControlPanel1;
        private Button btnHelp;
        private Label label1;
        private TextBox txtSubField3;
        private Label lblFieldValue3;
        private Button btnClear;
        private Label lblSmsHelp;
        
        public Master3FieldLocal()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style (0x02000000), so the form and its child
        /// controls paint together double-buffered, reducing flicker when the grid and background
        /// image redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// cmdR runs reading stored procedures, cmdW writing stored procedures, and cmdT plain SQL
        /// text, since its CommandType is left at its default. All three are created in
        /// Miscellaneous_Load, so they are null in any handler that runs before Load.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        SqlCommand cmdT;

        private void Miscellaneous_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader reader = null;

            txtSubField3.CharacterCasing = CharacterCasing.Upper;

            try
            {
                // Each returned "discription" becomes one combo item, in the order the procedure
                // returns them.
                cmdR.CommandText = "select_discription_on_masters3Local";
                reader = cmdR.ExecuteReader();

                while (reader.Read())
                {
                    cmbDescription.Items.Add(reader["discription"].ToString());
                }
                reader.Close();

                // The placeholder is added last. With exactly one description, Count is 2 and that
                // description (index 0) is selected. Otherwise the placeholder is selected: 3
                // descriptions give Count 4 and index 3, and none gives Count 1 and index 0, the
                // placeholder itself.
                cmbDescription.Items.Add("-Select One-");
                cmbDescription.SelectedIndex = (cmbDescription.Items.Count == 2 ? 0 : cmbDescription.Items.Count - 1);

                // Removes this login user's rows that btnAdd_Click records through add_tempMasters
                // when Tag is null.
                cmdW.CommandText = "delete_tempMasters";
                cmdW.Parameters.Clear();

                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();

                // A Tag holding neither "menu" nor "NA" is read as "table;number". The part before
                // ';' is looked up in masters3Local to find its description, and the combo is set
                // to it and locked.
                if (this.Tag != null)
                {
                    if (!this.Tag.ToString().Contains("menu") && !this.Tag.ToString().Contains("NA"))
                    {
                        string[] MNA = this.Tag.ToString().Split(';');
                        cmbDescription.Text = DbModule.getSingleFieldT("masters3Local", "discription", "tableName='" + MNA[0] + "'");
                        cmbDescription.Enabled = false;
                    }
                }
            }
            catch (Exception) { }

            // The header font is set twice; the later 9-point bold font is the one that stays.
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

            g1.BackgroundColor = this.BackColor;

            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;

            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            try
            {
                // DbModule.rensalin picks which image file under Images is loaded; if the file is
                // missing or unreadable, the catch leaves the default background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception) { }
            // This text is shown only while the chosen table is "smservices", as set at the end of
            // cmbDescription_SelectedIndexChanged.
            lblSmsHelp.Text = "[CAUTION! The Message, which regd with TRAI is possible to send. Any change in CONTENT or FORMAT\n" +
                "[dot, comma, space etc]  will lead to Message Corruption, and such messages will not be delivered.\n" +
                "So, use THIS PAGE for ADDING New Message only,  and do'nt Edit/Remove existing Messages]";
        }

        /// <summary>
        /// Builds the query from the metadata fields, so column positions are fixed: 0 is a
        /// constant 0 aliased 'S#', 1 is the key, then main, sub and sub3. For example, with key
        /// "id", the query is "SELECT 0 'S#', id,... WHERE id&gt;=editMin ORDER BY" the main field.
        /// g1_CellClick reads the cells by these same indexes.
        /// </summary>
        void showItems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();

            DataGridViewRow row = null;

            try
            {
                cmdT.CommandText = "SELECT 0 'S#', " + keyField + "," + mainField + "," + subField + "," + subField3 + " FROM " + tableName + 
                                    " WHERE " + keyField + ">=" + editMin + " ORDER BY " + mainField;
                da.SelectCommand = cmdT;
                da.Fill(ds);
                
                g1.DataSource = ds.Tables[0];

                // Rows are numbered 1, 2, 3… over the constant 0. RowCount - 1 skips the grid's
                // trailing new-row line, so the last data row still gets a number.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    row = g1.Rows[i];
                    row.Cells[0].Value = (i + 1).ToString();
                }
                // The key column is hidden but still read by g1_CellClick to set clickedId.
                g1.Columns[1].Visible = false;
                g1.Columns[0].Width = 50;

                g1.Columns[2].Width = 250;
				g1.Columns[3].Width = 150;
				g1.Columns[4].Width = 150;

				lblFieldValue1.Text = "[" + caption1 + "]";
				g1.Columns[2].HeaderText = lblFieldValue1.Text;
				
				lblFieldValue2.Text = "[" + caption2 + "]";
				g1.Columns[3].HeaderText = lblFieldValue2.Text;
				
				lblFieldValue3.Text = "[" + caption3 + "]";
                g1.Columns[4].HeaderText = lblFieldValue3.Text;

                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter moves focus to the main text box. Every key except backspace (8), Enter included,
        /// is marked handled, so typed characters never reach the combo.
        /// </summary>
        private void cmbTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtMainField.Focus();
            }
            if (e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves focus to the OK (Add) button.
        /// </summary>
        private void txtMainField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnAdd.Focus();
            }
        }

        /// <summary>
        /// The grid is unbound first. On the placeholder nothing else happens, and the metadata
        /// fields keep whatever they already held.
        /// </summary>
        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader reader = null;
            lblFieldValue1.Text = cmbDescription.Text;
            g1.DataSource = null;

            if (!cmbDescription.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "select_masters3Local_on_discription";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDiscription", SqlDbType.VarChar).Value = cmbDescription.Text;

                    reader = cmdR.ExecuteReader();
                    // Only the first matching row is read. If an Int32.Parse fails, the empty
                    // catch keeps the fields assigned before it, and showItems still runs with
                    // them.
                    if (reader.Read())
                    {
                        tableName = reader["tableName"].ToString();
                        keyField = reader["keyField"].ToString();
                        mainField = reader["mainField"].ToString();
                        fieldSize = Int32.Parse(reader["fieldSize"].ToString());
                        subField = reader["subField"].ToString();
                        subField3 = reader["subField3"].ToString();
                        subFieldMinSize = Int32.Parse(reader["subFieldMinSize"].ToString());
                        subField3MinSize = Int32.Parse(reader["subField3MinSize"].ToString());
                        subFieldMaxSize = Int32.Parse(reader["subFieldMaxSize"].ToString());
                        subField3MaxSize = Int32.Parse(reader["subField3MaxSize"].ToString());

                        foreignTable = reader["foreignTable"].ToString();
                        editMin = Int32.Parse(reader["editMin"].ToString());
                        deleteMin = Int32.Parse(reader["deleteMin"].ToString());
                        caption1 = reader["caption1"].ToString();
						caption2 = reader["caption2"].ToString();
                        caption3 = reader["caption3"].ToString();

                        txtSubField3.MaxLength = subField3MaxSize;
                    }
                    reader.Close();
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Closes the reader on the exception path too; on success it was already
                    // closed above.
                    if (reader != null) reader.Close();
                }

				showItems();
                lblSmsHelp.Visible = tableName.Equals("smservices") ? true : false;
			}
        }

        /// <summary>
        /// Needs a chosen table and a non-empty main value. For "designations", the third box is
        /// mapped before saving: "y" or "Y" stores "S", anything else, even empty, stores "L".
        /// g1_CellClick maps it back.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string subField3Value = txtSubField3.Text;
            if (tableName != "" && txtMainField.Text != "")
            {
                try
                {
                    if (tableName.Equals("designations"))
                    {
                        subField3Value = (txtSubField3.Text.ToUpper().Equals("Y") ? "S" : "L");
                    }

                    // There is no column list, so the three values fill the table's insertable
                    // columns by position: main, sub, then sub3.
                    cmdT.CommandText = "INSERT INTO " + tableName + " VALUES(@pMainValue,@pSubValue,@pSub3Value)";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pMainValue", SqlDbType.VarChar).Value = txtMainField.Text;
                    cmdT.Parameters.Add("@pSubValue", SqlDbType.VarChar).Value = txtSubField.Text;
                    cmdT.Parameters.Add("@pSub3Value", SqlDbType.VarChar).Value = subField3Value;
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();

                    // Only a form opened without a Tag records the new main value in the temp
                    // masters for this user.
                    if(this.Tag == null)
                    {
                        cmdW.CommandText = "add_tempMasters";
                        cmdW.Parameters.Clear();

                        cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = tableName;
                        cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtMainField.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.ExecuteNonQuery();
                    }

                    MessageBox.Show("OK..");

                    txtMainField.Text = "";
                    txtSubField.Text = "";
                    txtSubField3.Text = "";
                    showItems();

                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
                catch (Exception ex)
                {
                    // An exception text containing "UQ" is reported as a duplicate of the main
                    // value; any other error shows its own message.
                    if (ex.ToString().Contains("UQ"))
                    {
                        MessageBox.Show(txtMainField.Text + " already exists", tableName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the row whose key is clickedId, taken from the last grid click, with the same
        /// "designations" Y/S/L mapping as Add. Only the main box is cleared afterwards, and Edit
        /// and Remove are disabled until another row is clicked.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            string subField3Value = txtSubField3.Text;
            try
            {
                if (tableName.Equals("designations"))
                {
                    subField3Value = (txtSubField3.Text.ToUpper().Equals("Y") ? "S" : "L");
                }

                if (txtMainField.Text != "")
                {
                    cmdT.CommandText = "UPDATE " + tableName + " SET " + mainField + "=@pMainValue," + subField + "=@pSubValue," + subField3 + "=@pSub3Value WHERE " + keyField + "=" + clickedId;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pMainValue", SqlDbType.VarChar).Value = txtMainField.Text;
                    cmdT.Parameters.Add("@pSubValue", SqlDbType.VarChar).Value = txtSubField.Text;
                    cmdT.Parameters.Add("@pSub3Value", SqlDbType.VarChar).Value = subField3Value;
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                    MessageBox.Show("OK..");
                    txtMainField.Text = "";
                    showItems();

                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("UQ"))
                {
                    MessageBox.Show(txtMainField.Text + " already exists", tableName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// When Tag is "x;n" with a numeric n, the first CModule.displayorder entry equal to n is
        /// set to 0. For example, Tag "abc;7" zeroes the first 7 found. The form closes even if
        /// this step throws.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                string[] MN = (this.Tag ?? "").ToString().Split(';');
                int n = 0;
                
                if (MN.Length > 1 && Int32.TryParse(MN[1], out n))
				{
					for (int i = 0; i < CModule.displayorder.Length; i++)
					{
						if (CModule.displayorder[i] == Int32.Parse(MN[1])) { CModule.displayorder[i] = 0; break; }
					}					
				}
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Close();
        }

        /// <summary>
        /// A single foreignTable goes into slot 0 of a 15-slot array, and the check loop stops at
        /// the first null slot. A ';' list is replaced by Split's array, which has no nulls, so
        /// every listed table is checked.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            string[] tableNames = new string[15];
            if (foreignTable.Contains(';'))
            {
                tableNames = foreignTable.Split(';');
            }
            else
            {
                tableNames[0] = foreignTable;
            }

            if (cmbDescription.Text.Equals("") || txtMainField.Text.Equals(""))
            {
                return;
            }
            // Keys below the list's deleteMin are kept.
            if (clickedId < deleteMin)
            {
                MessageBox.Show(txtMainField.Text + " Cannot be REMOVED..", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Two Yes answers are needed before the referencing tables are checked or the entry
            // deleted.
            if (MessageBox.Show("Delete Master Details?", cmbDescription.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbDescription.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int nx = 0;
                    try
                    {
                        // Each referencing table is counted on a column with the same name as this
                        // table's key column, matched against clickedId. A single count above zero
                        // stops the delete.
                        if (foreignTable != "na")
                        {
                            for (int i = 0; i < tableNames.Length; i++)
                            {
                                if (tableNames[i] == null) break;
                                nx = Int32.Parse(DbModule.getSingleFieldT(tableNames[i], "COUNT(*)", string.Concat(keyField,"=", clickedId)));
                                if (nx > 0)
                                {
                                    MessageBox.Show("One or more entries exist, Cannot be REMOVED..", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    try
                    {
                        // A failed delete is ignored silently, and the grid and buttons stay as
                        // they were.
                        cmdT.CommandText = "DELETE FROM " + tableName + " WHERE " + keyField + "=" + clickedId;
                        cmdT.ExecuteNonQuery();
                        MessageBox.Show("OK..");
                        txtMainField.Text = "";
                        showItems();

                        btnAdd.Enabled = true;
                        btnEdit.Enabled = false;
                        btnRemove.Enabled = false;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Row index -1 is the header, and the last row is the new-row line; both are ignored. The
        /// hidden column 1 gives clickedId, and for "designations" a stored "S" shows as "Y" and
        /// anything else as "N".
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    txtMainField.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    txtSubField.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    if (tableName.Equals("designations"))
                    {
                        txtSubField3.Text = (g1.CurrentRow.Cells[4].Value.ToString().Equals("S") ? "Y" : "N");
                    }
                    else
                    {
                        txtSubField3.Text = g1.CurrentRow.Cells[4].Value.ToString();
                    }

                    clickedRow = e.RowIndex;
                    clickedId = Int32.Parse(g1.CurrentRow.Cells[1].Value.ToString());

                    // Edit and Remove are enabled only when Tag is exactly "menu" or contains
                    // "refresh". With a null Tag, this line throws into the empty catch after the
                    // boxes and clickedId are already set, so Add also stays enabled.
                    if (this.Tag.ToString() == "menu" || this.Tag.ToString().Contains("refresh"))
                    {
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                    btnAdd.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows fixed usage steps, plus notes on which SMS placeholders enable which fields on
        /// another screen.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
			string tmp = "I. How to Add an Entry\n\n" +
                "(i)  Select the Entry under Step (1)\n" +
                "(ii)  Type in under step (2) \n" +
                "(iii)  Finally Click OK\n\n" +
                "II. How to Edit\n\n" +
                "(i)   Select  the Entry under Step (1)\n" +
                "(ii)  Select Entry to Change \n" +
                " (iii)  Make Changes\n" +
                "(iv)  Finally Click Edit\n\n" +
                "III. How to Remove\n\n" +
                "(i)  Select the Entry under Step (1)\n" +
                "(ii)  Select Entry to Remove \n" +
                " (iii)  Finally Click Remove\n\n" +
                "[SPECIAL for SMS CONTENT(ie., msg)]\n" +
                "cmbEvent3.Enabled = msg.Contains(EVENT1) || msg.Contains(SERVICE1) ? true : false;\n" +
                "dtpEventDate3.Enabled = msg.Contains(DATE1) ? true : false;\n" +
                "cmbEvent32.Enabled = msg.Contains(EVENT2) ? true : false;\n" +
                "dtpEventDate32.Enabled = msg.Contains(DATE2) ? true : false;\n" +
                "txtTime3.ReadOnly = msg.Contains(hh-mm pm) ? false : true;";

			MessageBox.Show(tmp, "Help?");
        }

        /// <summary>
        /// Returns to add mode: the boxes are emptied, clickedId is 0, only the OK button is
        /// enabled, and the grid and chosen table stay as they are.
        /// </summary>
        private void btnClear_Click_1(object sender, EventArgs e)
        {
            txtMainField.Text = "";
            txtSubField.Text = "";
            txtSubField3.Text = "";
            clickedId = 0;
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }

        /// <summary>
        /// Disposes the designer container if one exists, then the form and its controls through
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the handlers: grid CellClick, the combo's selection and
        /// key events, the five buttons and Load. The Clear button is wired to btnClear_Click_1.
        /// Edit and Remove start disabled, the SMS label starts hidden, and the combo is a
        /// DropDownList, so only listed descriptions can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.g1 = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.lblFieldValue3 = new Label();
            this.txtSubField3 = new TextBox();
            this.label1 = new Label();
            this.lblFieldValue2 = new Label();
            this.txtSubField = new TextBox();
            this.lblFieldValue1 = new Label();
            this.txtMainField = new TextBox();
            this.cmbDescription = new ComboBox();
            this.btnAdd = new Button();
            this.btnEdit = new Button();
            this.btnRemove = new Button();
            this.btnExit = new Button();
            this.gpbControlPanel1 = new GroupBox();
            this.btnClear = new Button();
            this.btnHelp = new Button();
            this.lblSmsHelp = new Label();
            ((ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new Point(55, 186);
            this.g1.Name = "g1";
            this.g1.Size = new Size(604, 258);
            this.g1.TabIndex = 20;
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.lblFieldValue3);
            this.groupBox1.Controls.Add(this.txtSubField3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblFieldValue2);
            this.groupBox1.Controls.Add(this.txtSubField);
            this.groupBox1.Controls.Add(this.lblFieldValue1);
            this.groupBox1.Controls.Add(this.txtMainField);
            this.groupBox1.Controls.Add(this.cmbDescription);
            this.groupBox1.Location = new Point(55, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(604, 164);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            // 
            // lblFieldValue3
            // 
            this.lblFieldValue3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue3.Location = new Point(304, 119);
            this.lblFieldValue3.Name = "lblFieldValue3";
            this.lblFieldValue3.Size = new Size(268, 15);
            this.lblFieldValue3.TabIndex = 31;
            this.lblFieldValue3.Text = "Step 4";
            this.lblFieldValue3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtSubField3
            // 
            this.txtSubField3.Location = new Point(304, 136);
            this.txtSubField3.Name = "txtSubField3";
            this.txtSubField3.Size = new Size(268, 20);
            this.txtSubField3.TabIndex = 30;
            this.txtSubField3.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(93, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(417, 15);
            this.label1.TabIndex = 29;
            this.label1.Text = "[Step 1.  Select the Entry here...]";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFieldValue2
            // 
            this.lblFieldValue2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue2.Location = new Point(30, 118);
            this.lblFieldValue2.Name = "lblFieldValue2";
            this.lblFieldValue2.Size = new Size(272, 15);
            this.lblFieldValue2.TabIndex = 28;
            this.lblFieldValue2.Text = "Step 3";
            this.lblFieldValue2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtSubField
            // 
            this.txtSubField.Location = new Point(30, 136);
            this.txtSubField.Name = "txtSubField";
            this.txtSubField.Size = new Size(272, 20);
            this.txtSubField.TabIndex = 27;
            this.txtSubField.TextAlign = HorizontalAlignment.Center;
            // 
            // lblFieldValue1
            // 
            this.lblFieldValue1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue1.Location = new Point(27, 68);
            this.lblFieldValue1.Name = "lblFieldValue1";
            this.lblFieldValue1.Size = new Size(546, 15);
            this.lblFieldValue1.TabIndex = 26;
            this.lblFieldValue1.Text = "Step 2";
            this.lblFieldValue1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMainField
            // 
            this.txtMainField.Location = new Point(30, 87);
            this.txtMainField.Name = "txtMainField";
            this.txtMainField.Size = new Size(543, 20);
            this.txtMainField.TabIndex = 24;
            this.txtMainField.TextAlign = HorizontalAlignment.Center;
            // 
            // cmbDescription
            // 
            this.cmbDescription.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDescription.FormattingEnabled = true;
            this.cmbDescription.Location = new Point(30, 38);
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.Size = new Size(543, 21);
            this.cmbDescription.TabIndex = 23;
            this.cmbDescription.SelectedIndexChanged += new EventHandler(this.cmbDescription_SelectedIndexChanged);
            this.cmbDescription.KeyPress += new KeyPressEventHandler(this.cmbTable_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new Point(30, 15);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(84, 32);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "&OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(145, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(84, 32);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new Point(258, 15);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(84, 32);
            this.btnRemove.TabIndex = 30;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new Point(539, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(34, 32);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.BackColor = Color.Transparent;
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnExit);
            this.gpbControlPanel1.Controls.Add(this.btnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnEdit);
            this.gpbControlPanel1.Controls.Add(this.btnAdd);
            this.gpbControlPanel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gpbControlPanel1.Location = new Point(55, 443);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new Size(604, 56);
            this.gpbControlPanel1.TabIndex = 29;
            this.gpbControlPanel1.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(362, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(72, 32);
            this.btnClear.TabIndex = 35;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click_1);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new Point(453, 15);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(84, 32);
            this.btnHelp.TabIndex = 33;
            this.btnHelp.Text = "Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // lblSmsHelp
            // 
            this.lblSmsHelp.AutoSize = true;
            this.lblSmsHelp.BackColor = Color.Transparent;
            this.lblSmsHelp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSmsHelp.ForeColor = Color.DarkRed;
            this.lblSmsHelp.Location = new Point(58, 510);
            this.lblSmsHelp.Name = "lblSmsHelp";
            this.lblSmsHelp.Size = new Size(70, 13);
            this.lblSmsHelp.TabIndex = 32;
            this.lblSmsHelp.Text = "SMS Help?";
            this.lblSmsHelp.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSmsHelp.Visible = false;
            // 
            // Master3FieldLocal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new Size(789, 581);
            this.Controls.Add(this.lblSmsHelp);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.g1);
            this.Name = "Master3FieldLocal";
            this.Text = "Miscellaneous";
            this.Load += new EventHandler(this.Miscellaneous_Load);
            ((ISupportInitialize)(this.g1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
