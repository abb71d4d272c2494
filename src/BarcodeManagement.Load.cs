/*
 * Sets up the barcode label settings form when it opens and refreshes item groups when the
 * commodity changes. On load it finds a progress bar on the main window's status strip. It then
 * reads stored label settings one key at a time through a stored procedure and spreads them over
 * text boxes, check boxes and option buttons. Next it fills the commodity, rate-type, drive and
 * printer lists, reads more values from the application configuration file, and locks fields
 * according to the printer make. Some values wait in control Tag properties until their lists
 * exist, and the formLoaded flag stops the commodity handler from querying during most of the
 * load.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;


namespace Welsaren
{
    public partial class BarcodeManagement : System.Windows.Forms.Form
    {
        private void BarcodeManagement_Load(Object sender, EventArgs e)
        {
            // This lookup assumes a form named "MainForm" holding a control "statusStrip" whose
            // fourth item, at index 3, is a ToolStripProgressBar; if any step fails the catch
            // leaves mainPgbar unchanged.
            try
            {
                Form mainform = Application.OpenForms["MainForm"];
                StatusStrip ss = (StatusStrip)mainform.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception ex) { }
            // A maximum of 200 with staged values of 25, 100 and 150 gives rough progress through
            // the load, and this line runs outside the try, so mainPgbar must already be set.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            try
            {
                String str = ""; String[] pArr;
                // cmdR and cmdW run stored procedures, while cmdT keeps the default text command
                // type for the ad hoc SQL below; all three share DbModule.con, which must be open
                // before any of them executes.
                cmdR = new SqlCommand();
                cmdR.Connection = DbModule.con;
                cmdR.CommandType = CommandType.StoredProcedure;
                cmdW = new SqlCommand();
                cmdW.Connection = DbModule.con;
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;

                // select_entryValue returns one value for the key in @pFEntry, and every read
                // below reuses this single parameter by changing only its Value; a key with no row
                // makes ExecuteScalar return null, ToString then throws, and the outer catch skips
                // every later setting.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "barCodeProductInPrint";
                str = cmdR.ExecuteScalar().ToString();
                // One stored value drives two boxes: "1" checks the product box, "0" checks the
                // category box, and any other value leaves both unchecked.
                chkPrintProduct.Checked = str.Equals("1");
                chkPrintCategory.Checked = str.Equals("0");

                cmdR.Parameters[0].Value = "barCodeCompany";
                txtCompany.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "dfCommodityId";
                // Held until the commodity list is filled, when it picks the default commodity.
                String dfCommodityId = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "barProdHeight";
                txtProdHeight.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barProdWidth";
                txtProdWidth.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "barCoHeight";
                txtCoHeight.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barCoWidth";
                txtCoWidth.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "printMrpInBarcode";
                chkPrintMrp.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));

                cmdR.Parameters[0].Value = "barNameInBold";
                chkPrintBoldName.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));

                cmdR.Parameters[0].Value = "barItemCodeLeft";
                txtIcLeft.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "printBarcode";
                chkPrintBarcode.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));

                cmdR.Parameters[0].Value = "barCodeRateType";
                // Parked in Tag because the rate type items 1 to 4 are added only further down,
                // where Text is set from this Tag.
                cmbRateType.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "barProdFont";
                txtProdFont.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barCoFont";
                txtCoFont.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "1stLine2BarGap";
                txtSpace2.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "bar2NextLineGap";
                txtSpace3.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "bar3rd4thLineGap";
                txtSpace4.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "bar4th5thLineGap";
                txtSpace5.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barRateCap";
                txtRateCap.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barXtraPage";
                // Parked in Tag and checked after the load to decide whether tabPage6 stays.
                txtNameInPrint.Tag = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "barUseLabelSize";
                chkUseLabelSize.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));
                cmdR.Parameters[0].Value = "barLabelSize";
                txtLabelSize.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barLabelGap";
                txtLabelGap.Text = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "barPrintMfgExp";
                chkBarPrintMfgExp.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));
                cmdR.Parameters[0].Value = "barPrintFudSafety";
                chkBarPrintFudSafety.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));
                cmdR.Parameters[0].Value = "barPrintMic";
                chkPrintMic.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));

                cmdR.Parameters[0].Value = "barPrintRate";
                chkPrintRate.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));

                cmdR.Parameters[0].Value = "barMfgDate";
                txtBarMfgDate.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "barExpDate";
                txtBarExpDate.Text = cmdR.ExecuteScalar().ToString();
                
                cmdR.Parameters[0].Value = "printCodeWithBarPgm";
                txtPrintCodeWithBarPgm.Text = cmdR.ExecuteScalar().ToString();
                
                cmdR.Parameters[0].Value = "printCompany1stBar";
                chkPrintCoIn1stLine.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));

                cmdR.Parameters[0].Value = "starInBarLabel";
                chkStarInBarLabel.Checked = (cmdR.ExecuteScalar().ToString().Equals("1"));
                
                cmdR.Parameters[0].Value = "printMrpWithCoInBar";
                str = cmdR.ExecuteScalar().ToString();
                // Each letter checks one option button; a value matching none of them leaves the
                // three at their designer state.
                if(str.Equals("C"))
                {
                    optMrpWithCo.Checked = true;
                }
                else if(str.Equals("P"))
                {
                    optMrpWithItem.Checked = true;
                }
                else if(str.Equals("N"))
                {
                    optMrpWithNone.Checked = true;
                }

                cmdR.Parameters[0].Value = "printRateWithItem";
                str = cmdR.ExecuteScalar().ToString();
                if(str.Equals("C"))
                {
                    optRateWithCo.Checked = true;
                }
                else if(str.Equals("P"))
                {
                    optRateWithItem.Checked = true;
                }
                else if(str.Equals("M"))
                {
                    optRateWithMrp.Checked = true;
                }

                cmdR.Parameters[0].Value = "barPrintCode";
                str = cmdR.ExecuteScalar().ToString();
                // "1" prints the code with the bar, "2" prints it separately, and anything else
                // leaves both boxes as they were.
                if(str.Equals("1"))
                {
                    chkPrintCodeWithBar.Checked = true;
                }
                else if (str.Equals("2"))
                {
                    chkPrintCodeSeperate.Checked = true;
                }

                cmdR.Parameters[0].Value = "barLine31";
                str = cmdR.ExecuteScalar().ToString();
                // The stored value is height;width;font;text, so "20;10;3;Best" gives height 20,
                // width 10, font 3 and text "Best"; fewer than four parts throws
                // IndexOutOfRangeException and ends the load in the outer catch.
                pArr = str.Split(';');
                txtLine31h.Text = pArr[0]; txtLine31w.Text = pArr[1];
                txtLine31f.Text = pArr[2]; txtLine31.Text = pArr[3];

                cmdR.Parameters[0].Value = "barLine32";
                str = cmdR.ExecuteScalar().ToString();
                pArr = str.Split(';');
                txtLine32h.Text = pArr[0]; txtLine32w.Text = pArr[1];
                txtLine32f.Text = pArr[2]; txtLine32.Text = pArr[3];
                // Rows 32 and 42 need a fifth field for their X boxes, so their stored values must
                // have at least five parts.
                txtLine32X.Text = pArr[4];

                cmdR.Parameters[0].Value = "barLine41";
                str = cmdR.ExecuteScalar().ToString();
                pArr = str.Split(';');
                txtLine41h.Text = pArr[0]; txtLine41w.Text = pArr[1];
                txtLine41f.Text = pArr[2]; txtLine41.Text = pArr[3];

                cmdR.Parameters[0].Value = "barLine42";
                str = cmdR.ExecuteScalar().ToString();
                pArr = str.Split(';');
                txtLine42h.Text = pArr[0]; txtLine42w.Text = pArr[1];
                txtLine42f.Text = pArr[2]; txtLine42.Text = pArr[3];
                txtLine42X.Text = pArr[4];

                cmdR.Parameters[0].Value = "barLeftMrpSize";
                // Appending ";0;0" supplies the last two fields when they are absent: "5;20;10;3"
                // becomes "5;20;10;3;0;0", giving left 5, MRP height 20, width 10 and font 3, the
                // tax box unchecked because pArr[4] is "0", and bar rate "20" because pArr[5] is
                // "0".
                str = cmdR.ExecuteScalar().ToString() + ";0;0";
                pArr = str.Split(';');
                txtBarLeft.Text = pArr[0];
                txtMrpHeight.Text = pArr[1]; txtMrpWidth.Text = pArr[2]; txtMrpFont.Text = pArr[3];
                chkInclTaxWithMrp.Checked = (pArr[4].Equals("1"));
                txtBar2Rate.Text = (pArr[5].Equals("0")) ? "20" : pArr[5];

                #region Bar Colabels

                // PrintLabels                        
                cmbPrinter3.Items.Add("-Select One-");
                // The placeholder goes first, so index 0 never names a real printer.
                foreach (String printer in PrinterSettings.InstalledPrinters)
                {
                    cmbPrinter3.Items.Add(printer);
                }

                cmdR.Parameters[0].Value = "barGenericSettings";
                str = cmdR.ExecuteScalar().ToString() + ";Line 1;Line 2;Line 3";
                pArr = str.Split(';');
                txtLine11.Text = pArr[0]; txtLine12.Text = pArr[1]; txtLine13.Text = pArr[2]; txtLine14.Text = pArr[3]; txtLine15.Text = pArr[4];
                txtLine21.Text = pArr[5]; txtLine22.Text = pArr[6]; txtLine23.Text = pArr[7]; txtLine24.Text = pArr[8]; txtLine25.Text = pArr[9];
                try
                {
                    // Its own try means a missing printer field only shows the exception message,
                    // and the rest of the load continues.
                    cmbPrinter3.Text = pArr[10];
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
                #endregion

                cmdR.CommandText = "select_commodities_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                // Closing this reader below frees the shared connection before the next command
                // runs on it.
                SqlDataReader dsw = cmdR.ExecuteReader();
                mainPgbar.Value = 100;
                while (dsw.Read())
                {
                    cmbCommodity.Items.Add(dsw["commodity"].ToString());
                    cmbCommodity6.Items.Add(dsw["commodity"].ToString());
                }
                dsw.Close();
                // The placeholder is added after the commodities, so it sits at the end of both
                // lists.
                cmbCommodity.Items.Add("-Select One-");
                cmbCommodity6.Items.Add("-Select One-");
                // dfCommodityId is joined straight into the condition. A result of "0" is shown as
                // "-Select One-".
                str = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + dfCommodityId);
                // formLoaded is true only around this assignment, so the change handler queries
                // item groups for the default commodity this one time and then goes quiet again.
                formLoaded = true;
                cmbCommodity.Text = (str == "0") ? "-Select One-" : str;
                formLoaded = false;
                // Tag keeps the starting commodity, and cmbCommodity6 is set to show the same one.
                cmbCommodity.Tag = cmbCommodity.Text;
                cmbCommodity6.Text = cmbCommodity.Text;

                // Adds "1" to "4" (the bound 5 is excluded) before applying the rate type read
                // earlier into Tag.
                for (int i = 1; i < 5; i++)
                {
                    cmbRateType.Items.Add(i.ToString());
                }
                cmbRateType.Text = cmbRateType.Tag.ToString();

                // Each logical drive root, such as "C:\", becomes a choice of printing medium.
                String[] pathArr = System.IO.Directory.GetLogicalDrives();
                for (int i = 0; i < pathArr.Length; i++)
                {
                    cmbPrintingMedia.Items.Add(pathArr[i]);
                }
                cmbPrinterMfg.Items.Add("TVS/TSC");
                cmbPrinterMfg.Items.Add("Zebra/Zenpert");

                // From here values come from the configuration file; a missing key yields null,
                // and the Equals calls on str then throw and end the load in the outer catch.
                cmbPrintingMedia.Text = ConfigurationManager.AppSettings["printingMedia"];
                str = ConfigurationManager.AppSettings["barCodePrice00"];
                chkPrice00.Checked = (str.Equals("1"));
                str = ConfigurationManager.AppSettings["dos2Usb2"];
                chkDos2Usb.Checked = (str.Equals("1"));
                btnRepairPrinter.Enabled = chkDos2Usb.Checked;
                lblServer.Text = "Printer Server Name [This PC:" + Environment.MachineName + "]";

                txtStartX.Text = ConfigurationManager.AppSettings["barCodeStartX"];
                txtStartY.Text = ConfigurationManager.AppSettings["barCodeStartY"];
                txtStartX2.Text = ConfigurationManager.AppSettings["barCode2ndX"];
                txtBarHeight.Text = ConfigurationManager.AppSettings["barCodeHeight"];
                txtBarWidth.Text = ConfigurationManager.AppSettings["barCodeWidth"];

                cmbPrinterMfg.Text = ConfigurationManager.AppSettings["xtraSettings4"];
                // These Tags keep a copy of each value exactly as loaded.
                txtProdHeight.Tag = txtProdHeight.Text;
                txtProdWidth.Tag = txtProdWidth.Text;
                txtStartX.Tag = txtStartX.Text;
                txtStartY.Tag = txtStartY.Text;
                txtBarWidth.Tag = txtBarWidth.Text;
                txtBarHeight.Tag = txtBarHeight.Text;
                txtProdFont.Tag = txtProdFont.Text;
                txtCoFont.Tag = txtCoFont.Text;
                txtSpace3.Tag = txtSpace3.Text;
                // Any printer make without "Zebra" in its text, including an empty one, takes the
                // second branch: Zebra locks fonts and bar height but opens MRP size, while the
                // other branch locks heights and widths but opens MRP font.
                if(cmbPrinterMfg.Text.Contains("Zebra"))
                {
                    btnPrintZebra.Visible = true;
                    txtProdFont.ReadOnly = true; txtCoFont.ReadOnly = true;
                    txtBarHeight.ReadOnly = true;
                    txtLine31f.ReadOnly = true;
                    txtLine32f.ReadOnly = true;
                    txtLine41f.ReadOnly = true;
                    txtLine42f.ReadOnly = true;
                    txtMrpWidth.ReadOnly = false;
                    txtMrpHeight.ReadOnly = false;
                }
                else
                {
                    btnPrintTvs.Visible = true;
                    txtProdHeight.ReadOnly = true; txtProdWidth.ReadOnly = true;
                    txtCoHeight.ReadOnly = true; txtCoWidth.ReadOnly = true;
                    txtBarWidth.ReadOnly = true;
                    txtMrpFont.ReadOnly = false;
                    txtLine31h.ReadOnly = true; txtLine31w.ReadOnly = true;
                    txtLine32h.ReadOnly = true; txtLine32w.ReadOnly = true;
                    txtLine41h.ReadOnly = true; txtLine41w.ReadOnly = true;
                    txtLine42h.ReadOnly = true; txtLine42w.ReadOnly = true;
                }

                str = ConfigurationManager.AppSettings["barCodeLabels"];
                // int.Parse throws on a missing or non-numeric value, which ends the load in the
                // outer catch; a number outside 1 to 4 checks no option.
                switch (int.Parse(str))
                {
                    case 1: opt1.Checked = true; break;
                    case 2: opt2.Checked = true; break;
                    case 3: opt3.Checked = true; break;
                    case 4: opt4.Checked = true; break;
                }

                // The port and media values as loaded are kept in fields, and the server and share
                // values in Tags.
                txtPrinterPort.Text = ConfigurationManager.AppSettings["printerPort2"]; oldPrinterPort = txtPrinterPort.Text;
                txtPrintServer.Text = ConfigurationManager.AppSettings["printerServer2"]; txtPrintServer.Tag = txtPrintServer.Text;
                txtPrintShare.Text = ConfigurationManager.AppSettings["printerShare2"]; txtPrintShare.Tag = txtPrintShare.Text;
                oldprintingMedia = cmbPrintingMedia.Text;

                // tabPage3 is removed on every load that reaches this line.
                tabControl1.TabPages.Remove(tabPage3);
                // DbModule.rensalin picks between the two background images, all read from the
                // Images folder under the startup path; a missing file throws and skips the
                // product list below.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + ((!DbModule.rensalin) ? "veltenex2.jpg" : "frntlogo3.jpg"));
                pictureBox1.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\Barcode1.jpg");
                pictureBox2.Image = pictureBox1.Image; pctBar2.Image = pictureBox1.Image;
                pictureBox3.Image = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\bill6.jpg");
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
                // Only a login user id of 1 or less can edit this field.
                txtPrintCodeWithBarPgm.ReadOnly = DbModule.loginUserId > 1;

                txtItem.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtItem.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // productList is attached before it is filled, so items added below are read from
                // the same collection object.
                txtItem.AutoCompleteCustomSource = productList;
                
                // Takes only items with positive expdays, once each and in name order, for the
                // item autocomplete.
                cmdT.CommandText = "select distinct item from itemsMaster where expdays>0 order by item";
                SqlDataReader dst = cmdT.ExecuteReader(); mainPgbar.Value = 150;
                while (dst.Read()) productList.Add(dst[0].ToString());
                dst.Close();
            }
            catch (Exception ex) { }

            // Grid styling sits outside the try, so it runs even when loading the settings stopped
            // partway.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn dc in g1.Columns) dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.RowsDefaultCellStyle.ForeColor = Color.Black;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            g6.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            g6.BackgroundColor = BackColor;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // A null Tag means the load stopped before barXtraPage was read, and the tab is then
            // removed just as it is for "0".
            if (txtNameInPrint.Tag == null || txtNameInPrint.Tag.ToString().Equals("0")) tabControl1.TabPages.Remove(tabPage6);
                        
            label58.Text = "\nIf USB Connection is Used to Connect Printer,\n1. Share the Printer as  PRINTER2\n2. Type your PC Name && Share Name Correctly\n3. Put TICK against [USB Connection]\n4. Close this Page && Open, then Click [Repair Printer]\n 5. Restart Computer\n\nNote: If Your PC Name contains hiphen [-], Remove TICK against [Edit Share].\nThen, in the Application folder, Edit NetSet2 [R/Mouse Click File->Select Edit] File && and Manually type PCName\\ShareName";
            lblHelp2.Text = "[Your PC Name: "+Environment.MachineName+"]\n\n1. Ensure Vertical Gap between Labels in the format 3,0, is given\n\n2. Place Label edge && Cutting Blade edge at Equal Points\n\n3. Ensure LAN Adapter is Installed [Open Network && Sharing Centre, See One/More LAN Adapter is Listed]\n\n\n[TROUBLE SHOOTING?\n1. Open Command Prompt\n2. Type E: press EnterKey\n3. Type COPY baroutdoc.txt \\\\printpc.example\\PRINTER2 press EnterKey]\n\na. If File not Found Message comes, then Try with D:\nb. Network Location not Found, then Restart Computer";

            // formLoaded stays true from here on, so a commodity the user picks refills the item
            // groups.
            formLoaded = true;
            // Shown only when the login user id is 1 or less.
            TextBox3.Visible = (DbModule.loginUserId > 1) ? false : true;
            mainPgbar.Visible = false;
        }

        #region ComboEvents

        /// <summary>
        /// Refills cmbItemGroup with the item groups of the chosen commodity whose names start with
        /// the text in txtItemGroup.
        /// </summary>
        private void cmbCommodity_SelectedIndexChanged(Object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // False during the load except around the default commodity assignment, and in that
            // case the bar stays visible until Load hides it.
            if (formLoaded)
            {
                try
                {
                    // Both values go in as parameters; txtItemGroup " Bis " becomes "Bis%", which
                    // matches groups starting with "Bis". Only the second column is read below.
                    String str = "SELECT 'ig' 'ftype',itemGroup 'fentry' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity) and itemGroup like @pItemGroup";
                    cmdT.CommandText = str;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pCommodity", cmbCommodity.Text);
                    cmdT.Parameters.AddWithValue("@pItemGroup", txtItemGroup.Text.Trim() + "%");
                    SqlDataReader dst = cmdT.ExecuteReader();
                    cmbItemGroup.Items.Clear(); mainPgbar.Value = 125;
                    while (dst.Read())
                    {
                        cmbItemGroup.Items.Add(dst[1].ToString());
                    }
                    dst.Close();
                    cmbItemGroup.Items.Add("-Select One-");
                    // With exactly one group the list holds two items and the group at index 0 is
                    // selected; otherwise the placeholder at the end is chosen, so three groups
                    // give four items and index 3, and no groups give index 0.
                    cmbItemGroup.SelectedIndex = (cmbItemGroup.Items.Count == 2) ? 0 : cmbItemGroup.Items.Count - 1;
                }
                catch (Exception ex)
                {

                }
                // Runs only when formLoaded is true.
                mainPgbar.Visible = false;
            }
        }

        #endregion ComboEvents

        /// <summary>
        /// Hands the whole repair to DbModule.repairPrinter; Load enables this button only when the
        /// USB box was ticked from configuration.
        /// </summary>
        private void btnRepairPrinter_Click(object sender, EventArgs e)
        {
            DbModule.repairPrinter();
        }
    }
}
