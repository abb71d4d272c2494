/*
 * A Windows Forms screen for keeping group records: code, name, profit %, discount %, less-to-MRP
 * %, and two Y/N flags. It reads and writes them only through stored procedures on the shared
 * DbModule.con. Load builds a read command and a write command, reads the medicalStore setting and
 * fills the grid. A grid click copies a row into the editors and sets clickedId. OK and Edit then
 * save through one transaction, which can also reprice items, and Remove deletes after a
 * server-side check. clickedId is the shared state that decides between add and edit mode; each
 * successful save or removal reloads the grid and returns to add mode.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
namespace Welsaren {
 public class Commodities:Form {
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.DataGridView g1;
  private System.Windows.Forms.Button btnExit;
  private System.Windows.Forms.Button btnEdit;
  private System.Windows.Forms.Button btnAdd;
  private System.Windows.Forms.Button btnRemove;
  private System.Windows.Forms.Label label8;
  private System.Windows.Forms.TextBox txtCommodity;
  private System.Windows.Forms.Label label2;
  private System.Windows.Forms.TextBox txtCode;
  private System.Windows.Forms.GroupBox groupBox3;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.TextBox txtProfit;
  private System.Windows.Forms.CheckBox chkProfit;
  private System.Windows.Forms.Label label3;
  private System.Windows.Forms.GroupBox gpb4;
  private System.Windows.Forms.Label lblHelp;
  private System.Windows.Forms.CheckBox chkInventory;
  private System.Windows.Forms.CheckBox chkCCmust;
  private System.Windows.Forms.Button btnHelp;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
  private System.Windows.Forms.TextBox txtDiscount;
  private System.Windows.Forms.Label label4;
  private System.Windows.Forms.Label label5;
  private System.Windows.Forms.TextBox txtDiscountM;

  /// <summary>
  /// Set once in Load from the select_entryValue setting; it picks the pharmacy or general help
  /// texts.
  /// </summary>
  bool medicalStore;
  /// <summary>
  /// Read command used for the setting, the grid query and the deletion check; it is created in
  /// Load, so showItems must not run before Load.
  /// </summary>
  SqlCommand cmdR;
  /// <summary>
  /// Write command; for saves it is bound to a transaction, for deletes it runs without one.
  /// </summary>
  SqlCommand cmdW;
  /// <summary>
  /// clickedRow is set on each row click. clickedId stays 0 while nothing is selected, and it is
  /// reset to 0 after each save or removal, and after a refused removal.
  /// </summary>
  int clickedRow;
  int clickedId;

  protected override void Dispose(bool disposing) {
   if(disposing && components!=null)
    components.Dispose();
   base.Dispose(disposing);
  }
  /// <summary>
  /// Builds the layout: editors across the top, the grid, flags, buttons, and a help panel on the
  /// left. Discount and less-to-MRP reuse the profit box's Enter/Leave/KeyPress handlers, and
  /// KeyPreview lets the form see F1 and F11 first.
  /// </summary>
  private void InitializeComponent() {
   DataGridViewCellStyle headerStyle=new DataGridViewCellStyle();
   DataGridViewCellStyle cellStyle=new DataGridViewCellStyle();
   DataGridViewCellStyle rowHeaderStyle=new DataGridViewCellStyle();
   g1=new DataGridView();
   btnExit=new Button();
   btnEdit=new Button();
   btnAdd=new Button();
   btnRemove=new Button();
   tableLayoutPanel3=new TableLayoutPanel();
   label1=new Label();
   txtProfit=new TextBox();
   label2=new Label();
   txtCode=new TextBox();
   label8=new Label();
   txtCommodity=new TextBox();
   txtDiscount=new TextBox();
   label4=new Label();
   label5=new Label();
   txtDiscountM=new TextBox();
   tableLayoutPanel4=new TableLayoutPanel();
   btnHelp=new Button();
   groupBox3=new GroupBox();
   tableLayoutPanel2=new TableLayoutPanel();
   label3=new Label();
   tableLayoutPanel5=new TableLayoutPanel();
   chkInventory=new CheckBox();
   chkCCmust=new CheckBox();
   chkProfit=new CheckBox();
   gpb4=new GroupBox();
   lblHelp=new Label();
   tableLayoutPanel1=new TableLayoutPanel();
   ((System.ComponentModel.ISupportInitialize)g1).BeginInit();
   tableLayoutPanel3.SuspendLayout();
   tableLayoutPanel4.SuspendLayout();
   groupBox3.SuspendLayout();
   tableLayoutPanel2.SuspendLayout();
   tableLayoutPanel5.SuspendLayout();
   gpb4.SuspendLayout();
   tableLayoutPanel1.SuspendLayout();
   SuspendLayout();
   // g1
   headerStyle.Alignment=DataGridViewContentAlignment.MiddleLeft;
   headerStyle.BackColor=SystemColors.Control;
   headerStyle.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular,GraphicsUnit.Point,0);
   headerStyle.ForeColor=SystemColors.WindowText;
   headerStyle.SelectionBackColor=SystemColors.Highlight;
   headerStyle.SelectionForeColor=SystemColors.HighlightText;
   headerStyle.WrapMode=DataGridViewTriState.True;
   g1.ColumnHeadersDefaultCellStyle=headerStyle;
   g1.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   cellStyle.Alignment=DataGridViewContentAlignment.MiddleLeft;
   cellStyle.BackColor=SystemColors.Window;
   cellStyle.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular,GraphicsUnit.Point,0);
   cellStyle.ForeColor=SystemColors.ControlText;
   cellStyle.SelectionBackColor=SystemColors.Highlight;
   cellStyle.SelectionForeColor=SystemColors.HighlightText;
   cellStyle.WrapMode=DataGridViewTriState.False;
   g1.DefaultCellStyle=cellStyle;
   g1.Dock=DockStyle.Fill;
   g1.Location=new Point(4,70);
   g1.Name="g1";
   rowHeaderStyle.Alignment=DataGridViewContentAlignment.MiddleLeft;
   rowHeaderStyle.BackColor=SystemColors.Control;
   rowHeaderStyle.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Regular,GraphicsUnit.Point,0);
   rowHeaderStyle.ForeColor=SystemColors.WindowText;
   rowHeaderStyle.SelectionBackColor=SystemColors.Highlight;
   rowHeaderStyle.SelectionForeColor=SystemColors.HighlightText;
   rowHeaderStyle.WrapMode=DataGridViewTriState.True;
   g1.RowHeadersDefaultCellStyle=rowHeaderStyle;
   g1.Size=new Size(611,331);
   g1.TabIndex=66;
   g1.CellClick+=new DataGridViewCellEventHandler(g1_CellClick);
   // btnExit
   btnExit.Dock=DockStyle.Fill;
   btnExit.Font=new Font("Microsoft Sans Serif",18F,FontStyle.Bold,GraphicsUnit.Point,0);
   btnExit.ForeColor=Color.Maroon;
   btnExit.Location=new Point(547,3);
   btnExit.Margin=new Padding(1);
   btnExit.Name="btnExit";
   btnExit.Size=new Size(61,42);
   btnExit.TabIndex=70;
   btnExit.Text="X";
   btnExit.UseVisualStyleBackColor=true;
   btnExit.Click+=new EventHandler(btnExit_Click);
   // btnEdit
   btnEdit.Dock=DockStyle.Fill;
   btnEdit.Font=new Font("Microsoft Sans Serif",9.75F,FontStyle.Regular,GraphicsUnit.Point,0);
   btnEdit.Location=new Point(155,3);
   btnEdit.Margin=new Padding(1);
   btnEdit.Name="btnEdit";
   btnEdit.Size=new Size(86,42);
   btnEdit.TabIndex=68;
   btnEdit.Text="&Edit";
   btnEdit.UseVisualStyleBackColor=true;
   btnEdit.Click+=new EventHandler(btnEdit_Click);
   // btnAdd
   tableLayoutPanel4.SetColumnSpan(btnAdd,2);
   btnAdd.Dock=DockStyle.Fill;
   btnAdd.Font=new Font("Microsoft Sans Serif",14.25F,FontStyle.Bold,GraphicsUnit.Point,0);
   btnAdd.Location=new Point(3,3);
   btnAdd.Margin=new Padding(1);
   btnAdd.Name="btnAdd";
   btnAdd.Size=new Size(117,42);
   btnAdd.TabIndex=67;
   btnAdd.Text="&OK [F1]";
   btnAdd.UseVisualStyleBackColor=true;
   btnAdd.Click+=new EventHandler(btnAdd_Click);
   // btnRemove
   btnRemove.Dock=DockStyle.Fill;
   btnRemove.Font=new Font("Microsoft Sans Serif",9.75F,FontStyle.Regular,GraphicsUnit.Point,0);
   btnRemove.Location=new Point(276,3);
   btnRemove.Margin=new Padding(1);
   btnRemove.Name="btnRemove";
   btnRemove.Size=new Size(86,42);
   btnRemove.TabIndex=71;
   btnRemove.Text="&Remove";
   btnRemove.UseVisualStyleBackColor=true;
   btnRemove.Click+=new EventHandler(btnRemove_Click);
   // tableLayoutPanel3
   tableLayoutPanel3.CellBorderStyle=TableLayoutPanelCellBorderStyle.Single;
   tableLayoutPanel3.ColumnCount=5;
   tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,10F));
   tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,40F));
   tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,15F));
   tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,16F));
   tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,19F));
   tableLayoutPanel3.Controls.Add(label1,2,0);
   tableLayoutPanel3.Controls.Add(txtProfit,2,1);
   tableLayoutPanel3.Controls.Add(label2,0,0);
   tableLayoutPanel3.Controls.Add(txtCode,0,1);
   tableLayoutPanel3.Controls.Add(label8,1,0);
   tableLayoutPanel3.Controls.Add(txtCommodity,1,1);
   tableLayoutPanel3.Controls.Add(txtDiscount,3,1);
   tableLayoutPanel3.Controls.Add(label4,3,0);
   tableLayoutPanel3.Controls.Add(label5,4,0);
   tableLayoutPanel3.Controls.Add(txtDiscountM,4,1);
   tableLayoutPanel3.Dock=DockStyle.Fill;
   tableLayoutPanel3.Location=new Point(1,1);
   tableLayoutPanel3.Margin=new Padding(0);
   tableLayoutPanel3.Name="tableLayoutPanel3";
   tableLayoutPanel3.RowCount=2;
   tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent,50F));
   tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent,50F));
   tableLayoutPanel3.Size=new Size(617,65);
   tableLayoutPanel3.TabIndex=0;
   // label1
   label1.AutoSize=true;
   label1.Dock=DockStyle.Fill;
   label1.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
   label1.Location=new Point(308,1);
   label1.Margin=new Padding(0);
   label1.Name="label1";
   label1.Size=new Size(91,31);
   label1.TabIndex=71;
   label1.Text="Profit [%]";
   label1.TextAlign=ContentAlignment.MiddleCenter;
   // txtProfit
   txtProfit.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
   txtProfit.Location=new Point(309,34);
   txtProfit.Margin=new Padding(1);
   txtProfit.MaxLength=6;
   txtProfit.Name="txtProfit";
   txtProfit.Size=new Size(89,20);
   txtProfit.TabIndex=70;
   txtProfit.Text="0.00";
   txtProfit.TextAlign=HorizontalAlignment.Center;
   txtProfit.Leave+=new EventHandler(txtProfit_Leave);
   txtProfit.KeyPress+=new KeyPressEventHandler(txtProfit_KeyPress);
   txtProfit.Enter+=new EventHandler(txtProfit_Enter);
   // label2
   label2.AutoSize=true;
   label2.Dock=DockStyle.Fill;
   label2.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
   label2.Location=new Point(1,1);
   label2.Margin=new Padding(0);
   label2.Name="label2";
   label2.Size=new Size(61,31);
   label2.TabIndex=67;
   label2.Text="* Code";
   label2.TextAlign=ContentAlignment.MiddleCenter;
   // txtCode
   txtCode.Dock=DockStyle.Fill;
   txtCode.Location=new Point(2,34);
   txtCode.Margin=new Padding(1);
   txtCode.MaxLength=6;
   txtCode.Name="txtCode";
   txtCode.Size=new Size(59,20);
   txtCode.TabIndex=66;
   txtCode.TextAlign=HorizontalAlignment.Center;
   txtCode.KeyPress+=new KeyPressEventHandler(txtCode_KeyPress);
   // label8
   label8.AutoSize=true;
   label8.Dock=DockStyle.Fill;
   label8.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
   label8.Location=new Point(63,1);
   label8.Margin=new Padding(0);
   label8.Name="label8";
   label8.Size=new Size(244,31);
   label8.TabIndex=69;
   label8.Text="* Group Name";
   label8.TextAlign=ContentAlignment.MiddleCenter;
   // txtCommodity
   txtCommodity.Dock=DockStyle.Fill;
   txtCommodity.Location=new Point(64,34);
   txtCommodity.Margin=new Padding(1);
   txtCommodity.MaxLength=50;
   txtCommodity.Name="txtCommodity";
   txtCommodity.Size=new Size(242,20);
   txtCommodity.TabIndex=68;
   txtCommodity.TextAlign=HorizontalAlignment.Center;
   // txtDiscount
   txtDiscount.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
   txtDiscount.Location=new Point(401,34);
   txtDiscount.Margin=new Padding(1);
   txtDiscount.MaxLength=6;
   txtDiscount.Name="txtDiscount";
   txtDiscount.Size=new Size(95,20);
   txtDiscount.TabIndex=70;
   txtDiscount.Text="0.00";
   txtDiscount.TextAlign=HorizontalAlignment.Center;
   txtDiscount.Leave+=new EventHandler(txtProfit_Leave);
   txtDiscount.KeyPress+=new KeyPressEventHandler(txtProfit_KeyPress);
   txtDiscount.Enter+=new EventHandler(txtProfit_Enter);
   // label4
   label4.AutoSize=true;
   label4.Dock=DockStyle.Fill;
   label4.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
   label4.Location=new Point(400,1);
   label4.Margin=new Padding(0);
   label4.Name="label4";
   label4.Size=new Size(97,31);
   label4.TabIndex=71;
   label4.Text="Discount [%]";
   label4.TextAlign=ContentAlignment.MiddleCenter;
   // label5
   label5.AutoSize=true;
   label5.Dock=DockStyle.Fill;
   label5.Font=new Font("Microsoft Sans Serif",8.25F,FontStyle.Bold,GraphicsUnit.Point,0);
   label5.Location=new Point(498,1);
   label5.Margin=new Padding(0);
   label5.Name="label5";
   label5.Size=new Size(118,31);
   label5.TabIndex=71;
   label5.Text="Less to MRP for Rate 1 [%]";
   label5.TextAlign=ContentAlignment.MiddleCenter;
   // txtDiscountM
   txtDiscountM.Anchor=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;
   txtDiscountM.Location=new Point(499,34);
   txtDiscountM.Margin=new Padding(1);
   txtDiscountM.MaxLength=6;
   txtDiscountM.Name="txtDiscountM";
   txtDiscountM.Size=new Size(116,20);
   txtDiscountM.TabIndex=70;
   txtDiscountM.Text="0.00";
   txtDiscountM.TextAlign=HorizontalAlignment.Center;
   txtDiscountM.Leave+=new EventHandler(txtProfit_Leave);
   txtDiscountM.KeyPress+=new KeyPressEventHandler(txtProfit_KeyPress);
   txtDiscountM.Enter+=new EventHandler(txtProfit_Enter);
   // tableLayoutPanel4
   tableLayoutPanel4.CellBorderStyle=TableLayoutPanelCellBorderStyle.Inset;
   tableLayoutPanel4.ColumnCount=10;
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,5F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,15F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,5F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,15F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,5F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,15F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,5F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,15F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,10F));
   tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,10F));
   tableLayoutPanel4.Controls.Add(btnExit,9,0);
   tableLayoutPanel4.Controls.Add(btnHelp,7,0);
   tableLayoutPanel4.Controls.Add(btnRemove,5,0);
   tableLayoutPanel4.Controls.Add(btnEdit,3,0);
   tableLayoutPanel4.Controls.Add(btnAdd,0,0);
   tableLayoutPanel4.Dock=DockStyle.Fill;
   tableLayoutPanel4.Location=new Point(4,464);
   tableLayoutPanel4.Name="tableLayoutPanel4";
   tableLayoutPanel4.RowCount=1;
   tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent,100F));
   tableLayoutPanel4.Size=new Size(611,48);
   tableLayoutPanel4.TabIndex=73;
   // btnHelp
   btnHelp.Dock=DockStyle.Fill;
   btnHelp.Font=new Font("Microsoft Sans Serif",9.75F,FontStyle.Regular,GraphicsUnit.Point,0);
   btnHelp.Location=new Point(397,3);
   btnHelp.Margin=new Padding(1);
   btnHelp.Name="btnHelp";
   btnHelp.Size=new Size(86,42);
   btnHelp.TabIndex=72;
   btnHelp.Text="&Help?";
   btnHelp.UseVisualStyleBackColor=true;
   btnHelp.Click+=new EventHandler(btnHelp_Click);
   // groupBox3
   groupBox3.BackColor=Color.Transparent;
   groupBox3.Controls.Add(tableLayoutPanel2);
   groupBox3.Dock=DockStyle.Fill;
   groupBox3.Location=new Point(294,3);
   groupBox3.Name="groupBox3";
   groupBox3.Size=new Size(625,565);
   groupBox3.TabIndex=74;
   groupBox3.TabStop=false;
   // tableLayoutPanel2
   tableLayoutPanel2.CellBorderStyle=TableLayoutPanelCellBorderStyle.Single;
   tableLayoutPanel2.ColumnCount=1;
   tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,100F));
   tableLayoutPanel2.Controls.Add(tableLayoutPanel4,0,4);
   tableLayoutPanel2.Controls.Add(tableLayoutPanel3,0,0);
   tableLayoutPanel2.Controls.Add(label3,0,5);
   tableLayoutPanel2.Controls.Add(g1,0,1);
   tableLayoutPanel2.Controls.Add(tableLayoutPanel5,0,2);
   tableLayoutPanel2.Controls.Add(chkProfit,0,3);
   tableLayoutPanel2.Dock=DockStyle.Fill;
   tableLayoutPanel2.Location=new Point(3,16);
   tableLayoutPanel2.Margin=new Padding(0);
   tableLayoutPanel2.Name="tableLayoutPanel2";
   tableLayoutPanel2.RowCount=6;
   tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent,12.12121F));
   tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent,62.62626F));
   tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent,5.050505F));
   tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent,5.050505F));
   tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent,10.10101F));
   tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent,5.050505F));
   tableLayoutPanel2.Size=new Size(619,546);
   tableLayoutPanel2.TabIndex=0;
   // label3
   label3.AllowDrop=true;
   label3.Dock=DockStyle.Fill;
   label3.Font=new Font("Microsoft Sans Serif",9F,FontStyle.Regular,GraphicsUnit.Point,0);
   label3.Location=new Point(4,516);
   label3.Name="label3";
   label3.Size=new Size(611,29);
   label3.TabIndex=74;
   label3.Text="Sales Rates will be calculated automatically for every New Item Purchased, on the Profit Rate [%] given here..";
   label3.TextAlign=ContentAlignment.MiddleLeft;
   // tableLayoutPanel5
   tableLayoutPanel5.ColumnCount=2;
   tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,70F));
   tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,30F));
   tableLayoutPanel5.Controls.Add(chkInventory,1,0);
   tableLayoutPanel5.Controls.Add(chkCCmust,0,0);
   tableLayoutPanel5.Dock=DockStyle.Fill;
   tableLayoutPanel5.Location=new Point(1,405);
   tableLayoutPanel5.Margin=new Padding(0);
   tableLayoutPanel5.Name="tableLayoutPanel5";
   tableLayoutPanel5.RowCount=1;
   tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent,100F));
   tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute,27F));
   tableLayoutPanel5.Size=new Size(617,27);
   tableLayoutPanel5.TabIndex=74;
   // chkInventory
   chkInventory.Anchor=AnchorStyles.Top|AnchorStyles.Right;
   chkInventory.AutoSize=true;
   chkInventory.Checked=true;
   chkInventory.CheckState=CheckState.Checked;
   chkInventory.Location=new Point(544,3);
   chkInventory.Name="chkInventory";
   chkInventory.Size=new Size(70,17);
   chkInventory.TabIndex=76;
   chkInventory.Text="Inventory";
   chkInventory.UseVisualStyleBackColor=true;
   // chkCCmust
   chkCCmust.AutoSize=true;
   chkCCmust.Location=new Point(3,3);
   chkCCmust.Name="chkCCmust";
   chkCCmust.Size=new Size(172,17);
   chkCCmust.TabIndex=75;
   chkCCmust.Text="MIC/Catelogue No Compulsory";
   chkCCmust.UseVisualStyleBackColor=true;
   // chkProfit
   chkProfit.AutoSize=true;
   chkProfit.Dock=DockStyle.Fill;
   chkProfit.Location=new Point(4,436);
   chkProfit.Name="chkProfit";
   chkProfit.Size=new Size(611,21);
   chkProfit.TabIndex=72;
   chkProfit.Text="Change Sales Rates based on Purchase Rates [Exisitng Items] with this Proft [%]";
   chkProfit.UseVisualStyleBackColor=true;
   // gpb4
   gpb4.BackColor=Color.Transparent;
   gpb4.Controls.Add(lblHelp);
   gpb4.Dock=DockStyle.Fill;
   gpb4.Font=new Font("Microsoft Sans Serif",9.75F,FontStyle.Bold,GraphicsUnit.Point,0);
   gpb4.Location=new Point(3,3);
   gpb4.Name="gpb4";
   gpb4.Size=new Size(285,565);
   gpb4.TabIndex=75;
   gpb4.TabStop=false;
   gpb4.Text="Inventory Help";
   // lblHelp
   lblHelp.AutoSize=true;
   lblHelp.Font=new Font("Microsoft Sans Serif",9F,FontStyle.Regular,GraphicsUnit.Point,0);
   lblHelp.Location=new Point(10,19);
   lblHelp.Name="lblHelp";
   lblHelp.Size=new Size(36,15);
   lblHelp.TabIndex=68;
   lblHelp.Text="Help:";
   // tableLayoutPanel1
   tableLayoutPanel1.BackColor=Color.Transparent;
   tableLayoutPanel1.ColumnCount=3;
   tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,30F));
   tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,65F));
   tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,5F));
   tableLayoutPanel1.Controls.Add(gpb4,0,0);
   tableLayoutPanel1.Controls.Add(groupBox3,1,0);
   tableLayoutPanel1.Dock=DockStyle.Fill;
   tableLayoutPanel1.Location=new Point(0,0);
   tableLayoutPanel1.Name="tableLayoutPanel1";
   tableLayoutPanel1.RowCount=1;
   tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent,100F));
   tableLayoutPanel1.Size=new Size(972,571);
   tableLayoutPanel1.TabIndex=69;
   // Commodities
   AutoScaleDimensions=new SizeF(6F,13F);
   AutoScaleMode=AutoScaleMode.Font;
   AutoValidate=AutoValidate.EnablePreventFocusChange;
   BackColor=Color.FromArgb(196,222,232);
   ClientSize=new Size(972,571);
   Controls.Add(tableLayoutPanel1);
   KeyPreview=true;
   Name="Commodities";
   Text="Group Names";
   Load+=new EventHandler(Commodities_Load);
   KeyDown+=new KeyEventHandler(Commodities_KeyDown);
   ((System.ComponentModel.ISupportInitialize)g1).EndInit();
   tableLayoutPanel3.ResumeLayout(false);
   tableLayoutPanel3.PerformLayout();
   tableLayoutPanel4.ResumeLayout(false);
   groupBox3.ResumeLayout(false);
   tableLayoutPanel2.ResumeLayout(false);
   tableLayoutPanel2.PerformLayout();
   tableLayoutPanel5.ResumeLayout(false);
   tableLayoutPanel5.PerformLayout();
   gpb4.ResumeLayout(false);
   gpb4.PerformLayout();
   tableLayoutPanel1.ResumeLayout(false);
   ResumeLayout(false);
  }

  /// <summary>
  /// Two-decimal pattern used by the Leave handler, e.g. 7 becomes "7.00".
  /// </summary>
  string fmtStr="{0:0.00}";

  public Commodities() {
   InitializeComponent();
   this.DoubleBuffered = true;
  }
  /// <summary>
  /// Adds one extended style bit to the base form's window creation parameters; it applies when the
  /// handle is created, alongside DoubleBuffered.
  /// </summary>
  protected override CreateParams CreateParams {
    get {
      CreateParams cp = base.CreateParams;
      cp.ExStyle |= 0x02000000;
      return cp;
    }
  }
  private void Commodities_Load(object sender,EventArgs e) {
   cmdR=new SqlCommand();
   cmdR.Connection=DbModule.con;
   cmdW=new SqlCommand();
   cmdW.Connection=DbModule.con;
   cmdR.CommandType=CommandType.StoredProcedure;
   cmdW.CommandType=CommandType.StoredProcedure;

   txtCode.CharacterCasing=CharacterCasing.Upper;
   txtCommodity.CharacterCasing=CharacterCasing.Upper;

   // ExecuteScalar returns the stored setting; only the text "1" turns pharmacy mode on.
   cmdR.CommandText="select_entryValue";
   cmdR.Parameters.Clear();
   cmdR.Parameters.Add("@pFEntry",SqlDbType.VarChar,40).Value="medicalStore";
   medicalStore=cmdR.ExecuteScalar().ToString()=="1"?true:false;

   // The grid must be bound before the column settings below, since its columns come from the
   // query result.
   showItems();
   g1.EditMode=DataGridViewEditMode.EditProgrammatically;
   g1.ColumnHeadersDefaultCellStyle.WrapMode=DataGridViewTriState.False;
   g1.ColumnHeadersDefaultCellStyle.Font=new Font("Microsoft Sans Serif",8,FontStyle.Bold);
   g1.BackgroundColor=BackColor;
   g1.RowsDefaultCellStyle.BackColor=Color.Bisque;
   g1.AlternatingRowsDefaultCellStyle.BackColor=Color.Beige;
   g1.CellBorderStyle=DataGridViewCellBorderStyle.None;
   g1.DefaultCellStyle.SelectionBackColor=Color.Orange;
   g1.DefaultCellStyle.SelectionForeColor=Color.Yellow;
   g1.ColumnHeadersDefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;

   // Column positions are fixed by the query: 0 serial, 1 id (hidden), 2 code, 3 name, 4 profit, 5
   // compulsory flag, 6 inventory, 7 discount, 8 less-to-MRP; the click handler reads the same
   // indices.
   g1.Columns[0].Width=30;
   g1.Columns[1].Visible=false;
   g1.Columns[2].Width=40;
   g1.Columns[3].Width=180;
   g1.Columns[3].HeaderText="Group Name";
   g1.Columns[6].HeaderText="Inventory";
   g1.Columns[4].HeaderText="Profit[%]";
   g1.Columns[8].HeaderText="Less/MRP";

   g1.Columns[4].Width=55;
   g1.Columns[5].Width=55;
   g1.Columns[6].Width=55;
   g1.Columns[7].Width=55;
   g1.Columns[8].Width=55;
   g1.Columns[0].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
   g1.Columns[2].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
   g1.Columns[4].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
   g1.Columns[5].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
   g1.Columns[6].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;

   if(medicalStore) {
    gpb4.Text="Pharmacy Help";
    lblHelp.Text="Start with (1) Group Names (2) Categories\n                 (3) Product Names\n\n"+
                 "[Group Names]\nAll Items/Products/Services broadly classified into\ndifferent Groups.\n\n"+
                 "[Category Names]\nEntries under Groups are further classified naturally\ninto different Categories/Brand Names\n"+
                 "Eg., Dolo is a Category/Brand Name,\nIvuBrofen is another Category/Brand Name\n\n"+
                 "[Product Names]\nIndividual Items under a Category are referred to as\nProducts   Eg., Dolo 500, Dolo 650,\n"+
                 "IvuBrofen 200, IvuBrofen 400 and so on.\n\n"+
                 "Product Names used in Purchases,Sales,Services,\nStock Transfer,Stock Receipt,Materia Request etc etc";
   }
   else {
    lblHelp.Text="Start with (1) Group Names (2) Categories\n                 (3) Product Names\n\n"+
                 "[Group Names]\nAll Items/Products/Services broadly classified into\ndifferent Groups.\n\n"+
                 "[Category Names]\nEntries under Groups are further classified naturally\ninto different Categories\n"+
                 "Eg., Coaxial Cable is a Category,\nFOC is another Category, similarly FOC Connector\n\n"+
                 "[Product Names]\nIndividual Items under a Category are referred to as\nProducts   Eg., Coaxial Cable 5MM,\n"+
                 "Coaxial Cable 10MM and so on.\n\n"+
                 "Product Names used in Purchases,Sales,Services,\nStock Transfer,Stock Receipt,Materia Request etc etc";
   }
   btnAdd.Enabled=true;
   btnEdit.Enabled=false;
   btnRemove.Enabled=false;
   try {
    // The image file is chosen by DbModule.rensalin; if the file is missing, the exception is
    // ignored and the form keeps its plain color.
    BackgroundImage=Image.FromFile(Application.StartupPath+"\\Images\\"+(!DbModule.rensalin?"veltenex2.jpg":"frntlogo3.jpg"));
   }
   catch(Exception) {
   }
  }
  private void g1_CellClick(object sender,DataGridViewCellEventArgs e) {
   try {
    // Skips header clicks (-1) and the trailing new-row placeholder: with 5 data rows, RowCount is
    // 6 and only indices 0–4 load.
    if(e.RowIndex>=0 && e.RowIndex<g1.RowCount-1) {
     txtCommodity.Text=g1.CurrentRow.Cells[3].Value.ToString();
     txtCode.Text=g1.CurrentRow.Cells[2].Value.ToString();
     // Values are reformatted to two decimals, e.g. 12.5 shows as "12.50".
     txtProfit.Text=string.Format("{0:0.00}",float.Parse(g1.CurrentRow.Cells[4].Value.ToString()));
     // Flags are stored as "Y"/"N"; any other value leaves the box unchecked.
     chkCCmust.Checked=g1.CurrentRow.Cells[5].Value.ToString().Equals("Y")?true:false;
     chkInventory.Checked=g1.CurrentRow.Cells[6].Value.ToString().Equals("Y")?true:false;
     txtDiscount.Text=string.Format("{0:0.00}",float.Parse(g1.CurrentRow.Cells[7].Value.ToString()));
     txtDiscountM.Text=string.Format("{0:0.00}",float.Parse(g1.CurrentRow.Cells[8].Value.ToString()));
     clickedRow=e.RowIndex;
     clickedId=int.Parse(g1.CurrentRow.Cells[1].Value.ToString());
     btnAdd.Enabled=false;
     btnEdit.Enabled=true;
     btnRemove.Enabled=true;
    }
   }
   catch(Exception) {
   }
  }
  /// <summary>
  /// Serves both add and edit; edit calls it with btnEdit as sender, so the empty-selection guard
  /// only applies to the Edit button.
  /// </summary>
  private void btnAdd_Click(object sender,EventArgs e) {
   if(sender==btnEdit && clickedId==0) {
    MessageBox.Show("No Items Selected to Change..");
    return;
   }
   if(txtCode.Text.Trim()=="" || txtCommodity.Text.Trim()=="")
    return;
   // The transaction is on the shared connection, so cmdW must carry it; a command without it
   // fails on that connection while the transaction is open.
   SqlTransaction myTran=DbModule.con.BeginTransaction();
   cmdW.Transaction=myTran;

   try {
    cmdW.CommandText="add_edit_commodity";
    cmdW.Parameters.Clear();
    // 0 while nothing is selected, otherwise the id of the clicked row.
    cmdW.Parameters.Add("@pCyId",SqlDbType.SmallInt).Value=clickedId;
    cmdW.Parameters.Add("@pCommodity",SqlDbType.VarChar).Value=txtCommodity.Text.Trim();
    cmdW.Parameters.Add("@pCode",SqlDbType.VarChar).Value=txtCode.Text.Trim();
    // An empty box is sent as "0"; otherwise the box text is sent as typed.
    cmdW.Parameters.Add("@pProfit",SqlDbType.Float).Value=txtProfit.Text.Equals("")?"0":txtProfit.Text;
    cmdW.Parameters.Add("@pCcMust",SqlDbType.VarChar).Value=chkCCmust.Checked?"Y":"N";
    cmdW.Parameters.Add("@pInventory",SqlDbType.VarChar).Value=chkInventory.Checked?"Y":"N";
    cmdW.Parameters.Add("@pDiscount",SqlDbType.Float).Value=txtDiscount.Text.Equals("")?"0":txtDiscount.Text;
    cmdW.Parameters.Add("@pDiscountM",SqlDbType.Float).Value=txtDiscountM.Text.Equals("")?"0":txtDiscountM.Text;
    cmdW.ExecuteNonQuery();
    // Repricing runs in the same transaction, so a failure here also rolls back the group save.
    if(chkProfit.Checked) {
     cmdW.CommandText="update_itemsBatchStock_sp1_from_category_profit";
     cmdW.Parameters.Clear();
     cmdW.Parameters.Add("@pCyId",SqlDbType.SmallInt).Value=clickedId;
     cmdW.Parameters.Add("@pProfit",SqlDbType.Float).Value=txtProfit.Text.Equals("")?"0":txtProfit.Text;
     cmdW.ExecuteNonQuery();
    }
    myTran.Commit();
    MessageBox.Show("OK..");
    showItems();
    txtCommodity.Text="";
    txtCode.Text="";
    txtProfit.Text="0.00";
    txtDiscount.Text="0.00";
    txtDiscountM.Text="0.00";
    clickedId=0;
    btnAdd.Enabled=true;
    btnEdit.Enabled=false;
    btnRemove.Enabled=false;
   }
   catch(Exception x) {
    myTran.Rollback();
    // A duplicate is recognized by the unique constraint's name appearing in the exception text;
    // every other error gets a generic message.
    if(x.ToString().Contains("UQ__commodities"))
     MessageBox.Show("Category Name/Code Already Exists..",txtCommodity.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
    else
     MessageBox.Show("Error occured, Try again..");
   }
  }
  private void btnClear_Click(object sender,EventArgs e) {
   clearAll();
  }
  /// <summary>
  /// The reserved check runs before the shared save routine, so F1 in edit mode is blocked too.
  /// </summary>
  private void btnEdit_Click(object sender,EventArgs e) {
   if(reservedSelected()) {
    MessageBox.Show("MAN POWER/EQUIPMENTS Cannot be Modified..","Reserved Entry!",MessageBoxButtons.OK,MessageBoxIcon.Error);
    return;
   }
   btnAdd_Click(sender,e);
  }
  /// <summary>
  /// Checks both the typed name and the stored name of the selected row. E.g. if row id 3 is "MAN
  /// POWER" and the box now says "LABOUR", the grid lookup still finds "MAN POWER" and returns
  /// true. Typing a reserved name into a new entry is blocked as well.
  /// </summary>
  private bool reservedSelected() {
   string name=txtCommodity.Text;
   if(clickedId>0) {
    foreach(DataGridViewRow r in g1.Rows) {
     if(!r.IsNewRow && Convert.ToString(r.Cells[1].Value)==clickedId.ToString())
      name=Convert.ToString(r.Cells[3].Value);
    }
   }
   return txtCommodity.Text.Equals("MAN POWER") || txtCommodity.Text.Equals("EQUIPMENTS") || name.Equals("MAN POWER") || name.Equals("EQUIPMENTS");
  }
  private void showItems() {
   SqlDataAdapter adapS=new SqlDataAdapter();
   DataSet dS=new DataSet();
   try {
    cmdR.CommandText="select_Commodities_All";
    cmdR.Parameters.Clear();
    // "A" is the inventory filter value used for the full list.
    cmdR.Parameters.Add("@pInventory",SqlDbType.VarChar).Value="A";
    adapS.SelectCommand=cmdR;
    adapS.Fill(dS);
    g1.DataSource=dS.Tables[0];
    // Overwrites the serial column with 1-based numbers; RowCount-1 leaves out the new-row
    // placeholder. If the query fails, the exception is swallowed and the grid keeps its previous
    // data.
    for(int i=0;i<g1.RowCount-1;i++)
     g1.Rows[i].Cells[0].Value=(i+1).ToString();
   }
   catch(Exception) {
   }
  }
  private void btnExit_Click(object sender,EventArgs e) {
   try {
    // Expects a Tag like "text;4": the first slot of CModule.displayorder equal to 4 is zeroed. A
    // null Tag throws, its message is shown, and the form still closes.
    string[] tagParts=this.Tag.ToString().Split(';');
    int m;
    if(tagParts.Length>1 && int.TryParse(tagParts[1],out m)) {
     for(int i=0;i<CModule.displayorder.Length;i++) {
      if(CModule.displayorder[i]==int.Parse(tagParts[1])) {
       CModule.displayorder[i]=0;
       break;
      }
     }
    }
   }
   catch(Exception x) {
    MessageBox.Show(x.Message);
   }
   Close();
  }
  private void btnRemove_Click(object sender,EventArgs e) {
   string chk="N";
   if(reservedSelected()) {
    MessageBox.Show("MAN POWER/EQUIPMENTS Cannot be REMOVED....","Reserved Entry!",MessageBoxButtons.OK,MessageBoxIcon.Error);
    return;
   }
   // Needs a selected row and two confirmations before anything is sent to the server.
   if(txtCommodity.Text=="" || txtCode.Text=="" || clickedId<=0 || MessageBox.Show("Delete Category?",txtCommodity.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes)
    return;
   if(MessageBox.Show("Are you sure?",txtCommodity.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
    try {
     cmdR.CommandText="check_itemsCommodity_entries_for_deletion";
     cmdR.Parameters.Clear();
     cmdR.Parameters.Add("@pCyId",SqlDbType.Int).Value=clickedId;
     // The check procedure returns "Y" only when the group may be deleted; any other result
     // refuses removal.
     chk=cmdR.ExecuteScalar().ToString();
     if(chk=="Y") {
      cmdW.CommandText="delete_itemsCommodity";
      cmdW.Parameters.Clear();
      cmdW.Parameters.Add("@pCyId",SqlDbType.Int).Value=clickedId;
      cmdW.ExecuteNonQuery();
      MessageBox.Show(txtCommodity.Text+ " Removed..");
      showItems();
      txtCommodity.Text="";
      txtCode.Text="";
      txtProfit.Text="0.00";
      clickedId=0;
      txtDiscount.Text="0.00";
      txtDiscountM.Text="0.00";
     }
     else
      MessageBox.Show("One/more entries exist[s], Cannot be REMOVED..",txtCommodity.Text, MessageBoxButtons.OK,MessageBoxIcon.Error);
     // The buttons and the selection go back to add mode even when removal was refused, so OK
     // then adds a group. The text boxes keep the refused group.
     clickedId=0;
     btnAdd.Enabled=true;
     btnEdit.Enabled=false;
     btnRemove.Enabled=false;
    }
    catch(Exception) {
    }
   }
  }
  /// <summary>
  /// Resets only code, name and selection; the numeric boxes and buttons are left as they are.
  /// </summary>
  private void clearAll() {
   try {
    txtCode.Text="";
    txtCommodity.Text="";
    txtCode.Focus();
    clickedId=0;
   }
   catch(Exception) {
   }
  }

  /// <summary>
  /// Enter moves to the name box. Only letters and control keys get through, and with upper casing
  /// set in Load, codes end up as capital letters, up to 6.
  /// </summary>
  private void txtCode_KeyPress(object sender,KeyPressEventArgs e) {
   if(e.KeyChar=='\r') {
    txtCommodity.Focus();
    return;
   }
   if(!char.IsLetter(e.KeyChar) && !char.IsControl(e.KeyChar))
    e.Handled=true;
  }
  /// <summary>
  /// Shared by the three numeric boxes: digits, backspace and one dot pass. E.g. with "12.5"
  /// already typed, another '.' is swallowed.
  /// </summary>
  private void txtProfit_KeyPress(object sender,KeyPressEventArgs e) {
   try {
    if(!char.IsDigit(e.KeyChar) && e.KeyChar!='\b' && Convert.ToString(e.KeyChar)!=".")
     e.Handled=true;
    else if(sender==txtProfit) {
     if(txtProfit.Text.Contains(".") && Convert.ToString(e.KeyChar)==".")
      e.Handled=true;
    }
    else if(sender==txtDiscount) {
     if(txtDiscount.Text.Contains(".") && Convert.ToString(e.KeyChar)==".")
      e.Handled=true;
    }
    else if(sender==txtDiscountM) {
     if(txtDiscountM.Text.Contains(".") && Convert.ToString(e.KeyChar)==".")
      e.Handled=true;
    }
   }
   catch(Exception) {
   }
  }
  /// <summary>
  /// Normalizes the box on exit: "" becomes "0.00" and "7" becomes "7.00". Text that can't be
  /// parsed, such as a lone ".", is left unchanged by the caught exception.
  /// </summary>
  private void txtProfit_Leave(object sender,EventArgs e) {
   try {
    if(sender==txtProfit) {
     if(txtProfit.Text.Equals(""))
      txtProfit.Text=string.Format(fmtStr,0);
     else
      txtProfit.Text=string.Format(fmtStr,float.Parse(txtProfit.Text));
    }
    else if(sender==txtDiscount) {
     if(txtDiscount.Text.Equals(""))
      txtDiscount.Text=string.Format(fmtStr,0);
     else
      txtDiscount.Text=string.Format(fmtStr,float.Parse(txtDiscount.Text));
    }
    else if(sender==txtDiscountM) {
     if(txtDiscountM.Text.Equals(""))
      txtDiscountM.Text=string.Format(fmtStr,0);
     else
      txtDiscountM.Text=string.Format(fmtStr,float.Parse(txtDiscountM.Text));
    }
   }
   catch(Exception) {
   }
  }
  /// <summary>
  /// Clears a zero value on entry, e.g. "0.00" becomes "", so typing starts fresh; nonzero values
  /// stay.
  /// </summary>
  private void txtProfit_Enter(object sender,EventArgs e) {
   try {
    if(sender==txtProfit) {
     if(float.Parse(txtProfit.Text)==0)
      txtProfit.Text="";
    }
    else if(sender==txtDiscount) {
     if(float.Parse(txtDiscount.Text)==0)
      txtDiscount.Text="";
    }
    else if(sender==txtDiscountM) {
     if(float.Parse(txtDiscountM.Text)==0)
      txtDiscountM.Text="";
    }
   }
   catch(Exception) {
   }
  }
  private void btnHelp_Click(object sender,EventArgs e) {
  // The example wording is picked by the pharmacy setting read in Load.
  string pharmacyMess=medicalStore?"(eg: Tablet,Injection,Syrup etc.)":"(eg: Provisions,H/w,Electical etc.)";
   string strMess="1. How to Add a new Group Name"+pharmacyMess+" ?\n\n (i) Type in details of the Group Name"+
                  "\n\n(ii) Then Click OK\n\n\n2. How to Update existing details of a Group Name?\n\n(i) Select S# of the corresponding Group Name, make changes."+
                  "\n\n(ii)Then Click Edit.\n\n\n3. How to Remove a Group Name from the list?\n\n(i) Follow steps of 2(i).\n\n(ii) Then Click Remove"+
                  "\n\n[for Vehicle Spares & Services, Code-Name must be VH-Vechles, SP-Spares,SV-Services, then only Print work correctly]";
   MessageBox.Show(strMess,"[Help]?");
  }
  /// <summary>
  /// F1 edits when a row is selected and adds otherwise; passing btnAdd as sender skips the
  /// Edit-only guard, since clickedId is nonzero there anyway. F11 opens help.
  /// </summary>
  private void Commodities_KeyDown(object sender,KeyEventArgs e) {
   try {
    if(e.KeyCode==Keys.F1)
     if(clickedId!=0) btnEdit_Click(btnAdd,e); else btnAdd_Click(btnAdd,e);
    else if(e.KeyCode==Keys.F11)
     btnHelp_Click(sender,e);
   }
   catch(Exception) {
   }
  }
 }
}
