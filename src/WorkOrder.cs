/*
 * Declares the state of the WorkOrder form: a few private integer and boolean flags, one static
 * integer shared by every instance, three SQL command slots, and a long list of Windows Forms
 * controls, tab pages and layout panels, plus the Dispose override that releases the component
 * container. Because the class is partial, these members join any other partial declarations of
 * WorkOrder to make one type, so a field declared here is visible to all of them. The reference
 * fields have no initializers, so each one starts as null. Any code that uses a control or command
 * has to run after that object has been created and assigned.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ADODB;
using System.Net.Mail;
namespace Welsaren
{
	public partial class WorkOrder : System.Windows.Forms.Form
	{
		/// <summary>
		/// The explicit zero is the same as the default for an int field, so this initializer and
		/// the ones below it only make the starting value visible. They do not change it.
		/// </summary>
		private int clickedId = 0;
		private int clickedSrcId = 0;
		/// <summary>
		/// sl and sl6 start at zero again for every new WorkOrder, because instance field
		/// initializers run each time a constructor runs.
		/// </summary>
		private int sl = 0;
		private int sl6 = 0;
        /// <summary>
        /// Being static, this single value is shared by every WorkOrder instance and can be reached
        /// as WorkOrder.pageInstance. Unlike the instance fields, it is not reset when another form
        /// is created; it keeps whatever was last written to it.
        /// </summary>
        public static int pageInstance=0;
        /// <summary>
        /// With no access modifier these three fields are private. They start null, so each must be
        /// assigned a SqlCommand before its members are used, or a NullReferenceException is
        /// thrown. The fully qualified name and the using directive above name the same type.
        /// </summary>
        System.Data.SqlClient.SqlCommand cmdR, cmdW, cmdT;
        /// <summary>
        /// With no access modifier this field is private. Like the other bool fields here, it is
        /// false on each new instance until something sets it.
        /// </summary>
        bool fromCustNo = false;
        bool askB4SavingIm = false;
        /// <summary>
        /// The extra spaces only affect layout. The field is private and stays null until a
        /// progress bar is assigned to it.
        /// </summary>
        private ToolStripProgressBar          mainPgbar;
        /// <summary>
        /// This declaration holds two fields, and each initializer belongs only to the name before
        /// it, so both flags start false.
        /// </summary>
        bool entryNoSearchActive = false,showNextSlNo=false;
        bool showCustomerListOnLetter = false;
        bool formLoaded = false;

        /// <summary>
        /// Disposing this container disposes every component registered in it. Dispose below does
        /// this only when the container exists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// From here on, each control field is private and null until an instance is created and
        /// assigned to it. Reading one earlier, for example cmbEmpNo.Text, throws a
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbEmpNo;
        private System.Windows.Forms.ComboBox cmbWorkType;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.TextBox txtOldEntryNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtContactPhone;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtEntryNo;
        private System.Windows.Forms.Label lblEntryNo;
		/// <summary>
		/// A ToolTip is a component, not a control. If it is built with the components container it
		/// is disposed together with that container; otherwise it is not part of the Controls tree.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbCustomer;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// A DateTimePicker's Value includes the time of day. Comparing only dates needs
        /// Value.Date; otherwise two pickers set to the same day can compare as unequal.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Button cmdOldSearch;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblContactName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBuiltAmount;
        private System.Windows.Forms.Label lblBuiltAmount;
        private System.Windows.Forms.TextBox txtEstimate;
        private System.Windows.Forms.Label lblDesignCost;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Button btnMasters;
        private System.Windows.Forms.TextBox txtAllowedDays;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnNewArea;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblDetails3;
        private System.Windows.Forms.TextBox txtPenalty;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtXtraDays;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox cmbWorkStatus3;
        private System.Windows.Forms.TextBox txtRemarks3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbEmpNo3;
        private System.Windows.Forms.Label lblEmployee3;
        private System.Windows.Forms.DateTimePicker dtpDate3;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label25;		
		private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnWinPrint;
        private System.Windows.Forms.Button btnAdd3;
        private System.Windows.Forms.CheckBox chkDesignRemove;
        private System.Windows.Forms.Button btnDesign;
        /// <summary>
        /// An OpenFileDialog is a component rather than a control, so it never sits in a Controls
        /// collection and is not disposed together with the form's child controls. It is released
        /// through the components container or by an explicit Dispose call.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog opnDesignFile;
        private System.Windows.Forms.TextBox txtDesignFile;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Label lblHelp2;
        /// <summary>
        /// This is a separate dialog object, so its settings, such as Filter, InitialDirectory and
        /// the last chosen FileName, are independent of opnDesignFile.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog opnDesignFile2;
        /// <summary>
        /// A TableLayoutPanel arranges its child controls in rows and columns. Controls placed
        /// inside it belong to its Controls collection and are disposed when the panel is disposed.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.TextBox txtContractAmt;
        private System.Windows.Forms.Label lblContractAmt;
        /// <summary>
        /// The tab page fields are not declared in numeric order. Field order has no effect on tab
        /// order on screen, which follows the order pages are added to the TabControl's TabPages
        /// collection.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnSowDesign;
        private System.Windows.Forms.Label lblDetails2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpFromDate3;
        /// <summary>
        /// A LinkLabel raises LinkClicked when its link area is clicked. Code that reacts to the
        /// link subscribes to that event.
        /// </summary>
        private System.Windows.Forms.LinkLabel lnkCustomer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWorkSite;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtCustNo;
        /// <summary>
        /// A CheckBox's Checked property is false on a new instance until it is set. Code that
        /// reads it before the form is shown sees that initial value.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNewWork;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnExcel5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnAdd5;
        private System.Windows.Forms.TextBox txtRemarks5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbEmpNo5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbStatus5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label26;
        /// <summary>
        /// This is another date picker. Its Value is never empty, so reading it always returns some
        /// date even if the user never touched it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDate5;
        private System.Windows.Forms.TextBox txtTotal5;
        private System.Windows.Forms.DateTimePicker dtpStatusDate5;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnWoNo5;
        private System.Windows.Forms.TextBox txtWoNo5;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TableLayoutPanel tabMiddle5;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnX5;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblAmount5;
        private System.Windows.Forms.Label lblEmployee5;
        private System.Windows.Forms.TextBox txtEntryNo5;
        private System.Windows.Forms.Button btnEntryNo5;
        private System.Windows.Forms.Label lblEntryNo5;
        private System.Windows.Forms.CheckBox chkAuto5;
        private System.Windows.Forms.Label lblDetails5;
        private System.Windows.Forms.TextBox txtSlNo5;
        private System.Windows.Forms.TextBox txtParticulars5;
        private System.Windows.Forms.TextBox txtAmount5;
        private System.Windows.Forms.Button btnEdit5;
        private System.Windows.Forms.Button btnRemove5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnClear5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TextBox txtRemarks6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbExpAc6;
        private System.Windows.Forms.ComboBox cmbCreditAc6;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnWoNo6;
        private System.Windows.Forms.TextBox txtEntryNo6;
        private System.Windows.Forms.TextBox txtWoNo6;
        private System.Windows.Forms.Button btnEntryNo6;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.DateTimePicker dtpDate6;
        private System.Windows.Forms.Label lblEntryNo6;
        private System.Windows.Forms.CheckBox chkAuto6;
        private System.Windows.Forms.Label lblDetails6;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnExcel6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button btnAdd6;
        private System.Windows.Forms.Button btnEdit6;
        private System.Windows.Forms.Button btnRemove6;
        private System.Windows.Forms.Button btnClear6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtAmount6;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DataGridView g62;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TableLayoutPanel tabMain7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.TextBox txtWoNo7;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label lblDetails7;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.DataGridView g72;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.CheckBox chkLabourDays7;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.LinkLabel lnkWorkType;
        private System.Windows.Forms.TextBox txtTax5;
        private System.Windows.Forms.TextBox txtGrandTotal5;
        private System.Windows.Forms.Label lblTax5;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEntryNo8;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtEntryNo82;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.DateTimePicker dtpFromDate8;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.DateTimePicker dtpToDate8;
        /// <summary>
        /// Buttons report presses through their Click event. Until a handler is attached, clicking
        /// one does nothing beyond the default visual response.
        /// </summary>
        private System.Windows.Forms.Button btnSearch8;
        private System.Windows.Forms.Button btnOk8;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// A ComboBox can return -1 from SelectedIndex and null from SelectedItem when nothing is
        /// chosen, so code reading a selection has to allow for both.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbCustomer8;
        private System.Windows.Forms.Button btnExcel2;
        private System.Windows.Forms.TableLayoutPanel tabMain8;
        private System.Windows.Forms.DataGridView g8;
        private System.Windows.Forms.Label lblMargin6;
        private System.Windows.Forms.Label lblGp6;
        private System.Windows.Forms.DataGridView g82;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblToal82;
        private System.Windows.Forms.ComboBox cmbSpplier8;
        private System.Windows.Forms.TextBox txtEntryNo83;
        private System.Windows.Forms.Button btnSearch82;
        private System.Windows.Forms.Label lblToal8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button btnPdf5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtFixedLine;
        private System.Windows.Forms.Button btnSubWork;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.ComboBox cmbSchedule7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Button btnOk7;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnCategory2XtraName;
        private System.Windows.Forms.Label label55;
        /// <summary>
        /// A TextBox's Text is an empty string rather than null when nothing has been typed.
        /// Converting it to a number needs a parse that can fail, such as int.TryParse.
        /// </summary>
        private System.Windows.Forms.TextBox txtCostSheetRows;
        private System.Windows.Forms.CheckBox chkHsnRackTabShowProducts;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        /// <summary>
        /// This is the last control field. Like all the others, it is null until constructed.
        /// </summary>
        private System.Windows.Forms.Button btnPrint6;

		/// <summary>
		/// Form calls this override with disposing set to true from Dispose() and false from its
		/// finalizer. The branch below touches other managed objects only when disposing is true,
		/// because in the finalizer they may already have been collected.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call reaches this block. The finalizer path skips it, so
			// components is not touched in that path.
			if( disposing )
			{
				// The container stays null when nothing created it, for example when the form
				// holds no components that need one. Without this check, Dispose would throw a
				// NullReferenceException.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// This call runs last and in both paths, so the Form base class can dispose its child
			// controls and release its window handle after the components container has been
			// released.
			base.Dispose( disposing );
		}
    }
}
