/*
 * Adds rooms with their beds and lists every room. On load it fills the block and category pickers
 * and calls showItems, which lists each room with its block, category and bed count. The Add click
 * checks the three compulsory entries. It then runs one transaction on cmdW: it refuses a room
 * number already in the block, creates the block and category if they are typed new, inserts the
 * room and inserts one vacant bed per count. Both commands share DbModule.con, and cmdW has its
 * transaction cleared after every commit or rollback.
 */
namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// New rooms (the help centre's "New Room" link): a room number in a block (picked, or typed
    /// new) and a room category (picked, or typed new with its rent and treatment: it is made an
    /// item group of its name, as Room Allotment lists the categories joined to their item
    /// groups), with its beds, all vacant; the rooms listed with their beds. A room number
    /// already in the block is refused.
    /// </summary>
    public class RoomManagement : Form
    {
        private IContainer components;
        private Label label1;
        private ComboBox cmbBlock;
        private Label label2;
        private ComboBox cmbCategory;
        private Label label3;
        private TextBox txtRoomNo;
        private Label label4;
        private NumericUpDown nudBeds;
        private Label label5;
        private NumericUpDown nudRent;
        private CheckBox chkTreatment;
        private DataGridView g1;
        private Button btnAdd;
        private Button btnExit;
        /// <summary>
        /// cmdR runs the picker and list queries outside any transaction, while cmdW runs only the
        /// Add work inside one.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;

        public RoomManagement()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void RoomManagement_Load(object sender, EventArgs e)
        {
            // Both commands use DbModule.con, which must already be open, because ExecuteReader
            // and BeginTransaction do not open it.
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            try
            {
                this.cmdR.CommandText = "select block from blocks order by block";
                // Each using block closes its reader before the next query runs, since by default
                // a connection allows only one open reader.
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read()) this.cmbBlock.Items.Add(reader[0].ToString());
                }
                this.cmdR.CommandText = "select category from roomCategories order by category";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read()) this.cmbCategory.Items.Add(reader[0].ToString());
                }
            }
            catch (Exception exception)
            {
                // A failure while filling the pickers is shown, and showItems still runs below.
                MessageBox.Show(exception.Message.ToString());
            }
            this.showItems();
        }

        private void showItems()
        {
            try
            {
                // Clearing first makes each call rebuild the list rather than append to it.
                this.g1.Rows.Clear();
                // The inner join on blocks drops a room with no matching block, and the left join
                // keeps a room whose category is missing, showing it with a blank category. The
                // count subquery gives 0 for a room with no beds.
                this.cmdR.CommandText = "select b.block,r.roomNo,c.category,(select count(*) from beds d where d.roomId=r.roomId) from rooms r " +
                    "join blocks b on r.blockId=b.blockId left join roomCategories c on r.categoryId=c.categoryId order by b.block,r.roomNo";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The serial number is the row count before the add plus one, so rows are
                        // numbered 1, 2, 3 in query order.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the typed fields are checked, because the spinners always hold a value and beds
            // is at least 1.
            if (this.cmbBlock.Text.Trim().Equals("") || this.cmbCategory.Text.Trim().Equals("") || this.txtRoomNo.Text.Trim().Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            SqlTransaction tran = DbModule.con.BeginTransaction();
            try
            {
                this.cmdW.Transaction = tran;
                // cmdW is reused on every click, and @pBedNo is added near the end, so clearing
                // here stops a second click from adding it twice.
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pBlock", SqlDbType.VarChar, 100).Value = this.cmbBlock.Text.Trim();
                this.cmdW.Parameters.Add("@pRoomNo", SqlDbType.VarChar, 100).Value = this.txtRoomNo.Text.Trim();
                this.cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar, 50).Value = this.cmbCategory.Text.Trim();
                // Rent and treatment take effect only when the category is new; an existing
                // category keeps its own values.
                this.cmdW.Parameters.Add("@pRent", SqlDbType.Float).Value = (double)this.nudRent.Value;
                this.cmdW.Parameters.Add("@pTreatment", SqlDbType.Char, 1).Value = this.chkTreatment.Checked ? "Y" : "N";
                // A duplicate is judged within the block only, so room "101" may exist in two
                // different blocks.
                this.cmdW.CommandText = "select count(*) from rooms r join blocks b on r.blockId=b.blockId where b.block=@pBlock and r.roomNo=@pRoomNo";
                if (Convert.ToInt32(this.cmdW.ExecuteScalar()) > 0)
                {
                    // The transaction is rolled back and detached before returning, so cmdW can be
                    // used again on a later click.
                    tran.Rollback();
                    this.cmdW.Transaction = null;
                    MessageBox.Show("Duplicate Room No", this.txtRoomNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this.cmdW.CommandText = "if not exists(select * from blocks where block=@pBlock) insert into blocks(block) values(@pBlock)";
                this.cmdW.ExecuteNonQuery();
                // For a new category, an item group of the same name (also used as its code) is
                // made first if none exists. The category row then takes min(igId) of that group
                // as its categoryId, so the category and its item group share one id.
                this.cmdW.CommandText = "if not exists(select * from roomCategories where category=@pCategory) begin " +
                    "if not exists(select * from itemsGroup where itemGroup=@pCategory) insert into itemsGroup(itemGroup,igCode) values(@pCategory,@pCategory) " +
                    "insert into roomCategories(categoryId,category,rent,treatment) select min(igId),@pCategory,@pRent,@pTreatment from itemsGroup where itemGroup=@pCategory end";
                this.cmdW.ExecuteNonQuery();
                // min() picks a single id even if a block or category name appears more than once.
                this.cmdW.CommandText = "insert into rooms(roomNo,blockId,categoryId) select @pRoomNo,(select min(blockId) from blocks where block=@pBlock)," +
                    "(select min(categoryId) from roomCategories where category=@pCategory)";
                this.cmdW.ExecuteNonQuery();
                // max(roomId) picks the room just inserted under this block and number. With Beds
                // = 3 the loop inserts beds "1", "2" and "3", each with vacant 'Y'.
                this.cmdW.CommandText = "insert into beds(roomId,bedNo,vacant) select max(r.roomId),@pBedNo,'Y' from rooms r join blocks b on r.blockId=b.blockId where b.block=@pBlock and r.roomNo=@pRoomNo";
                // The parameter is added once, and the loop only changes its value on each pass.
                this.cmdW.Parameters.Add("@pBedNo", SqlDbType.VarChar, 100);
                for (int i = 1; i <= (int)this.nudBeds.Value; i++)
                {
                    this.cmdW.Parameters["@pBedNo"].Value = i.ToString();
                    this.cmdW.ExecuteNonQuery();
                }
                // Commit comes only after every bed is in, so a failure at any step undoes the
                // block, category, room and beds together.
                tran.Commit();
                this.cmdW.Transaction = null;
                MessageBox.Show("OK..");
                // Names that were typed new are added to the pickers, so the next room can pick
                // them without reloading the form.
                if (!this.cmbBlock.Items.Contains(this.cmbBlock.Text.Trim())) this.cmbBlock.Items.Add(this.cmbBlock.Text.Trim());
                if (!this.cmbCategory.Items.Contains(this.cmbCategory.Text.Trim())) this.cmbCategory.Items.Add(this.cmbCategory.Text.Trim());
                // Only the room number is cleared; block, category and beds stay set for the next
                // room in the same block.
                this.txtRoomNo.Text = "";
                this.showItems();
            }
            catch (Exception exception)
            {
                // Any failed statement rolls back everything this click inserted, and the
                // transaction is detached from cmdW.
                tran.Rollback();
                this.cmdW.Transaction = null;
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls are built in code. nudBeds' range of 1 to 50 bounds the bed loop in
        /// btnAdd_Click, and nudRent allows two decimals up to 9999999.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbBlock = new ComboBox();
            this.label2 = new Label();
            this.cmbCategory = new ComboBox();
            this.label3 = new Label();
            this.txtRoomNo = new TextBox();
            this.label4 = new Label();
            this.nudBeds = new NumericUpDown();
            this.label5 = new Label();
            this.nudRent = new NumericUpDown();
            this.chkTreatment = new CheckBox();
            this.g1 = new DataGridView();
            this.btnAdd = new Button();
            this.btnExit = new Button();
            ((ISupportInitialize)this.nudBeds).BeginInit();
            ((ISupportInitialize)this.nudRent).BeginInit();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(90, 20);
            this.label1.Text = "Block";
            this.cmbBlock.Location = new Point(105, 12);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new Size(200, 21);
            this.label2.Location = new Point(12, 42);
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "Category";
            this.cmbCategory.Location = new Point(105, 39);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(200, 21);
            this.label3.Location = new Point(12, 69);
            this.label3.Size = new Size(90, 20);
            this.label3.Text = "Room No";
            this.txtRoomNo.Location = new Point(105, 66);
            this.txtRoomNo.MaxLength = 15;
            this.txtRoomNo.Name = "txtRoomNo";
            this.txtRoomNo.Size = new Size(100, 20);
            this.label4.Location = new Point(12, 96);
            this.label4.Size = new Size(90, 20);
            this.label4.Text = "Beds";
            this.nudBeds.Location = new Point(105, 93);
            this.nudBeds.Minimum = 1;
            this.nudBeds.Maximum = 50;
            this.nudBeds.Name = "nudBeds";
            this.nudBeds.Size = new Size(60, 20);
            this.nudBeds.Value = 1;
            this.label5.Location = new Point(315, 42);
            this.label5.Size = new Size(40, 20);
            this.label5.Text = "Rent";
            this.nudRent.DecimalPlaces = 2;
            this.nudRent.Location = new Point(355, 39);
            this.nudRent.Maximum = 9999999;
            this.nudRent.Name = "nudRent";
            this.nudRent.Size = new Size(80, 20);
            this.chkTreatment.Location = new Point(315, 64);
            this.chkTreatment.Name = "chkTreatment";
            this.chkTreatment.Size = new Size(180, 20);
            this.chkTreatment.Text = "Treatment (new category)";
            this.btnAdd.Location = new Point(230, 91);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 25);
            this.btnAdd.Text = "&Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("block", "Block");
            this.g1.Columns.Add("roomNo", "Room No");
            this.g1.Columns.Add("category", "Category");
            this.g1.Columns.Add("beds", "Beds");
            this.g1.Columns[0].Width = 40;
            this.g1.Location = new Point(12, 125);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(480, 250);
            this.btnExit.Location = new Point(417, 383);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(505, 418);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbBlock);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCategory);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRoomNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudBeds);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudRent);
            this.Controls.Add(this.chkTreatment);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnExit);
            this.Name = "RoomManagement";
            this.Text = "Room Management";
            this.Load += new EventHandler(this.RoomManagement_Load);
            ((ISupportInitialize)this.nudBeds).EndInit();
            ((ISupportInitialize)this.nudRent).EndInit();
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
