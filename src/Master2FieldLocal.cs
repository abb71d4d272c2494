/*
 * Lets the user pick one two-field master list, view its editable rows in a grid, and add, edit or
 * remove rows. On load the combo box is filled from a stored procedure. Choosing an entry reads
 * that list's table name, column names, limits and key thresholds into the form's fields.
 * showItems and the Add, Edit and Remove handlers then build SQL text from those fields. A grid
 * click copies a row into the text boxes and records clickedId, the key that Edit and Remove act
 * on. The Tag string decides whether the list is fixed, whether Edit and Remove are offered, and
 * which displayorder slot is freed on exit.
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
    public partial class Master2FieldLocal : Form
    {
        /// <summary>
        /// Filled by cmbDescription_SelectedIndexChanged and concatenated into SQL text by
        /// showItems, btnEdit_Click and btnRemove_Click. foreignTable is either NA/na or one or
        /// more ';'-separated table names that are checked before a delete.
        /// </summary>
        String tableName = "", keyField = "", mainField = "", subField = "", foreignTable = "";
        /// <summary>
        /// clickedId is the hidden key of the row last clicked in the grid. Clear sets it to 0, and
        /// Edit and Remove build their WHERE clause from it.
        /// </summary>
        int fieldSize, clickedRow, clickedId;
        string caption1 = "", caption2 = "";
        /// <summary>
        /// showItems lists only keys greater than or equal to editMin. btnRemove_Click refuses keys
        /// below deleteMin.
        /// </summary>
        int editMin, deleteMin, subFieldMinSize, subFieldMaxSize;
        /// <summary>
        /// Read by txtSubField_KeyPress: F allows digits and one decimal point, and D allows digits
        /// only. When the sub value is blank, Edit stores NA for type T and 0 for any other type.
        /// </summary>
        string subFieldType = "";
        /// <summary>
        /// All three share DbModule.con. Load sets cmdR and cmdW to run stored procedures, while
        /// cmdT keeps the default text type for the SQL built here. Parameters are cleared before
        /// each reuse because the same objects serve several handlers.
        /// </summary>
        SqlCommand cmdR, cmdW,cmdT;
        /// <summary>
        /// Taken from the main window's status strip. Each handler sets Maximum to 200, shows the
        /// bar, advances it and hides it again.
        /// </summary>
        ToolStripProgressBar mainPgbar;
       
        private System.ComponentModel.IContainer components;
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
        private Button btnClear;
        private Label label2;
        private Label label3;

        protected override CreateParams CreateParams
        {
            get
            {
                // The composited extended style makes Windows paint the form and its children
                // together, which works with DoubleBuffered against flicker over the background
                // image.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return cp;
            }
        }

        public Master2FieldLocal()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// The commands must exist before any query runs, so they are created first. The combo box
        /// is then filled, the user's temporary rows are cleared, and the list may be fixed from
        /// Tag.
        /// </summary>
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

            
            try
            {
                // Finds the control named statusStrip on the open form named MainForm and uses its
                // fourth item as the progress bar.
                Form f1 = Application.OpenForms["MainForm"];
                StatusStrip ms = (StatusStrip)f1.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ms.Items[3];
            }
            catch (Exception)
            {
            }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
        
            SqlDataReader dr = null;
            txtSubField.CharacterCasing = CharacterCasing.Upper;
            try
            {
                cmdR.CommandText = "select_discription_on_masters2Local"; 
                dr = cmdR.ExecuteReader();
                mainPgbar.Value = 125;
                // Each row of the stored procedure's result adds one discription value to the
                // combo box.
                while (dr.Read())
                {cmbDescription.Items.Add(dr["discription"].ToString());}
                dr.Close();
                // The placeholder is added after the database items and selected. The selection
                // handler clears the grid and stops for this text.
                cmbDescription.Items.Add("-Select One-");
                cmbDescription.Text = "-Select One-";

                // Removes this user's temporary rows. btnAdd_Click writes them again through
                // add_tempMasters when the form is not opened from the menu.
                cmdW.CommandText = "delete_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                mainPgbar.Value = 100;

                // A Tag without menu or NA names a list: its first ';' part is a table name.
                // Setting the combo text selects the matching item, which raises
                // SelectedIndexChanged and loads the grid. Disabling the combo keeps the user on
                // that list.
                if (Tag != null && !Tag.ToString().Contains("menu") && !Tag.ToString().Contains("NA"))
                {
                    String[] s2 = Tag.ToString().Split(';');
                    // Apostrophes are doubled because the table name is embedded in a quoted
                    // condition string. For example, ab'c becomes ab''c.
                    cmbDescription.Text = DbModule.getSingleFieldT("masters2Local", "discription", "tableName='" + s2[0].Replace("'", "''") + "'");
                    cmbDescription.Enabled = false;
                    mainPgbar.Value = 185;
                }
            }
            catch (Exception)
            {
            }

            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            // The grid takes the form's colour. Rows alternate between two colours, and the
            // selected row is shown in orange with yellow text.
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            try
            {
                // The image depends on DbModule.rensalin. If the file is missing, the form has no
                // background image.
                BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            }
            catch (Exception)
            {
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reloads the grid for the current list. The column order is fixed at 0 for the row
        /// number, 1 for the key, 2 for the main field and 3 for the sub field. g1_CellClick and
        /// the header code below rely on that order.
        /// </summary>
        private void showItems()
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataAdapter adpt = new SqlDataAdapter();
            DataSet ds = new DataSet();
            DataGridViewRow row = null;

            try
            {
                // The literal 0 column, headed S#, is overwritten with row numbers below. For
                // example, with editMin 5, only rows whose key is 5 or more appear, sorted by the
                // main field.
                cmdT.CommandText = "SELECT 0 'S#'," + keyField + "," + mainField + "," + subField + " FROM " +tableName+ " WHERE "+keyField+">="+editMin+" ORDER BY " + mainField; 
                adpt.SelectCommand = cmdT;
                adpt.Fill(ds);
                g1.DataSource = ds.Tables[0];
                mainPgbar.Value = 125;
                // RowCount - 1 leaves out the grid's blank new-entry row. With three data rows
                // RowCount is 4, so the cells get 1, 2 and 3.
                for (int r = 0; r < g1.RowCount - 1; r++)
                {
                    row = g1.Rows[r];
                    row.Cells[0].Value = (r + 1).ToString();
                }
                // The key column is hidden, but g1_CellClick still reads it from Cells[1].
                g1.Columns[1].Visible = false;
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[0].Width = 50;
                g1.Columns[2].Width = 300;
                g1.Columns[3].Width = 155;
                // The captions already carry the leading * added when the list was read, which
                // marks the fields as compulsory.
                lblFieldValue1.Text = "[" + caption1 + "]"; g1.Columns[2].HeaderText = lblFieldValue1.Text;
                lblFieldValue2.Text = "[" + caption2 + "]"; g1.Columns[3].HeaderText = lblFieldValue2.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Enter (13) moves focus to the main field. Every key except Backspace (8), Enter
        /// included, is marked handled, which stops the combo box's own handling of that character.
        /// </summary>
        private void cmbTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                txtMainField.Focus();
            }
            if (e.KeyChar == 8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtMainField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the OK button so the entry can be saved from the keyboard.
            if (e.KeyChar == 13)
            {
                btnAdd.Focus();
            }
        }

        /// <summary>
        /// The grid and text boxes are cleared first, so rows from the previous list never stay on
        /// screen. Only a real list entry goes on to read its settings and reload.
        /// </summary>
        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataReader dr = null;
           
            g1.DataSource = null;
            txtMainField.Text = "";
            txtSubField.Text = "";

            if (!cmbDescription.Text.Equals("-Select One-"))
            {
                try
                {
                    lblFieldValue1.Text = cmbDescription.Text;
                    cmdR.CommandText = "select_masters2Local_on_discription";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDiscription", SqlDbType.VarChar).Value = cmbDescription.Text;
                    // Only the first returned row is read. Its values replace every list setting
                    // used to build SQL later.
                    dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    if (dr.Read())
                    {
                        tableName= dr["tableName"].ToString(); 
                        keyField= dr["keyField"].ToString(); 
                        mainField= dr["mainField"].ToString(); 
                        fieldSize= int.Parse(dr["fieldSize"].ToString()); 
                        subField= dr["subField"].ToString(); 
                         // int.Parse throws on an empty or non-numeric value. The catch below then
                         // closes the reader.
                         subFieldMinSize=int.Parse(dr["subFieldMinSize"].ToString());
                        subFieldMaxSize=int.Parse(dr["subFieldMaxSize"].ToString());                        
                        foreignTable=dr["foreignTable"].ToString(); 
                        editMin=int.Parse(dr["editMin"].ToString());
                        deleteMin = int.Parse(dr["deleteMin"].ToString());
                        caption1 = "* " + dr["caption1"].ToString();
                        caption2 = "* " + dr["caption2"].ToString();
                       
                        subFieldType = dr["subFieldType"].ToString();
                    }
                    dr.Close();
                }
                catch (Exception)
                {
                    // The reader is closed here because the shared connection cannot run the next
                    // command while a reader is still open on it.
                    if (dr != null && !dr.IsClosed) { dr.Close(); }
                }
                showItems();
                // After a reload only Add is enabled, until a grid row is clicked.
                btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
                mainPgbar.Visible = false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string q2 = txtSubField.Text;
            // Nothing is saved unless a list is chosen and both text boxes hold non-blank text.
            // Otherwise only the progress bar is hidden.
            if ((tableName != "") && (txtMainField.Text.Trim() != "") && (txtSubField.Text.Trim() != "")) 
            {
                try
                {
                    if (txtSubField.Text.Trim().Equals(""))
                    {
                        q2 = subFieldType.Equals("T") ? "NA" : "0";
                        q2 = subFieldMaxSize == 1 ? "N" : q2 ;
                    }
                    // The column list is left out, so the table must accept exactly these two
                    // values in column order. Both values are passed as parameters, and only the
                    // table name is concatenated.
                    cmdT.CommandText = "INSERT INTO " + tableName + " VALUES(@pMainField,@pSubField)";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pMainField", SqlDbType.VarChar).Value = txtMainField.Text;
                    cmdT.Parameters.Add("@pSubField", SqlDbType.VarChar).Value = q2;
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 125;

                    // When the form is not opened from the menu, the new main value is also
                    // recorded for this user as a temporary master row.
                    if(!Tag.ToString().Contains("menu"))
                    {
                        cmdW.CommandText = "add_tempMasters";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = tableName;
                        cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtMainField.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 175;
                    }

                    MessageBox.Show("OK..");
                    txtMainField.Text = ""; txtSubField.Text = "";
                    showItems();
                    txtMainField.Focus();
                    btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
                }
                catch (Exception ex)
                {
                    // Any exception whose text contains UQ is reported as a duplicate main value.
                    // Any other error shows its own message.
                    if (ex.ToString().Contains("UQ"))
                    {
                        MessageBox.Show(txtMainField.Text + " already exists", tableName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message.ToString());                    
                    }
                }

            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Updates the row whose key is clickedId, so a grid row must be clicked first. An empty
        /// main field leaves the command unrun.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string q2 = txtSubField.Text;
            try
            {
                if (txtSubField.Text.Trim().Equals(""))
                {
                    q2 = subFieldType.Equals("T") ? "NA" : "0";
                }
                
                if (txtMainField.Text != "")
                {
                    // The key is appended as a number, while the new values go in as parameters.
                    cmdT.CommandText = "UPDATE " + tableName + " SET " + mainField + "=@pMainField,"+subField+ "=@pSubField WHERE "+ keyField+"="+clickedId;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pMainField", SqlDbType.VarChar).Value = txtMainField.Text;
                    cmdT.Parameters.Add("@pSubField", SqlDbType.VarChar).Value = q2;
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 125;

                    MessageBox.Show("OK..");
                    txtMainField.Text = "";
                    showItems();
                    txtMainField.Focus();
                    btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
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
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Tag's second ';' part is a number. The first displayorder slot holding it is reset to 0
        /// before the form closes. For example, Tag x;4 with displayorder {2,4,7} leaves {2,0,7}.
        /// Errors are shown, but the form still closes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {

            try
            {
                String[] s2 = Tag.ToString().Split(';');
                int mResult = 0;
                if ((s2.Length > 1) && (int.TryParse(s2[1], out mResult)))
                {
                    for (int i = 0; i < CModule.displayorder.Length; i++)
                    {
                        if (CModule.displayorder[i] == int.Parse(s2[1]))
                        {
                            CModule.displayorder[i] = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            Close();
        }

        /// <summary>
        /// Deletes the clicked row only after it passes the deleteMin limit, two confirmations and
        /// a check that no foreign table still refers to its key.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Without a ';', the single name goes into slot 0 and the rest stay null. With a ';',
            // Split replaces the array with one of exactly the right length.
            String[] tabnames = new string[15];
            if (foreignTable.Contains(';'))
            {
                tabnames = foreignTable.Split(';');
            }
            else
            {
                tabnames[0] = foreignTable;            
            }
            // Returns before any database work when no list text or no main value is present.
            if (cmbDescription.Text.Equals("") || txtMainField.Text.Equals("")) { return; }
            // Keys below the list's deleteMin are kept.
            if (clickedId < deleteMin)
            {
                MessageBox.Show(txtMainField.Text + " Cannot be REMOVED..", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                mainPgbar.Visible = false;
                return;
            }
            
            // Both questions must be answered Yes. A No to the first stops the second from being
            // asked.
            if ((MessageBox.Show("Delete Master Details?", cmbDescription.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) && (MessageBox.Show("Are you sure?", cmbDescription.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                int mCount = 0;
                try
                {
                    // NA or na means the list has no dependent tables to check.
                    if (!foreignTable.Equals("NA") && !foreignTable.Equals("na"))
                    {
                        for (int j = 0; j < tabnames.Length; j++)
                        {
                            // A null slot marks the end of the names in the single-table case.
                            if (tabnames[j] == null) { break; }
                            // The same key column name is used in each foreign table. For example,
                            // with foreignTable A;B, keyField ID and clickedId 12, ID=12 is
                            // counted in A and then in B. Any count above 0 stops the delete.
                            mCount = int.Parse(DbModule.getSingleFieldT(tabnames[j], "COUNT(*)", keyField + "=" + clickedId));
                            mainPgbar.Value = 75;
                            if (mCount > 0)
                            {
                                MessageBox.Show("One or more entries exist, Cannot be REMOVED..", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mainPgbar.Visible = false;
                    return;
                    
                }

                // Errors from the delete are swallowed, so the grid is not reloaded and the
                // buttons stay as they were.
                try
                {
                    cmdT.CommandText = "DELETE FROM " + tableName + " WHERE " + keyField + "=" + clickedId;
                    cmdT.ExecuteNonQuery();
                    mainPgbar.Value = 175;
                    MessageBox.Show("OK..");
                    txtMainField.Text = ""; txtSubField.Text = "";
                    showItems();
                    btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
                }
                catch (Exception)
                {
                }
            }
            mainPgbar.Visible = false;
        }        

        /// <summary>
        /// Loads a clicked data row for editing. The header row (index -1) and the blank last row
        /// are skipped by the range check.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    txtMainField.Text = g1.CurrentRow.Cells[2].Value.ToString(); //This gives the clicked record;
                    txtSubField.Text = g1.CurrentRow.Cells[3].Value.ToString();
                    clickedRow = e.RowIndex;
                    // The key comes from the hidden column 1 and becomes the target of Edit and
                    // Remove.
                    clickedId = int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
                    btnAdd.Enabled = false;
                    // Edit and Remove are enabled only when Tag contains menu or refresh.
                    // Otherwise a clicked row can be viewed but not changed.
                    if (Tag.ToString().Contains("menu") || Tag.ToString().Contains("refresh"))
                    {
                        btnEdit.Enabled = true; btnRemove.Enabled = true;
                    }

                }                

            }
            catch (Exception)
            {
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Builds the help text with \n line breaks and shows it in a single message box.
            String mMessage = ""; 
                mMessage +="I.   How to Add an Entry?"; mMessage +="\n\n"; 
                mMessage += "(i)    Select Entry under Step (1)";mMessage +="\n";

                mMessage += "(ii)   Type in under step (2) & (3) ";mMessage +="\n";

                mMessage += "(iii)   Finally Click OK";mMessage +="\n\n";

                mMessage += "II.  How to Edit an existing Entry?";mMessage +="\n\n";

                mMessage += "(i)    Follow Step I(i)";mMessage +="\n";

                mMessage += "(ii)   Then Click on S# of Entry to Change "; mMessage += "\n";

                mMessage += "(iii)   Make desired Changes"; mMessage += "\n";

                mMessage += "(iv)   Finally Click Edit"; mMessage += "\n\n";

                mMessage += "III. How to Remove an Entry?"; mMessage += "\n\n";

                mMessage += "(i)    Select the Entry under Step (1)"; mMessage += "\n";
                
                mMessage += "(ii)   Click on S# of Entry to Remove"; mMessage += "\n";

                mMessage += "(iii)   Finally Click Remove"; 


            MessageBox.Show(mMessage, "Help?");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtMainField.Text = ""; txtSubField.Text = ""; 
            // Resetting clickedId to 0 keeps a later Edit or Remove from using the previously
            // clicked key.
            clickedId = 0;
            btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
        }

        private void txtSubField_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // For type F, only digits, Backspace and a single decimal point are allowed. For
                // example, with 12.5 already typed, another point is rejected.
                if (subFieldType.Equals("F"))
                {
                    if (!(Char.IsDigit(e.KeyChar)) && (e.KeyChar != 8) && (Convert.ToString(e.KeyChar) != "."))
                    {
                        e.Handled = true;
                        return;
                    }

                    if ((txtSubField.Text.Contains(".")) && (Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                        return;
                    }

                }
                // For type D, only digits and Backspace are allowed. Other types leave typing
                // unrestricted.
                if (subFieldType.Equals("D"))
                {
                    if (!(Char.IsDigit(e.KeyChar)) && (e.KeyChar != 8))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                
            }      
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container and then the form's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.g1 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFieldValue2 = new System.Windows.Forms.Label();
            this.txtSubField = new System.Windows.Forms.TextBox();
            this.lblFieldValue1 = new System.Windows.Forms.Label();
            this.txtMainField = new System.Windows.Forms.TextBox();
            this.cmbDescription = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gpbControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(142, 161);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(519, 272);
            this.g1.TabIndex = 20;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblFieldValue2);
            this.groupBox1.Controls.Add(this.txtSubField);
            this.groupBox1.Controls.Add(this.lblFieldValue1);
            this.groupBox1.Controls.Add(this.txtMainField);
            this.groupBox1.Controls.Add(this.cmbDescription);
            this.groupBox1.Location = new System.Drawing.Point(142, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(519, 125);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(51, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(417, 15);
            this.label1.TabIndex = 29;
            this.label1.Text = "[Step 1.  Select the Entry here...]";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFieldValue2
            // 
            this.lblFieldValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue2.Location = new System.Drawing.Point(263, 72);
            this.lblFieldValue2.Name = "lblFieldValue2";
            this.lblFieldValue2.Size = new System.Drawing.Size(215, 15);
            this.lblFieldValue2.TabIndex = 28;
            this.lblFieldValue2.Text = "Step 3";
            this.lblFieldValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSubField
            // 
            this.txtSubField.Location = new System.Drawing.Point(266, 90);
            this.txtSubField.Name = "txtSubField";
            this.txtSubField.Size = new System.Drawing.Size(215, 20);
            this.txtSubField.TabIndex = 27;
            this.txtSubField.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSubField.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubField_KeyPress);
            // 
            // lblFieldValue1
            // 
            this.lblFieldValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue1.Location = new System.Drawing.Point(51, 73);
            this.lblFieldValue1.Name = "lblFieldValue1";
            this.lblFieldValue1.Size = new System.Drawing.Size(215, 15);
            this.lblFieldValue1.TabIndex = 26;
            this.lblFieldValue1.Text = "Step 2";
            this.lblFieldValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMainField
            // 
            this.txtMainField.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMainField.Location = new System.Drawing.Point(51, 90);
            this.txtMainField.Name = "txtMainField";
            this.txtMainField.Size = new System.Drawing.Size(215, 20);
            this.txtMainField.TabIndex = 24;
            this.txtMainField.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbDescription
            // 
            this.cmbDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDescription.FormattingEnabled = true;
            this.cmbDescription.Location = new System.Drawing.Point(51, 38);
            this.cmbDescription.Name = "cmbDescription";
            this.cmbDescription.Size = new System.Drawing.Size(430, 21);
            this.cmbDescription.TabIndex = 23;
            this.cmbDescription.SelectedIndexChanged += new System.EventHandler(this.cmbDescription_SelectedIndexChanged);
            this.cmbDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTable_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(20, 15);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 32);
            this.btnAdd.TabIndex = 28;
            this.btnAdd.Text = "OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(110, 15);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(72, 32);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(200, 15);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(72, 32);
            this.btnRemove.TabIndex = 30;
            this.btnRemove.Text = "&Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(465, 15);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(34, 32);
            this.btnExit.TabIndex = 32;
            this.btnExit.Text = "X";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gpbControlPanel1
            // 
            this.gpbControlPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnExit);
            this.gpbControlPanel1.Controls.Add(this.btnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnEdit);
            this.gpbControlPanel1.Controls.Add(this.btnAdd);
            this.gpbControlPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpbControlPanel1.Location = new System.Drawing.Point(142, 457);
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Size = new System.Drawing.Size(519, 56);
            this.gpbControlPanel1.TabIndex = 29;
            this.gpbControlPanel1.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(290, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(72, 32);
            this.btnClear.TabIndex = 34;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(391, 15);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(72, 32);
            this.btnHelp.TabIndex = 33;
            this.btnHelp.Text = "Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(141, 436);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(510, 16);
            this.label2.TabIndex = 31;
            this.label2.Text = "Note:    Only Editable Entries shown here.. [Edit Possible only when called from Men" +
    "u]";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.IndianRed;
            this.label3.Location = new System.Drawing.Point(548, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "* Compulsory Entry";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Master2FieldLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(222)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(789, 590);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gpbControlPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.g1);
            this.Name = "Master2FieldLocal";
            this.Text = "Miscellaneous";
            this.Load += new System.EventHandler(this.Miscellaneous_Load);
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
