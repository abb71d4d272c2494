/*
 * Shows every bed of a chosen block as a coloured button, lets the user filter by category, room
 * and status, and either pick a bed or mark beds cleaned. Load fills the combos from stored
 * procedures and reads the form's Tag to choose between an allotment mode, a cleaning mode and
 * plain viewing. Changing block or category reloads the room list and then calls btnSearch_Click,
 * which counts matching beds, rebuilds the button array and lays it out over up to ten tab pages
 * of forty buttons each. All database work goes through SqlCommand fields that share DbModule.con,
 * and the status query reuses the parameters that the count query left on cmdR, so the two must
 * run in that order. Bed clicks, the bulk update link and the close labels read
 * semicolon-separated strings kept in the buttons' Tag and the form's Tag.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
namespace Welsaren
{
    /// <summary>
    /// Window whose behaviour depends on the text in its Tag: if it contains "Allotment", a bed
    /// click returns the chosen bed; if it contains "Cleaning", a bed click marks that bed vacant;
    /// otherwise the form only displays.
    /// </summary>
    public class RoomAllotmentSearchVisual : Form
    {
        /// <summary>
        /// cmdR runs read procedures and cmdW runs write procedures. They are created in Load on
        /// the shared DbModule.con, so no query can run before Load, and each caller rebuilds
        /// cmdR's parameters before use.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;
        int pageType;
        /// <summary>
        /// Bed buttons from the last search, one slot per counted row. They are disposed and
        /// replaced on each search and read back by lnkUpdate_LinkClicked.
        /// </summary>
        Button[] btnBed;
        /// <summary>
        /// Chosen in Load from the entry value: "1" keeps two decimals and anything else gives
        /// three. The same choice is sent to the category procedure as 2 or 3.
        /// </summary>
        string fmtStr = "{0:0.00}";
        bool searchActive;
        /// <summary>
        /// Stays false until Load has filled the combos. The handlers that setting combo text can
        /// fire during Load check it and run no query until then.
        /// </summary>
        bool formLoaded;
        /// <summary>
        /// Read from the askB4SavingHp app setting; "1" makes the bulk cleaned update ask for
        /// confirmation first.
        /// </summary>
        bool askB4SavingHp;
        /// <summary>
        /// Room number passed in the allotment Tag. When it is not empty, it is reselected each
        /// time a combo change reloads the room list.
        /// </summary>
        string roomNoFromAllotmentPage = "";
        int buttonCount=100;
        int roomId;

        private IContainer components;
        private ToolTip toolTip1;
        private TabPage tabPage3;
        private GroupBox gpb4;
        private TabPage tabPage2;
        private GroupBox gpb3;
        private TabPage tabPage1;
        private GroupBox groupBox2;
        private Button btnSearch2;
        private ComboBox cmbBlock;
        private Label label3;
        private ComboBox cmbCategory;
        private Label label4;
        private Label lblRoom;
        private ComboBox cmbRoomNo;
        private GroupBox gpb2;
        private TabControl tabControl1;
        private LinkLabel lnkNext1;
        private LinkLabel lnkPrevious1;
        private ComboBox cmbStatus;
        private Label lblStatus;
        private Label label1;
        private Label label5;
        private Label label2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private GroupBox gpb5;
        private GroupBox gpb6;
        private LinkLabel lnkNext;
        private LinkLabel lnkPrevious2;
        private LinkLabel lnkNext2;
        private LinkLabel lnkPrevious3;
        private LinkLabel lnkNext3;
        private LinkLabel lnkPrevious4;
        private LinkLabel lnkNext4;
        private LinkLabel lnkPrevious5;
        private LinkLabel lnkNext5;
        private Label lblCleaning;
        private Label lblOccupied;
        private Label lblVaccant;
        private Label lblCleaning1;
        private Label lblOccupied1;
        private Label lblVaccant1;
        private Label lblCleaning2;
        private Label lblOccupied2;
        private Label lblVaccant2;
        private Label lblCleaning3;
        private Label lblOccupied3;
        private Label lblVaccant3;
        private Label lblCleaning4;
        private Label lblOccupied4;
        private Label lblVaccant4;
        private Label lblCleaning5;
        private Label lblOccupied5;
        private Label lblVaccant5;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private TabPage tabPage10;
        private GroupBox gpb7;
        private GroupBox gpb8;
        private Label lblCleaning6;
        private Label lblVaccant6;
        private LinkLabel lnkPrevious6;
        private Label lblOccupied6;
        private LinkLabel lnkNext6;
        private GroupBox gpb9;
        private Label lblCleaning7;
        private Label lblVaccant7;
        private LinkLabel lnkPrevious7;
        private Label lblOccupied7;
        private LinkLabel lnkNext7;
        private GroupBox gpb10;
        private Label lblCleaning8;
        private Label lblVaccant8;
        private LinkLabel lnkPrevious8;
        private Label lblOccupied8;
        private LinkLabel lnkNext8;
        private GroupBox gpb11;
        private Label lblCleaning9;
        private Label lblVaccant9;
        private LinkLabel lnkPrevious9;
        private Label lblOccupied9;
        private LinkLabel lnkUpdate;
//------------------------------------

        public RoomAllotmentSearchVisual()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Compositing paints the window and its children off-screen; together with
                // DoubleBuffered this keeps the many bed buttons from flickering while they are
                // rebuilt.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                return handleParam;
            }
        }
        //------------------------------------

        private void RoomAllotmentSearch_Load(object sender, EventArgs e)
        {
            // All three commands share the one connection held by DbModule.con. This class never
            // opens or closes it, so it must already be open when the form loads, or the first
            // ExecuteScalar throws.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            cmdT.CommandType = CommandType.Text;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            SqlDataReader dr = null;
            // Any exception in this block skips the rest of its setup, including filling the
            // combos; execution then continues with the second try block.
            try
            {
                askB4SavingHp = ConfigurationManager.AppSettings["askB4SavingHp"].Equals("1");
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";

                // ExecuteScalar returns the stored entry value; only the exact text "1" selects
                // the two-decimal format.
                fmtStr = cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
           
                string category="";
                string block = "";
                // An allotment caller passes "...;category;block;roomNo" in Tag. Index 0 is not
                // read here, and indexes 1 to 3 preset the filters; for example
                // "Allotment;Deluxe;B;12" selects category Deluxe, block B and later room 12.
                if (Tag.ToString().Contains("Allotment"))
                {
                    string[] tagData=Tag.ToString().Split(';');
                    category = tagData[1];
                    block = tagData[2];
                    roomNoFromAllotmentPage = tagData[3];
                }

                cmdR.CommandText = "select_all_room_category";
                cmdR.Parameters.Clear();
                // @pDc carries the decimal count matching fmtStr: 2 for "{0:0.00}" and 3
                // otherwise.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value=fmtStr == "{0:0.00}" ? 2 : 3 ;

                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCategory.Items.Add(dr["category"].ToString());
                }
                dr.Close();
                // The placeholder is appended after the database rows, so it is the last item and
                // assigning it as Text selects it.
                cmbCategory.Items.Add("-Select One-");
                cmdR.CommandText = "select_all_block ";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbBlock.Items.Add(dr["block"].ToString());
                }
                dr.Close();
                cmbBlock.Items.Add("-Select One-");
                // Without an allotment Tag, the filters start from the category and block ids in
                // app settings. A lookup result of "0" falls back to the placeholder.
                if (!Tag.ToString().Contains("Allotment"))
                {
                    string dfCategoryId = ConfigurationManager.AppSettings["dfRoomCategoryId"];
                    String tmp = DbModule.getSingleFieldT("roomcategories", "category", "categoryId=" + dfCategoryId);
                    category = tmp == "0" ? "-Select One-" : tmp;
                    string dfBlockId = ConfigurationManager.AppSettings["dfRoomBlockId"];

                    tmp = DbModule.getSingleFieldT("blocks", "block", "blockId=" + dfBlockId);
                    block = tmp == "0" ? "-Select One-" : tmp;
                }
                // Setting Text on these drop-down lists can raise SelectedIndexChanged, but the
                // handlers run no query yet because formLoaded is still false.
                cmbBlock.Text =block;
                cmbCategory.Text = category;
                
                // These exact strings, including "Claeaning", are compared in btnSearch_Click and
                // lnkUpdate_LinkClicked to choose the status code, so all three places must change
                // together.
                cmbStatus.Items.Add("Vaccant");
                cmbStatus.Items.Add("Claeaning");
                cmbStatus.Items.Add("Occupied");
                cmbStatus.Items.Add("-Select One-");
                cmbStatus.Text = ("-Select One-");


            }
            catch (Exception ee)
            {
            }
            try
            {                
                // formLoaded must be set before this call, or the handler and the search it
                // triggers would skip their queries. Passing the form as sender also stops the
                // handler from auto-selecting a room.
                formLoaded = true;
                cmbCategory_SelectedIndexChanged(sender, e);
                // The background image is read from the Images folder under the startup path, and
                // DbModule.rensalin chooses which file.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\"+(!DbModule.rensalin?"veltenex2.jpg":"frntlogo3.jpg"));

            }
            catch (Exception ee)
            {

            }

        }
        //------------------------------------------- visual data

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Rebuilds the bed grid for the current filters in two queries: the count sizes
            // btnBed, then the status rows fill it in order. While block is still the placeholder,
            // no query runs, buttonTotal stays 0 and the grid is simply emptied.
            SqlDataReader dr;

            int i = -1;
            int locX = 0;
            int locY = 10;
            string vacant = "";             
            // Status code sent as @pVacantStatus: Y, N or C for the three statuses, and A when the
            // status filter is the placeholder.
            string vacantS = "A";           
            int buttonTotal = 0;
            TextInfo ti = null;

            // Used below to reformat category names for the button text.
            ti = new CultureInfo("en-us", false).TextInfo; // for changing case    

            if (formLoaded)  
            {
                try
                {
                    if (!cmbBlock.Text.Equals("-Select One-"))
                    {
                        if (cmbStatus.Text.Equals("Vaccant"))
                        {
                            vacantS = "Y";
                        }
                        else if (cmbStatus.Text.Equals("Occupied"))
                        {
                            vacantS = "N";
                        }
                        else if (cmbStatus.Text.Equals("Claeaning"))
                        {
                            vacantS = "C";
                        }

                        cmdR.CommandText = "get_bedStatus_count_on_category_block";
                        cmdR.Parameters.Clear();
                        // A placeholder in category or room is sent as "NA"; block is always sent
                        // as chosen.
                        cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text.Equals("-Select One-") ?"NA": cmbCategory.Text;
                        cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                        cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text.Equals("-Select One-") ? "NA" : cmbRoomNo.Text;
                        cmdR.Parameters.Add("@pVacantStatus", SqlDbType.VarChar).Value = vacantS;
                        // The array gets one slot more than the count, so a count of 37 gives 38
                        // buttons, all created hidden.
                        buttonTotal = int.Parse(cmdR.ExecuteScalar().ToString()) + 1;
                    }
                    // Old buttons are disposed before the group boxes are cleared, because
                    // Controls.Clear only detaches controls without disposing them.
                    if (btnBed != null)
                    {
                        foreach (Button oldBed in btnBed)
                        {
                            if (oldBed != null) oldBed.Dispose();
                        }
                    }
                    gpb2.Controls.Clear();
                    gpb3.Controls.Clear();
                    gpb4.Controls.Clear();
                    gpb5.Controls.Clear();
                    gpb6.Controls.Clear();
                    gpb7.Controls.Clear();
                    gpb8.Controls.Clear();
                    gpb9.Controls.Clear();
                    gpb10.Controls.Clear();
                    gpb11.Controls.Clear();
                    
                    btnBed = new Button[buttonTotal];

                    for (i = 0; i < buttonTotal; i++)
                    {
                        btnBed[i] = new Button();
                        btnBed[i].Visible = false;
                        // Each tab page's group box takes forty consecutive buttons: indexes 0-39
                        // go to gpb2 on the first page, 40-79 to gpb3, and so on up to gpb11 for
                        // 360-399.
                        if (i < 40)
                        {
                            
                            gpb2.Controls.Add(btnBed[i]);         
                        }
                        else if (i < 80)
                        {
                            gpb3.Controls.Add(btnBed[i]);
                            
                        }
                        else if (i < 120)
                        {
                            gpb4.Controls.Add(btnBed[i]);
                        }
                        else if (i < 160)
                        {
                            gpb5.Controls.Add(btnBed[i]);
                        }
                        else if (i < 200)
                        {
                            gpb6.Controls.Add(btnBed[i]);
                        }
                        else if (i < 240)
                        {
                            gpb7.Controls.Add(btnBed[i]);
                        }
                        else if (i < 280)
                        {
                            gpb8.Controls.Add(btnBed[i]);
                        }
                        else if (i < 320)
                        {
                            gpb9.Controls.Add(btnBed[i]);
                        }
                        else if (i < 360)
                        {
                            gpb10.Controls.Add(btnBed[i]);
                        }
                        else if (i < 400)
                        {
                            gpb11.Controls.Add(btnBed[i]);
                        }
                        
                        // Only the allotment and cleaning modes make the buttons clickable; in
                        // viewing mode they are display only.
                        if (Tag.ToString().Contains("Allotment") || Tag.ToString().Contains("Cleaning"))
                        {
                            btnBed[i].Click += new EventHandler(btnBed_Click);
                        }
                    }
                    // gpb2 auto-sizes to its buttons, so the legend and links are placed relative
                    // to its new bottom, but no lower than the page's last line.
                    int legendTop = Math.Min(gpb2.Bottom + 252, tabPage1.ClientSize.Height - lblVaccant.Height);
                    // With the designer's 574-high page and 16-high label, the cap is 558. A gpb2
                    // ending at 325 gives min(577, 558) = 558, which puts the legend on the page's
                    // last line.
                    lblVaccant.Location =new Point(20, legendTop );
                    lblOccupied.Location = new Point(94, legendTop );
                    lblCleaning.Location = new Point(174, legendTop );
                    lnkUpdate.Location = new Point(443, legendTop);
                    lnkNext.Location = new Point(760,legendTop );


                }
            
            catch (Exception ee)
                {

                }


                try
                {
                    if (!cmbBlock.Text.Equals("-Select One-"))
                    {
                        // Only CommandText changes. The four parameters added for the count query
                        // stay on cmdR and are reused, so this step must follow the count with no
                        // other use of cmdR in between.
                        cmdR.CommandText = "get_bedStatus_on_category_block";
                        dr = cmdR.ExecuteReader();
                        i = -1;
                        while (dr.Read())
                        {
                            i++;
                            // Button text is bed/room, then category and rent on the following
                            // lines. Lowering before ToTitleCase matters because ToTitleCase
                            // leaves all-capital words unchanged; with it, "DELUXE ROOM" becomes
                            // "Deluxe Room".
                            btnBed[i].Text = dr["bedNo"].ToString() + "/" + dr["roomNo"].ToString() + "\n [" + ti.ToTitleCase(ti.ToLower(dr["category"].ToString())) + "\n Rs. " + dr["rent"].ToString() + "/-]";
                            // Tag holds bedId;bedNo;roomNo;vacant, and btnBed_Click and
                            // lnkUpdate_LinkClicked split it by position.
                            btnBed[i].Tag = dr["bedId"].ToString() + ";" + dr["bedNo"].ToString() + ";" + dr["roomNo"].ToString() + ";" + dr["vacant"].ToString();

                            btnBed[i].Size = new Size(155, 60);

                            vacant = dr["vacant"].ToString();
                            // Rows hold five 155x60 buttons with 5-pixel gaps: i=1 goes to x=170,
                            // i=4 to x=650, and i=5 starts a new row at x=10, y=10+60+5=75. Every
                            // fortieth index starts at the top of a new group box, so each box
                            // holds eight rows.
                            switch (i)
                            {
                                case 0:
                                case 40:
                                case 80:
                                case 120:
                                case 160:
                                case 200:
                                case 240:
                                case 280:
                                case 320:
                                case 360:
                                    locY = 10;
                                    btnBed[i].Location = new Point(10, locY);
                                    break;
                                default:
                                    if (i % 5 == 0)
                                    {
                                        locX = 10;
                                        locY = btnBed[i-1].Top + btnBed[i-1].Height+5;
                                    }
                                    else
                                    {
                                        locX = btnBed[i - 1].Left + btnBed[i - 1].Width+5;
                                    }
                                    btnBed[i].Location = new Point(locX,locY);
                                    break;
                            }
                            // Y gets vacant green, N gets occupied pink, and any other code gets
                            // the yellow used for cleaning, matching the legend labels.
                            if (vacant.Equals("Y"))
                            {
                            
                                btnBed[i].BackColor = Color.LightGreen;
                            
                            }
                            else if (vacant.Equals("N"))
                            {
                                btnBed[i].BackColor = Color.LightPink;

                            }
                            else
                            {
                                btnBed[i].BackColor = Color.LightYellow;
                            }

                            // A button becomes visible only once a status row fills it, so any
                            // slot the rows don't reach stays hidden.
                            btnBed[i].Visible = true;
                        }
                        dr.Close();
                    }
                }
                catch (Exception ee)
                {

                }
            }
        }

        /// <summary>
        /// In allotment mode, the form's Tag is replaced with the filters and the clicked bed, and
        /// the form closes. In cleaning mode, the clicked bed is written back as vacant "Y" and its
        /// button turns green.
        /// </summary>
        private void btnBed_Click(object sender, EventArgs e)
        {
            try
            {
                Button button = (Button)sender;
                string tag = button.Tag.ToString();
                string[] tagData = tag.Split(';');
                if (Tag.ToString().Contains("Allotment"))
                {
                    // The button Tag order is bedId;bedNo;roomNo;vacant, so index 2 is the room
                    // and index 1 the bed; they are written here as category;block;room;bed.
                    tag = cmbCategory.Text + ";" + cmbBlock.Text + ";" + tagData[2] + ";" + tagData[1];
                    Tag = tag;                    
                    Close();
                }
                else if (Tag.ToString().Contains("Cleaning"))
                {
                    cmdW.CommandText = "update_bedstatus_on_cleaning";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pBedId", SqlDbType.Int).Value = tagData[0];
                    cmdW.Parameters.Add("@pVacant", SqlDbType.Char).Value = "Y";
                    cmdW.ExecuteNonQuery();

                    button.BackColor = Color.LightGreen;

                }
            }
            catch (Exception ee)
            {

            }
        }

        /// <summary>
        /// Shared by the block and category combos: it reloads the rooms for the chosen pair, then
        /// reruns the search. Rooms are loaded only when both are chosen and the form has loaded;
        /// otherwise the room list just gets the placeholder back.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr=null;
            cmbRoomNo.Items.Clear();
            if (formLoaded && !cmbCategory.Text.Equals("-Select One-") && !cmbBlock.Text.Equals("-Select One-"))
            {

                try
                {
                    searchActive = true;
                    cmdR.CommandText = "select_vacant_rooms";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                    cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                    // @pVacant "A" is the same code btnSearch_Click sends when no status is
                    // chosen.
                    cmdR.Parameters.Add("@pVacant", SqlDbType.Char).Value = "A";
                    dr = cmdR.ExecuteReader();
                    while (dr.Read())
                    {
                        cmbRoomNo.Items.Add(dr["roomNo"].ToString());
                    }
                    dr.Close();
                    cmbRoomNo.Items.Add("-Select One-");
                    cmbRoomNo.Text = ("-Select One-");
                    // Runs only when a combo raised the event. It reapplies the allotment room, or
                    // selects the single room when the list holds exactly one room plus the
                    // placeholder (Count 2). Either change can raise cmbRoomNo's
                    // SelectedIndexChanged, which runs btnSearch_Click itself.
                    if (!sender.Equals(this))
                    {
                        if (!roomNoFromAllotmentPage.Equals("")) cmbRoomNo.Text = roomNoFromAllotmentPage;
                        else if (cmbRoomNo.Items.Count == 2) cmbRoomNo.SelectedIndex = 0;
                    }

                }
                catch (Exception ee)
                {
            
                }
            }
                searchActive = true;
                // Items were cleared at the top, so on a path that loaded no rooms this puts the
                // placeholder back as the only choice.
                if (cmbCategory.Text.Equals("-Select One-") || cmbRoomNo.Text.Equals(""))
                {
                    cmbRoomNo.Items.Add("-Select One-");
                    cmbRoomNo.Text = ("-Select One-");
                }
                searchActive = false;
                // The search runs here even if a room selection above has already run it.
                btnSearch_Click(sender, e);
            
        }
        /// <summary>
        /// Before closing, the number at Tag index 1 is looked up in CModule.displayorder and its
        /// first match is set to 0. A Tag with no ';' skips the loop, and a non-numeric index 1
        /// throws, is caught, and the form still closes.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                string[] tmp = Tag.ToString().Split(';');
                for (int i = 0; i < CModule.displayorder.Length && tmp.Length>1; i++)
                {
                    if (CModule.displayorder[i] == Int32.Parse(tmp[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception ee)
            {

            }
            this.Close();
        }

        /// <summary>
        /// Marks cleaned beds for the chosen category, block and room through one procedure, asking
        /// first when askB4SavingHp is set, then rebuilds the grid. The combo texts are sent as
        /// they are, placeholders included.
        /// </summary>
        private void lnkAllCleaned_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (askB4SavingHp)
                if (MessageBox.Show("Continue with Saving?", "Make Bed/Room Ready for Allotment!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

            try
            {
                cmdW.CommandText = "update_bedStatus_cleaned_on_category_block";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                cmdW.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                cmdW.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text;
                cmdW.ExecuteNonQuery();
                btnSearch_Click(sender, e);
            }
            catch (Exception ee)
            {

            }

        }

        private void lnkAllCleaned_MouseHover(object sender, EventArgs e)
        {
        }

        private void lnkAllCleaned_MouseLeave(object sender, EventArgs e)
        {

        }

        private void button9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each page's Next link selects the tab after its own: lnkNext on the first page selects
        /// index 1, and lnkNext8 on the ninth page selects 9. The tenth page has no Next link.
        /// </summary>
        private void lnkNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender.Equals(lnkNext)) tabControl1.SelectedIndex = 1;
            else if (sender.Equals(lnkNext1)) tabControl1.SelectedIndex = 2; 
            else if (sender.Equals(lnkNext2)) tabControl1.SelectedIndex = 3;  
            else if (sender.Equals(lnkNext3)) tabControl1.SelectedIndex = 4;
            else if (sender.Equals(lnkNext4)) tabControl1.SelectedIndex = 5;
            else if (sender.Equals(lnkNext5)) tabControl1.SelectedIndex = 6;
            else if (sender.Equals(lnkNext6)) tabControl1.SelectedIndex = 7;
            else if (sender.Equals(lnkNext7)) tabControl1.SelectedIndex = 8;
            else if (sender.Equals(lnkNext8)) tabControl1.SelectedIndex = 9;

         
        }

        /// <summary>
        /// lnkPreviousN selects tab N-1, so lnkPrevious1 on the second page returns to the first
        /// and lnkPrevious9 on the tenth returns to the ninth.
        /// </summary>
        private void lnkPrevious_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (sender.Equals(lnkPrevious1)) tabControl1.SelectedIndex = 0;
            else if (sender.Equals(lnkPrevious2)) tabControl1.SelectedIndex = 1;
            else if (sender.Equals(lnkPrevious3)) tabControl1.SelectedIndex = 2;
            else if (sender.Equals(lnkPrevious4)) tabControl1.SelectedIndex = 3;
            else if (sender.Equals(lnkPrevious5)) tabControl1.SelectedIndex = 4;
            else if (sender.Equals(lnkPrevious6)) tabControl1.SelectedIndex = 5;
            else if (sender.Equals(lnkPrevious7)) tabControl1.SelectedIndex = 6;
            else if (sender.Equals(lnkPrevious8)) tabControl1.SelectedIndex = 7;
            else if (sender.Equals(lnkPrevious9)) tabControl1.SelectedIndex = 8;

        }
        /// <summary>
        /// Recounts the beds for the current filters, asks twice, then writes every button whose
        /// Tag status is C back to vacant, one bed at a time. The count is used without the extra
        /// slot the search adds, so with unchanged filters it covers the buttons the last search
        /// filled.
        /// </summary>
        private void lnkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string vacantS = "A";
            int buttonTotal = 0;
            string[] tagData=null;
            try
            {
                if (!cmbBlock.Text.Equals("-Select One-"))
                {
                    if (cmbStatus.Text.Equals("Vaccant"))
                    {
                        vacantS = "Y";
                    }
                    else if (cmbStatus.Text.Equals("Occupied"))
                    {
                        vacantS = "N";
                    }
                    else if (cmbStatus.Text.Equals("Claeaning"))
                    {
                        vacantS = "C";
                    }

                    cmdR.CommandText = "get_bedStatus_count_on_category_block";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text.Equals("-Select One-") ? "NA" : cmbCategory.Text;
                    cmdR.Parameters.Add("@pBlock", SqlDbType.VarChar).Value = cmbBlock.Text;
                    cmdR.Parameters.Add("@pRoomNo", SqlDbType.VarChar).Value = cmbRoomNo.Text.Equals("-Select One-") ? "NA" : cmbRoomNo.Text;
                    cmdR.Parameters.Add("@pVacantStatus", SqlDbType.VarChar).Value = vacantS;
                    // If block is the placeholder or the count fails, buttonTotal stays 0 and the
                    // update loop below does nothing.
                    buttonTotal = int.Parse(cmdR.ExecuteScalar().ToString());
                }
            }
            catch (Exception ee)
            {

            }

            try
            {
                if (MessageBox.Show("Update Cleaned To Vacnt?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        cmdW.CommandText = "update_beds_on_bedId";
                        cmdW.Parameters.Clear();
                        // @pBedId is added once and only its value changes per bed, so the same
                        // command runs once for each bed under cleaning.
                        cmdW.Parameters.Add("@pBedId", SqlDbType.Int);
                        cmdW.Parameters.Add("@pVacant", SqlDbType.Char).Value = "Y";
                        for (int i = 0; i < buttonTotal; i++)
                        {
                            tagData = btnBed[i].Tag.ToString().Split(';');
                            // Index 3 is the status code stored when the search built the button.
                            if (tagData[3].Equals("C"))
                            {                                
                                cmdW.Parameters[0].Value = tagData[0];
                                cmdW.ExecuteNonQuery();
                                btnBed[i].BackColor = Color.LightGreen;
                            }
                        }
                        MessageBox.Show("OK..");
                    }
                }
            }
            catch (Exception ee)
            {

            }

        }

        /// <summary>
        /// Disposes the designer components; the bed buttons are children of the group boxes and
        /// are disposed with the form's control tree.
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
        /// Designer layout: ten tab pages, each with a group box (gpb2 to gpb11) for the bed
        /// buttons, a colour legend and Previous/Next links, with the filter combos on the first
        /// page. The status and room combos and the Search button are wired to btnSearch_Click,
        /// block and category to cmbCategory_SelectedIndexChanged, and the red X labels to
        /// btnClose_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolTip1 = new ToolTip(this.components);
            this.tabPage3 = new TabPage();
            this.lblCleaning2 = new Label();
            this.lblOccupied2 = new Label();
            this.lblVaccant2 = new Label();
            this.lnkPrevious2 = new LinkLabel();
            this.lnkNext2 = new LinkLabel();
            this.label5 = new Label();
            this.gpb4 = new GroupBox();
            this.tabPage2 = new TabPage();
            this.lblCleaning1 = new Label();
            this.lblOccupied1 = new Label();
            this.lblVaccant1 = new Label();
            this.lnkPrevious1 = new LinkLabel();
            this.lnkNext1 = new LinkLabel();
            this.label2 = new Label();
            this.gpb3 = new GroupBox();
            this.tabPage1 = new TabPage();
            this.lnkUpdate = new LinkLabel();
            this.lblCleaning = new Label();
            this.lblOccupied = new Label();
            this.lblVaccant = new Label();
            this.label1 = new Label();
            this.lnkNext = new LinkLabel();
            this.groupBox2 = new GroupBox();
            this.lblStatus = new Label();
            this.cmbStatus = new ComboBox();
            this.btnSearch2 = new Button();
            this.cmbBlock = new ComboBox();
            this.label3 = new Label();
            this.cmbCategory = new ComboBox();
            this.label4 = new Label();
            this.lblRoom = new Label();
            this.cmbRoomNo = new ComboBox();
            this.gpb2 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabPage4 = new TabPage();
            this.lblCleaning3 = new Label();
            this.lblOccupied3 = new Label();
            this.lblVaccant3 = new Label();
            this.lnkPrevious3 = new LinkLabel();
            this.lnkNext3 = new LinkLabel();
            this.gpb5 = new GroupBox();
            this.tabPage5 = new TabPage();
            this.lblCleaning4 = new Label();
            this.lblOccupied4 = new Label();
            this.lblVaccant4 = new Label();
            this.lnkPrevious4 = new LinkLabel();
            this.lnkNext4 = new LinkLabel();
            this.gpb6 = new GroupBox();
            this.tabPage6 = new TabPage();
            this.lblCleaning5 = new Label();
            this.lblVaccant5 = new Label();
            this.lnkPrevious5 = new LinkLabel();
            this.lblOccupied5 = new Label();
            this.lnkNext5 = new LinkLabel();
            this.gpb7 = new GroupBox();
            this.tabPage7 = new TabPage();
            this.lblCleaning6 = new Label();
            this.lblVaccant6 = new Label();
            this.lnkPrevious6 = new LinkLabel();
            this.lblOccupied6 = new Label();
            this.lnkNext6 = new LinkLabel();
            this.gpb8 = new GroupBox();
            this.tabPage8 = new TabPage();
            this.lblCleaning7 = new Label();
            this.lblVaccant7 = new Label();
            this.lnkPrevious7 = new LinkLabel();
            this.lblOccupied7 = new Label();
            this.lnkNext7 = new LinkLabel();
            this.gpb9 = new GroupBox();
            this.tabPage9 = new TabPage();
            this.lblCleaning8 = new Label();
            this.lblVaccant8 = new Label();
            this.lnkPrevious8 = new LinkLabel();
            this.lblOccupied8 = new Label();
            this.lnkNext8 = new LinkLabel();
            this.gpb10 = new GroupBox();
            this.tabPage10 = new TabPage();
            this.lblCleaning9 = new Label();
            this.lblVaccant9 = new Label();
            this.lnkPrevious9 = new LinkLabel();
            this.lblOccupied9 = new Label();
            this.gpb11 = new GroupBox();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gpb2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblCleaning2);
            this.tabPage3.Controls.Add(this.lblOccupied2);
            this.tabPage3.Controls.Add(this.lblVaccant2);
            this.tabPage3.Controls.Add(this.lnkPrevious2);
            this.tabPage3.Controls.Add(this.lnkNext2);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.gpb4);
            this.tabPage3.Location = new Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(878, 574);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Page III";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblCleaning2
            // 
            this.lblCleaning2.AutoSize = true;
            this.lblCleaning2.BackColor = Color.LightYellow;
            this.lblCleaning2.Location = new Point(194, 538);
            this.lblCleaning2.Name = "lblCleaning2";
            this.lblCleaning2.Size = new Size(69, 16);
            this.lblCleaning2.TabIndex = 227;
            this.lblCleaning2.Text = "Cleaning";
            // 
            // lblOccupied2
            // 
            this.lblOccupied2.AutoSize = true;
            this.lblOccupied2.BackColor = Color.LightPink;
            this.lblOccupied2.Location = new Point(109, 538);
            this.lblOccupied2.Name = "lblOccupied2";
            this.lblOccupied2.Size = new Size(74, 16);
            this.lblOccupied2.TabIndex = 226;
            this.lblOccupied2.Text = "Occupied";
            // 
            // lblVaccant2
            // 
            this.lblVaccant2.AutoSize = true;
            this.lblVaccant2.BackColor = Color.LightGreen;
            this.lblVaccant2.Location = new Point(27, 538);
            this.lblVaccant2.Name = "lblVaccant2";
            this.lblVaccant2.Size = new Size(64, 16);
            this.lblVaccant2.TabIndex = 225;
            this.lblVaccant2.Text = "Vaccant";
            // 
            // lnkPrevious2
            // 
            this.lnkPrevious2.AutoSize = true;
            this.lnkPrevious2.Location = new Point(673, 538);
            this.lnkPrevious2.Name = "lnkPrevious2";
            this.lnkPrevious2.Size = new Size(86, 16);
            this.lnkPrevious2.TabIndex = 223;
            this.lnkPrevious2.TabStop = true;
            this.lnkPrevious2.Text = "<- Previous";
            this.lnkPrevious2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lnkNext2
            // 
            this.lnkNext2.AutoSize = true;
            this.lnkNext2.Location = new Point(762, 538);
            this.lnkNext2.Name = "lnkNext2";
            this.lnkNext2.Size = new Size(56, 16);
            this.lnkNext2.TabIndex = 222;
            this.lnkNext2.TabStop = true;
            this.lnkNext2.Text = "Next ->";
            this.lnkNext2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(830, 3);
            this.label5.Name = "label5";
            this.label5.Size = new Size(21, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "X";
            this.label5.Click += new EventHandler(this.btnClose_Click);
            // 
            // gpb4
            // 
            this.gpb4.AutoSize = true;
            this.gpb4.BackColor = Color.Transparent;
            this.gpb4.Location = new Point(7, 11);
            this.gpb4.Name = "gpb4";
            this.gpb4.Size = new Size(812, 262);
            this.gpb4.TabIndex = 214;
            this.gpb4.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblCleaning1);
            this.tabPage2.Controls.Add(this.lblOccupied1);
            this.tabPage2.Controls.Add(this.lblVaccant1);
            this.tabPage2.Controls.Add(this.lnkPrevious1);
            this.tabPage2.Controls.Add(this.lnkNext1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.gpb3);
            this.tabPage2.Location = new Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(878, 574);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Page II";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblCleaning1
            // 
            this.lblCleaning1.AutoSize = true;
            this.lblCleaning1.BackColor = Color.LightYellow;
            this.lblCleaning1.Location = new Point(194, 538);
            this.lblCleaning1.Name = "lblCleaning1";
            this.lblCleaning1.Size = new Size(69, 16);
            this.lblCleaning1.TabIndex = 224;
            this.lblCleaning1.Text = "Cleaning";
            // 
            // lblOccupied1
            // 
            this.lblOccupied1.AutoSize = true;
            this.lblOccupied1.BackColor = Color.LightPink;
            this.lblOccupied1.Location = new Point(109, 538);
            this.lblOccupied1.Name = "lblOccupied1";
            this.lblOccupied1.Size = new Size(74, 16);
            this.lblOccupied1.TabIndex = 223;
            this.lblOccupied1.Text = "Occupied";
            // 
            // lblVaccant1
            // 
            this.lblVaccant1.AutoSize = true;
            this.lblVaccant1.BackColor = Color.LightGreen;
            this.lblVaccant1.Location = new Point(27, 538);
            this.lblVaccant1.Name = "lblVaccant1";
            this.lblVaccant1.Size = new Size(64, 16);
            this.lblVaccant1.TabIndex = 222;
            this.lblVaccant1.Text = "Vaccant";
            // 
            // lnkPrevious1
            // 
            this.lnkPrevious1.AutoSize = true;
            this.lnkPrevious1.Location = new Point(672, 538);
            this.lnkPrevious1.Name = "lnkPrevious1";
            this.lnkPrevious1.Size = new Size(86, 16);
            this.lnkPrevious1.TabIndex = 217;
            this.lnkPrevious1.TabStop = true;
            this.lnkPrevious1.Text = "<- Previous";
            this.lnkPrevious1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lnkNext1
            // 
            this.lnkNext1.AutoSize = true;
            this.lnkNext1.Location = new Point(761, 538);
            this.lnkNext1.Name = "lnkNext1";
            this.lnkNext1.Size = new Size(56, 16);
            this.lnkNext1.TabIndex = 216;
            this.lnkNext1.TabStop = true;
            this.lnkNext1.Text = "Next ->";
            this.lnkNext1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(822, 3);
            this.label2.Name = "label2";
            this.label2.Size = new Size(21, 20);
            this.label2.TabIndex = 221;
            this.label2.Text = "X";
            this.label2.Click += new EventHandler(this.btnClose_Click);
            // 
            // gpb3
            // 
            this.gpb3.AutoSize = true;
            this.gpb3.BackColor = Color.Transparent;
            this.gpb3.Location = new Point(7, 11);
            this.gpb3.Name = "gpb3";
            this.gpb3.Size = new Size(812, 288);
            this.gpb3.TabIndex = 214;
            this.gpb3.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lnkUpdate);
            this.tabPage1.Controls.Add(this.lblCleaning);
            this.tabPage1.Controls.Add(this.lblOccupied);
            this.tabPage1.Controls.Add(this.lblVaccant);
            this.tabPage1.Controls.Add(this.lnkNext);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.gpb2);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(878, 574);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Room Status";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lnkUpdate
            // 
            this.lnkUpdate.AutoSize = true;
            this.lnkUpdate.Location = new Point(443, 558);
            this.lnkUpdate.Name = "lnkUpdate";
            this.lnkUpdate.Size = new Size(271, 16);
            this.lnkUpdate.TabIndex = 222;
            this.lnkUpdate.TabStop = true;
            this.lnkUpdate.Text = "Set all UNDER CLEANING to VACANT";
            this.lnkUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUpdate_LinkClicked);
            // 
            // lblCleaning
            // 
            this.lblCleaning.AutoSize = true;
            this.lblCleaning.BackColor = Color.LightYellow;
            this.lblCleaning.Location = new Point(175, 558);
            this.lblCleaning.Name = "lblCleaning";
            this.lblCleaning.Size = new Size(69, 16);
            this.lblCleaning.TabIndex = 221;
            this.lblCleaning.Text = "Cleaning";
            // 
            // lblOccupied
            // 
            this.lblOccupied.AutoSize = true;
            this.lblOccupied.BackColor = Color.LightPink;
            this.lblOccupied.Location = new Point(90, 558);
            this.lblOccupied.Name = "lblOccupied";
            this.lblOccupied.Size = new Size(74, 16);
            this.lblOccupied.TabIndex = 220;
            this.lblOccupied.Text = "Occupied";
            // 
            // lblVaccant
            // 
            this.lblVaccant.AutoSize = true;
            this.lblVaccant.BackColor = Color.LightGreen;
            this.lblVaccant.Location = new Point(8, 558);
            this.lblVaccant.Name = "lblVaccant";
            this.lblVaccant.Size = new Size(64, 16);
            this.lblVaccant.TabIndex = 219;
            this.lblVaccant.Text = "Vaccant";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(739, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(21, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "X";
            this.label1.Click += new EventHandler(this.btnClose_Click);
            // 
            // lnkNext
            // 
            this.lnkNext.AutoSize = true;
            this.lnkNext.Location = new Point(763, 558);
            this.lnkNext.Name = "lnkNext";
            this.lnkNext.Size = new Size(56, 16);
            this.lnkNext.TabIndex = 1;
            this.lnkNext.TabStop = true;
            this.lnkNext.Text = "Next ->";
            this.lnkNext.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.lblStatus);
            this.groupBox2.Controls.Add(this.cmbStatus);
            this.groupBox2.Controls.Add(this.btnSearch2);
            this.groupBox2.Controls.Add(this.cmbBlock);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.cmbCategory);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lblRoom);
            this.groupBox2.Controls.Add(this.cmbRoomNo);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(8, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(765, 51);
            this.groupBox2.TabIndex = 210;
            this.groupBox2.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new Point(534, 22);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(45, 16);
            this.lblStatus.TabIndex = 226;
            this.lblStatus.Text = "Status";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new Point(583, 18);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new Size(102, 23);
            this.cmbStatus.TabIndex = 225;
            this.cmbStatus.SelectedIndexChanged += new EventHandler(this.btnSearch_Click);
            // 
            // btnSearch2
            // 
            this.btnSearch2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch2.ForeColor = Color.FromArgb(192, 0, 0);
            this.btnSearch2.Location = new Point(688, 17);
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Size = new Size(68, 26);
            this.btnSearch2.TabIndex = 222;
            this.btnSearch2.Text = "&Search";
            this.btnSearch2.UseVisualStyleBackColor = true;
            this.btnSearch2.Click += new EventHandler(this.btnSearch_Click);
            // 
            // cmbBlock
            // 
            this.cmbBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBlock.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbBlock.FormattingEnabled = true;
            this.cmbBlock.Location = new Point(66, 20);
            this.cmbBlock.Name = "cmbBlock";
            this.cmbBlock.Size = new Size(77, 23);
            this.cmbBlock.TabIndex = 2;
            this.cmbBlock.SelectedIndexChanged += new EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(0, 25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(64, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Block No";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCategory.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new Point(227, 20);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(123, 23);
            this.cmbCategory.TabIndex = 8;
            this.cmbCategory.SelectedIndexChanged += new EventHandler(this.cmbCategory_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(160, 24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Category";
            // 
            // lblRoom
            // 
            this.lblRoom.AutoSize = true;
            this.lblRoom.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRoom.Location = new Point(367, 25);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new Size(66, 16);
            this.lblRoom.TabIndex = 10;
            this.lblRoom.Text = "Room No";
            // 
            // cmbRoomNo
            // 
            this.cmbRoomNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRoomNo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbRoomNo.FormattingEnabled = true;
            this.cmbRoomNo.Location = new Point(436, 20);
            this.cmbRoomNo.Name = "cmbRoomNo";
            this.cmbRoomNo.Size = new Size(83, 23);
            this.cmbRoomNo.TabIndex = 11;
            this.cmbRoomNo.SelectedIndexChanged += new EventHandler(this.btnSearch_Click);
            // 
            // gpb2
            // 
            this.gpb2.AutoSize = true;
            this.gpb2.BackColor = Color.Transparent;
            this.gpb2.Controls.Add(this.label1);
            this.gpb2.Location = new Point(7, 50);
            this.gpb2.Name = "gpb2";
            this.gpb2.Size = new Size(766, 275);
            this.gpb2.TabIndex = 211;
            this.gpb2.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(886, 603);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lblCleaning3);
            this.tabPage4.Controls.Add(this.lblOccupied3);
            this.tabPage4.Controls.Add(this.lblVaccant3);
            this.tabPage4.Controls.Add(this.lnkPrevious3);
            this.tabPage4.Controls.Add(this.lnkNext3);
            this.tabPage4.Controls.Add(this.gpb5);
            this.tabPage4.Location = new Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(878, 574);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Page IV";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lblCleaning3
            // 
            this.lblCleaning3.AutoSize = true;
            this.lblCleaning3.BackColor = Color.LightYellow;
            this.lblCleaning3.Location = new Point(194, 538);
            this.lblCleaning3.Name = "lblCleaning3";
            this.lblCleaning3.Size = new Size(69, 16);
            this.lblCleaning3.TabIndex = 230;
            this.lblCleaning3.Text = "Cleaning";
            // 
            // lblOccupied3
            // 
            this.lblOccupied3.AutoSize = true;
            this.lblOccupied3.BackColor = Color.LightPink;
            this.lblOccupied3.Location = new Point(109, 538);
            this.lblOccupied3.Name = "lblOccupied3";
            this.lblOccupied3.Size = new Size(74, 16);
            this.lblOccupied3.TabIndex = 229;
            this.lblOccupied3.Text = "Occupied";
            // 
            // lblVaccant3
            // 
            this.lblVaccant3.AutoSize = true;
            this.lblVaccant3.BackColor = Color.LightGreen;
            this.lblVaccant3.Location = new Point(27, 538);
            this.lblVaccant3.Name = "lblVaccant3";
            this.lblVaccant3.Size = new Size(64, 16);
            this.lblVaccant3.TabIndex = 228;
            this.lblVaccant3.Text = "Vaccant";
            // 
            // lnkPrevious3
            // 
            this.lnkPrevious3.AutoSize = true;
            this.lnkPrevious3.Location = new Point(673, 538);
            this.lnkPrevious3.Name = "lnkPrevious3";
            this.lnkPrevious3.Size = new Size(86, 16);
            this.lnkPrevious3.TabIndex = 226;
            this.lnkPrevious3.TabStop = true;
            this.lnkPrevious3.Text = "<- Previous";
            this.lnkPrevious3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lnkNext3
            // 
            this.lnkNext3.AutoSize = true;
            this.lnkNext3.Location = new Point(762, 538);
            this.lnkNext3.Name = "lnkNext3";
            this.lnkNext3.Size = new Size(56, 16);
            this.lnkNext3.TabIndex = 225;
            this.lnkNext3.TabStop = true;
            this.lnkNext3.Text = "Next ->";
            this.lnkNext3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // gpb5
            // 
            this.gpb5.AutoSize = true;
            this.gpb5.BackColor = Color.Transparent;
            this.gpb5.Location = new Point(7, 11);
            this.gpb5.Name = "gpb5";
            this.gpb5.Size = new Size(812, 262);
            this.gpb5.TabIndex = 215;
            this.gpb5.TabStop = false;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lblCleaning4);
            this.tabPage5.Controls.Add(this.lblOccupied4);
            this.tabPage5.Controls.Add(this.lblVaccant4);
            this.tabPage5.Controls.Add(this.lnkPrevious4);
            this.tabPage5.Controls.Add(this.lnkNext4);
            this.tabPage5.Controls.Add(this.gpb6);
            this.tabPage5.Location = new Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(878, 574);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Page V";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lblCleaning4
            // 
            this.lblCleaning4.AutoSize = true;
            this.lblCleaning4.BackColor = Color.LightYellow;
            this.lblCleaning4.Location = new Point(194, 538);
            this.lblCleaning4.Name = "lblCleaning4";
            this.lblCleaning4.Size = new Size(69, 16);
            this.lblCleaning4.TabIndex = 233;
            this.lblCleaning4.Text = "Cleaning";
            // 
            // lblOccupied4
            // 
            this.lblOccupied4.AutoSize = true;
            this.lblOccupied4.BackColor = Color.LightPink;
            this.lblOccupied4.Location = new Point(109, 538);
            this.lblOccupied4.Name = "lblOccupied4";
            this.lblOccupied4.Size = new Size(74, 16);
            this.lblOccupied4.TabIndex = 232;
            this.lblOccupied4.Text = "Occupied";
            // 
            // lblVaccant4
            // 
            this.lblVaccant4.AutoSize = true;
            this.lblVaccant4.BackColor = Color.LightGreen;
            this.lblVaccant4.Location = new Point(27, 538);
            this.lblVaccant4.Name = "lblVaccant4";
            this.lblVaccant4.Size = new Size(64, 16);
            this.lblVaccant4.TabIndex = 231;
            this.lblVaccant4.Text = "Vaccant";
            // 
            // lnkPrevious4
            // 
            this.lnkPrevious4.AutoSize = true;
            this.lnkPrevious4.Location = new Point(673, 538);
            this.lnkPrevious4.Name = "lnkPrevious4";
            this.lnkPrevious4.Size = new Size(86, 16);
            this.lnkPrevious4.TabIndex = 226;
            this.lnkPrevious4.TabStop = true;
            this.lnkPrevious4.Text = "<- Previous";
            this.lnkPrevious4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lnkNext4
            // 
            this.lnkNext4.AutoSize = true;
            this.lnkNext4.Location = new Point(762, 538);
            this.lnkNext4.Name = "lnkNext4";
            this.lnkNext4.Size = new Size(56, 16);
            this.lnkNext4.TabIndex = 225;
            this.lnkNext4.TabStop = true;
            this.lnkNext4.Text = "Next ->";
            this.lnkNext4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // gpb6
            // 
            this.gpb6.AutoSize = true;
            this.gpb6.BackColor = Color.Transparent;
            this.gpb6.Location = new Point(7, 11);
            this.gpb6.Name = "gpb6";
            this.gpb6.Size = new Size(812, 262);
            this.gpb6.TabIndex = 215;
            this.gpb6.TabStop = false;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.lblCleaning5);
            this.tabPage6.Controls.Add(this.lblVaccant5);
            this.tabPage6.Controls.Add(this.lnkPrevious5);
            this.tabPage6.Controls.Add(this.lblOccupied5);
            this.tabPage6.Controls.Add(this.lnkNext5);
            this.tabPage6.Controls.Add(this.gpb7);
            this.tabPage6.Location = new Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new Size(878, 574);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Page VI";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // lblCleaning5
            // 
            this.lblCleaning5.AutoSize = true;
            this.lblCleaning5.BackColor = Color.LightYellow;
            this.lblCleaning5.Location = new Point(194, 538);
            this.lblCleaning5.Name = "lblCleaning5";
            this.lblCleaning5.Size = new Size(69, 16);
            this.lblCleaning5.TabIndex = 233;
            this.lblCleaning5.Text = "Cleaning";
            // 
            // lblVaccant5
            // 
            this.lblVaccant5.AutoSize = true;
            this.lblVaccant5.BackColor = Color.LightGreen;
            this.lblVaccant5.Location = new Point(27, 538);
            this.lblVaccant5.Name = "lblVaccant5";
            this.lblVaccant5.Size = new Size(64, 16);
            this.lblVaccant5.TabIndex = 231;
            this.lblVaccant5.Text = "Vaccant";
            // 
            // lnkPrevious5
            // 
            this.lnkPrevious5.AutoSize = true;
            this.lnkPrevious5.Location = new Point(673, 538);
            this.lnkPrevious5.Name = "lnkPrevious5";
            this.lnkPrevious5.Size = new Size(86, 16);
            this.lnkPrevious5.TabIndex = 226;
            this.lnkPrevious5.TabStop = true;
            this.lnkPrevious5.Text = "<- Previous";
            this.lnkPrevious5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lblOccupied5
            // 
            this.lblOccupied5.AutoSize = true;
            this.lblOccupied5.BackColor = Color.LightPink;
            this.lblOccupied5.Location = new Point(109, 538);
            this.lblOccupied5.Name = "lblOccupied5";
            this.lblOccupied5.Size = new Size(74, 16);
            this.lblOccupied5.TabIndex = 232;
            this.lblOccupied5.Text = "Occupied";
            // 
            // lnkNext5
            // 
            this.lnkNext5.AutoSize = true;
            this.lnkNext5.Location = new Point(762, 538);
            this.lnkNext5.Name = "lnkNext5";
            this.lnkNext5.Size = new Size(56, 16);
            this.lnkNext5.TabIndex = 225;
            this.lnkNext5.TabStop = true;
            this.lnkNext5.Text = "Next ->";
            this.lnkNext5.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // gpb7
            // 
            this.gpb7.AutoSize = true;
            this.gpb7.BackColor = Color.Transparent;
            this.gpb7.Location = new Point(7, 11);
            this.gpb7.Name = "gpb7";
            this.gpb7.Size = new Size(812, 262);
            this.gpb7.TabIndex = 234;
            this.gpb7.TabStop = false;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.lblCleaning6);
            this.tabPage7.Controls.Add(this.lblVaccant6);
            this.tabPage7.Controls.Add(this.lnkPrevious6);
            this.tabPage7.Controls.Add(this.lblOccupied6);
            this.tabPage7.Controls.Add(this.lnkNext6);
            this.tabPage7.Controls.Add(this.gpb8);
            this.tabPage7.Location = new Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(878, 574);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Page VII";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // lblCleaning6
            // 
            this.lblCleaning6.AutoSize = true;
            this.lblCleaning6.BackColor = Color.LightYellow;
            this.lblCleaning6.Location = new Point(194, 538);
            this.lblCleaning6.Name = "lblCleaning6";
            this.lblCleaning6.Size = new Size(69, 16);
            this.lblCleaning6.TabIndex = 239;
            this.lblCleaning6.Text = "Cleaning";
            // 
            // lblVaccant6
            // 
            this.lblVaccant6.AutoSize = true;
            this.lblVaccant6.BackColor = Color.LightGreen;
            this.lblVaccant6.Location = new Point(27, 538);
            this.lblVaccant6.Name = "lblVaccant6";
            this.lblVaccant6.Size = new Size(64, 16);
            this.lblVaccant6.TabIndex = 237;
            this.lblVaccant6.Text = "Vaccant";
            // 
            // lnkPrevious6
            // 
            this.lnkPrevious6.AutoSize = true;
            this.lnkPrevious6.Location = new Point(673, 538);
            this.lnkPrevious6.Name = "lnkPrevious6";
            this.lnkPrevious6.Size = new Size(86, 16);
            this.lnkPrevious6.TabIndex = 236;
            this.lnkPrevious6.TabStop = true;
            this.lnkPrevious6.Text = "<- Previous";
            this.lnkPrevious6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lblOccupied6
            // 
            this.lblOccupied6.AutoSize = true;
            this.lblOccupied6.BackColor = Color.LightPink;
            this.lblOccupied6.Location = new Point(109, 538);
            this.lblOccupied6.Name = "lblOccupied6";
            this.lblOccupied6.Size = new Size(74, 16);
            this.lblOccupied6.TabIndex = 238;
            this.lblOccupied6.Text = "Occupied";
            // 
            // lnkNext6
            // 
            this.lnkNext6.AutoSize = true;
            this.lnkNext6.Location = new Point(762, 538);
            this.lnkNext6.Name = "lnkNext6";
            this.lnkNext6.Size = new Size(56, 16);
            this.lnkNext6.TabIndex = 235;
            this.lnkNext6.TabStop = true;
            this.lnkNext6.Text = "Next ->";
            this.lnkNext6.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // gpb8
            // 
            this.gpb8.AutoSize = true;
            this.gpb8.BackColor = Color.Transparent;
            this.gpb8.Location = new Point(7, 11);
            this.gpb8.Name = "gpb8";
            this.gpb8.Size = new Size(812, 262);
            this.gpb8.TabIndex = 240;
            this.gpb8.TabStop = false;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.lblCleaning7);
            this.tabPage8.Controls.Add(this.lblVaccant7);
            this.tabPage8.Controls.Add(this.lnkPrevious7);
            this.tabPage8.Controls.Add(this.lblOccupied7);
            this.tabPage8.Controls.Add(this.lnkNext7);
            this.tabPage8.Controls.Add(this.gpb9);
            this.tabPage8.Location = new Point(4, 25);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new Padding(3);
            this.tabPage8.Size = new Size(878, 574);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Page VIII";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // lblCleaning7
            // 
            this.lblCleaning7.AutoSize = true;
            this.lblCleaning7.BackColor = Color.LightYellow;
            this.lblCleaning7.Location = new Point(194, 538);
            this.lblCleaning7.Name = "lblCleaning7";
            this.lblCleaning7.Size = new Size(69, 16);
            this.lblCleaning7.TabIndex = 239;
            this.lblCleaning7.Text = "Cleaning";
            // 
            // lblVaccant7
            // 
            this.lblVaccant7.AutoSize = true;
            this.lblVaccant7.BackColor = Color.LightGreen;
            this.lblVaccant7.Location = new Point(27, 538);
            this.lblVaccant7.Name = "lblVaccant7";
            this.lblVaccant7.Size = new Size(64, 16);
            this.lblVaccant7.TabIndex = 237;
            this.lblVaccant7.Text = "Vaccant";
            // 
            // lnkPrevious7
            // 
            this.lnkPrevious7.AutoSize = true;
            this.lnkPrevious7.Location = new Point(673, 538);
            this.lnkPrevious7.Name = "lnkPrevious7";
            this.lnkPrevious7.Size = new Size(86, 16);
            this.lnkPrevious7.TabIndex = 236;
            this.lnkPrevious7.TabStop = true;
            this.lnkPrevious7.Text = "<- Previous";
            this.lnkPrevious7.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lblOccupied7
            // 
            this.lblOccupied7.AutoSize = true;
            this.lblOccupied7.BackColor = Color.LightPink;
            this.lblOccupied7.Location = new Point(109, 538);
            this.lblOccupied7.Name = "lblOccupied7";
            this.lblOccupied7.Size = new Size(74, 16);
            this.lblOccupied7.TabIndex = 238;
            this.lblOccupied7.Text = "Occupied";
            // 
            // lnkNext7
            // 
            this.lnkNext7.AutoSize = true;
            this.lnkNext7.Location = new Point(762, 538);
            this.lnkNext7.Name = "lnkNext7";
            this.lnkNext7.Size = new Size(56, 16);
            this.lnkNext7.TabIndex = 235;
            this.lnkNext7.TabStop = true;
            this.lnkNext7.Text = "Next ->";
            this.lnkNext7.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // gpb9
            // 
            this.gpb9.AutoSize = true;
            this.gpb9.BackColor = Color.Transparent;
            this.gpb9.Location = new Point(7, 11);
            this.gpb9.Name = "gpb9";
            this.gpb9.Size = new Size(812, 262);
            this.gpb9.TabIndex = 240;
            this.gpb9.TabStop = false;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.lblCleaning8);
            this.tabPage9.Controls.Add(this.lblVaccant8);
            this.tabPage9.Controls.Add(this.lnkPrevious8);
            this.tabPage9.Controls.Add(this.lblOccupied8);
            this.tabPage9.Controls.Add(this.lnkNext8);
            this.tabPage9.Controls.Add(this.gpb10);
            this.tabPage9.Location = new Point(4, 25);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new Padding(3);
            this.tabPage9.Size = new Size(878, 574);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Page IX";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // lblCleaning8
            // 
            this.lblCleaning8.AutoSize = true;
            this.lblCleaning8.BackColor = Color.LightYellow;
            this.lblCleaning8.Location = new Point(194, 538);
            this.lblCleaning8.Name = "lblCleaning8";
            this.lblCleaning8.Size = new Size(69, 16);
            this.lblCleaning8.TabIndex = 239;
            this.lblCleaning8.Text = "Cleaning";
            // 
            // lblVaccant8
            // 
            this.lblVaccant8.AutoSize = true;
            this.lblVaccant8.BackColor = Color.LightGreen;
            this.lblVaccant8.Location = new Point(27, 538);
            this.lblVaccant8.Name = "lblVaccant8";
            this.lblVaccant8.Size = new Size(64, 16);
            this.lblVaccant8.TabIndex = 237;
            this.lblVaccant8.Text = "Vaccant";
            // 
            // lnkPrevious8
            // 
            this.lnkPrevious8.AutoSize = true;
            this.lnkPrevious8.Location = new Point(673, 538);
            this.lnkPrevious8.Name = "lnkPrevious8";
            this.lnkPrevious8.Size = new Size(86, 16);
            this.lnkPrevious8.TabIndex = 236;
            this.lnkPrevious8.TabStop = true;
            this.lnkPrevious8.Text = "<- Previous";
            this.lnkPrevious8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lblOccupied8
            // 
            this.lblOccupied8.AutoSize = true;
            this.lblOccupied8.BackColor = Color.LightPink;
            this.lblOccupied8.Location = new Point(109, 538);
            this.lblOccupied8.Name = "lblOccupied8";
            this.lblOccupied8.Size = new Size(74, 16);
            this.lblOccupied8.TabIndex = 238;
            this.lblOccupied8.Text = "Occupied";
            // 
            // lnkNext8
            // 
            this.lnkNext8.AutoSize = true;
            this.lnkNext8.Location = new Point(762, 538);
            this.lnkNext8.Name = "lnkNext8";
            this.lnkNext8.Size = new Size(56, 16);
            this.lnkNext8.TabIndex = 235;
            this.lnkNext8.TabStop = true;
            this.lnkNext8.Text = "Next ->";
            this.lnkNext8.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNext_LinkClicked);
            // 
            // gpb10
            // 
            this.gpb10.AutoSize = true;
            this.gpb10.BackColor = Color.Transparent;
            this.gpb10.Location = new Point(7, 11);
            this.gpb10.Name = "gpb10";
            this.gpb10.Size = new Size(812, 262);
            this.gpb10.TabIndex = 240;
            this.gpb10.TabStop = false;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.lblCleaning9);
            this.tabPage10.Controls.Add(this.lblVaccant9);
            this.tabPage10.Controls.Add(this.lnkPrevious9);
            this.tabPage10.Controls.Add(this.lblOccupied9);
            this.tabPage10.Controls.Add(this.gpb11);
            this.tabPage10.Location = new Point(4, 25);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new Padding(3);
            this.tabPage10.Size = new Size(878, 574);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "Page X";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // lblCleaning9
            // 
            this.lblCleaning9.AutoSize = true;
            this.lblCleaning9.BackColor = Color.LightYellow;
            this.lblCleaning9.Location = new Point(194, 538);
            this.lblCleaning9.Name = "lblCleaning9";
            this.lblCleaning9.Size = new Size(69, 16);
            this.lblCleaning9.TabIndex = 239;
            this.lblCleaning9.Text = "Cleaning";
            // 
            // lblVaccant9
            // 
            this.lblVaccant9.AutoSize = true;
            this.lblVaccant9.BackColor = Color.LightGreen;
            this.lblVaccant9.Location = new Point(27, 538);
            this.lblVaccant9.Name = "lblVaccant9";
            this.lblVaccant9.Size = new Size(64, 16);
            this.lblVaccant9.TabIndex = 237;
            this.lblVaccant9.Text = "Vaccant";
            // 
            // lnkPrevious9
            // 
            this.lnkPrevious9.AutoSize = true;
            this.lnkPrevious9.Location = new Point(732, 538);
            this.lnkPrevious9.Name = "lnkPrevious9";
            this.lnkPrevious9.Size = new Size(86, 16);
            this.lnkPrevious9.TabIndex = 236;
            this.lnkPrevious9.TabStop = true;
            this.lnkPrevious9.Text = "<- Previous";
            this.lnkPrevious9.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrevious_LinkClicked);
            // 
            // lblOccupied9
            // 
            this.lblOccupied9.AutoSize = true;
            this.lblOccupied9.BackColor = Color.LightPink;
            this.lblOccupied9.Location = new Point(109, 538);
            this.lblOccupied9.Name = "lblOccupied9";
            this.lblOccupied9.Size = new Size(74, 16);
            this.lblOccupied9.TabIndex = 238;
            this.lblOccupied9.Text = "Occupied";
            // 
            // gpb11
            // 
            this.gpb11.AutoSize = true;
            this.gpb11.BackColor = Color.Transparent;
            this.gpb11.Location = new Point(7, 11);
            this.gpb11.Name = "gpb11";
            this.gpb11.Size = new Size(812, 262);
            this.gpb11.TabIndex = 240;
            this.gpb11.TabStop = false;
            // 
            // RoomAllotmentSearchVisual
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.ClientSize = new Size(886, 603);
            this.Controls.Add(this.tabControl1);
            this.Name = "RoomAllotmentSearchVisual";
            this.Text = "RoomAllotmentSerchVisual";
            this.Load += new EventHandler(this.RoomAllotmentSearch_Load);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gpb2.ResumeLayout(false);
            this.gpb2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.ResumeLayout(false);

        }


    }
}
