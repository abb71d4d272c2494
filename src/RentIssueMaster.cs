/*
 * Holds the state and disposal logic of a Windows Forms window. It declares private references to
 * labels, text boxes, buttons, data grids, date pickers, combo boxes, check boxes, link labels,
 * layout panels, tab pages, a tool tip and a status strip with a progress bar, plus counters,
 * flags, float totals and SQL command fields grouped into regions. The using directives let
 * members of the class name SQL client, drawing, printing, PDF and spreadsheet types without
 * qualification. Dispose releases the components container only when disposing is true, then
 * always hands off to Form.Dispose. Value fields start at zero or false, and object references
 * start null.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Runtime;
using System.Reflection.Emit;
using System.Net.NetworkInformation;
using ExcelLibrary.SpreadSheet;
using System.Management;
using ExcelLibrary.CompoundDocumentFormat;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
        /// <summary>
        /// Container released by Dispose below; it stays null until something assigns it, and the
        /// null check in Dispose covers the case where it was never assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblDiscount;
        /// <summary>
        /// A ToolTip is a component rather than a control, so Dispose below releases it only if it
        /// has been registered in the components container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// The tab page fields below are named tabPage0 to tabPage7, but the names do not fix
        /// display order; a TabControl shows pages in the order of its TabPages collection, and a
        /// page's contents are visible only while it is selected.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage0;
        /// <summary>
        /// A TableLayoutPanel places each child control in a row and column cell, so moving a
        /// control means changing its cell position rather than its Location.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabTop0;
        private System.Windows.Forms.Button btnX0;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// TextBox fields hold text only; any numeric use needs parsing, and int.Parse on input
        /// such as "abc" throws FormatException, while int.TryParse returns false instead.
        /// </summary>
        private System.Windows.Forms.TextBox txtSL;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox txtRentFor;
        /// <summary>
        /// First of twelve DataGridView fields in this class: g1, g12, g2, g22, g3, g4, g42, g5,
        /// g52, g6, g7 and g72. Each grid shows rows only after code binds a data source to it or
        /// adds rows directly.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.DataGridView g12;
        private System.Windows.Forms.Label lblSaleTo;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        /// <summary>
        /// A LinkLabel reacts to clicks through its LinkClicked event, not through Click on a plain
        /// Label.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        /// <summary>
        /// A CheckBox starts with Checked false unless it is set otherwise, so any branch that
        /// reads it sees false on a freshly created form.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPrintVoucherReceipt2;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblAcReload2;
        private System.Windows.Forms.Label lblAcReload;
        private System.Windows.Forms.Label lblAcName;
        private System.Windows.Forms.Label lblAcName2;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.Windows.Forms.Label lblAcDescription;
        private System.Windows.Forms.Label lblAcDescription2;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.LinkLabel linkLabel9;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblAcName3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblAcName4;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// Like the other TextBox fields, this one returns a string from Text, so a numeric gap
        /// value has to be parsed before it can be used in arithmetic.
        /// </summary>
        private System.Windows.Forms.TextBox txtPrintVoucherReceiptGap;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtSupPaymentEntriesFrom;
        private System.Windows.Forms.Label lblAcReload5;
        private System.Windows.Forms.Label lblAcName5;
        private System.Windows.Forms.Label lblAcDescription5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblAcName6;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lblAcName7;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lblAcName8;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label lblAcName9;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label lblAcName10;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblHelp0;
        /// <summary>
        /// A DateTimePicker's Value defaults to the current date and time at creation and must stay
        /// between its MinDate and MaxDate, or setting Value throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtTime;
        /// <summary>
        /// A ComboBox can hold a typed Text that matches none of its Items, so SelectedIndex is -1
        /// in that case.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSaleTo;
        private System.Windows.Forms.TextBox txtLetter;
        private System.Windows.Forms.TextBox txtCustNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Button btnSearchMob;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEmpNo;
        /// <summary>
        /// Both chkAuto here and chkAuto2 further down are independent CheckBox fields; changing
        /// one does not change the other unless code links them.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnX2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSL2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblItemName2;
        private System.Windows.Forms.TextBox txtCode2;
        private System.Windows.Forms.TextBox txtItemName2;
        private System.Windows.Forms.Label lblSaleTo2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtTime2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtIssueNo2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtpDate2;
        private System.Windows.Forms.TextBox txtReturn2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtTime22;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtQty2;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button btnEdit2;
        private System.Windows.Forms.Button btnClear2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtAdvance2;
        private System.Windows.Forms.DataGridView g22;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtAmount2;
        private System.Windows.Forms.DateTimePicker dtpDate22;
        private System.Windows.Forms.TextBox txtDur02;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDur2;
        private System.Windows.Forms.Label lblGrandTotal2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtBalance2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtLessRs2;
        private System.Windows.Forms.Label lblPayment2;
        private System.Windows.Forms.TextBox txtPayment2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtEntryNo2;
        private System.Windows.Forms.CheckBox chkAuto2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblDate23;
        private System.Windows.Forms.DateTimePicker dtpDate23;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtRemarks2;
        /// <summary>
        /// These three fields are Label controls despite their txt prefix, so the user cannot type
        /// into them; their Text changes only through assignment.
        /// </summary>
        private System.Windows.Forms.Label txtCustNo2;
        private System.Windows.Forms.Label txtSaleTo2;
        private System.Windows.Forms.Label txtPhone2;
        private System.Windows.Forms.Button btn24Hour;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBox txtName3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtItemName3;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TextBox txtName4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtItemName4;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.DateTimePicker dtpFrom4;
        private System.Windows.Forms.DateTimePicker dtpTo4;
        private System.Windows.Forms.DataGridView g42;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox txtName5;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.DateTimePicker dtpFrom5;
        private System.Windows.Forms.DateTimePicker dtpTo5;
        private System.Windows.Forms.DataGridView g52;
        private System.Windows.Forms.Label lblOsBalance2;
        private System.Windows.Forms.Button btnCustomer;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox cmbCategory6;
        private System.Windows.Forms.ComboBox cmbStatus6;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox txtEmpName;
        private System.Windows.Forms.Label lblOsBalance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox txtEmpNo2;
        private System.Windows.Forms.Label lblEmpName2;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TableLayoutPanel tabMain7;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TextBox txtName7;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox txtItemName7;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.DateTimePicker dtpFrom7;
        private System.Windows.Forms.DateTimePicker dtpTo7;
        private System.Windows.Forms.DataGridView g72;
        private System.Windows.Forms.TextBox txtHeading7;
        private System.Windows.Forms.Button btnExcel7;
        private System.Windows.Forms.TextBox txtHeading3;
        private System.Windows.Forms.Button btnExcel3;
        private System.Windows.Forms.Button btnExcel4;
        private System.Windows.Forms.TextBox txtHeading4;
        private System.Windows.Forms.Button btnExcel6;
        private System.Windows.Forms.TextBox txtHeading6;
        /// <summary>
        /// A ToolStripProgressBar is a ToolStripItem, not a Control; it appears only once it is
        /// added to a ToolStrip's Items, such as the StatusStrip declared next, and its Value must
        /// stay within Minimum and Maximum, 0 to 100 by default.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private System.Windows.Forms.StatusStrip mainSstip;

        /// <summary>
        /// Standard dispose pattern: disposing is true when called from the public Dispose or from
        /// Close on a modeless form, and false on the finalizer path, where managed members such as
        /// the components container must not be touched because they may already be finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed; skipping the disposing check would touch managed objects
            // from a finalizer, and skipping the null check would throw NullReferenceException
            // when no container was ever assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both branches so Form can release its window handle and child controls
            // whether or not the components container existed.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts at 0; as an instance field it keeps its value between event handlers for the
        /// whole life of the form.
        /// </summary>
        int clickedId = 0;
        /// <summary>
        /// Both totals start at 0 and are float, which carries about seven significant digits, so a
        /// sum such as 1234567.8 keeps only its first seven digits and adding 0.1f ten times does
        /// not give exactly 1.0f.
        /// </summary>
        float totalReceipts = 0, totalPayments = 0;
        #region Tab0 Contents

        
        /// <summary>
        /// The sl, sl0, sl22, sl2, sl4 and sl3 counters are separate int fields that each start at
        /// 0; the regions group them visually but do not scope them, so any member of the class can
        /// read or change any of them.
        /// </summary>
        int sl = 0;

        #endregion

        #region Tab1 Contents
        /// <summary>
        /// All three commands start null; a SqlCommand needs a Connection that is open before
        /// ExecuteReader, ExecuteNonQuery or ExecuteScalar runs. SqlCommand implements IDisposable
        /// but is not added to the components container, so the Dispose method above does not
        /// release these, and whatever creates them owns their disposal.
        /// </summary>
        SqlCommand cmdR, cmdW, cmdT;

        /// <summary>
        /// Independent of sl despite the similar name; resetting one leaves the other unchanged.
        /// </summary>
        int sl0 = 0;

        #endregion

        #region Tab2 Contents
        /// <summary>
        /// Starts at 0 like the other counters and is incremented or reset only by explicit
        /// assignment.
        /// </summary>
        int sl22 = 0;

        #endregion

        #region Tab3 Contents

        /// <summary>
        /// Not tied to sl22 or sl0; each counter keeps its own value.
        /// </summary>
        int sl2 = 0;

        #endregion

        #region Tab4 Contents

        /// <summary>
        /// Starts at 0; as an int, incrementing past int.MaxValue wraps to int.MinValue in the
        /// default unchecked context.
        /// </summary>
        int sl4 = 0;

        #endregion

        #region Tab5 Contents

        /// <summary>
        /// These three flags start false, so any check on them before they are set sees false;
        /// formLoaded in particular reads false until something assigns true.
        /// </summary>
        bool formLoaded = false;
        bool charity = false;
        bool showCustomerListOnLetter = false;

        #endregion

        #region Tab6 Contents

        /// <summary>
        /// Separate counter starting at 0, kept for the life of the form like the others.
        /// </summary>
        int sl3 = 0;

        #endregion

        /// <summary>
        /// Starts at 0 and sits outside the regions; like the counters it is an int that keeps its
        /// value between handlers.
        /// </summary>
        int g1R = 0;
        /// <summary>
        /// Starts false and keeps whatever value it is last given until the form is disposed.
        /// </summary>
        bool fromCustNo = false;
    }
}
