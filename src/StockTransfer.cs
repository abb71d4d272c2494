/*
 * Declares the controls and private state fields of the StockTransfer form as one part of a
 * partial class, and releases the form's component container when the form is disposed. None of
 * the control fields gets a value here, so each starts as null. The boolean, integer and float
 * fields start at the defaults written beside them, or at the language default where none is
 * written. Dispose is the only method declared here: it frees the container, if there is one, and
 * then hands over to the Form base class.
 */
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;
using System.Xml.XPath;
namespace Welsaren
{
	public partial class StockTransfer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds components added to it. Dispose frees it only when it is non-null, so a form that
		/// never creates it can still be disposed.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.DataGridView g1;
		private System.Windows.Forms.ListView lvwDetails;
		private System.Windows.Forms.Label lblSl;
		private System.Windows.Forms.TextBox txtSl;
		private System.Windows.Forms.Label lblIc;
		private System.Windows.Forms.TextBox txtIc;
		private System.Windows.Forms.Label lblCy;
		private System.Windows.Forms.TextBox txtCy;
		private System.Windows.Forms.Label lblAm;
		private System.Windows.Forms.Label lblEy;
		private System.Windows.Forms.TextBox txtAm;
		private System.Windows.Forms.Label lblRt;
		private System.Windows.Forms.Label lblBh;
		private System.Windows.Forms.TextBox txtRt;
		private System.Windows.Forms.Label lblQy;
		private System.Windows.Forms.TextBox txtQy;
		private System.Windows.Forms.TextBox txtIt;
		private System.Windows.Forms.Label lblIt;
		private System.Windows.Forms.Button cmdPlus;
		private System.Windows.Forms.CheckBox chkExpired;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.ComboBox cmbParty;
		private System.Windows.Forms.Label lblRefNo;
		private System.Windows.Forms.TextBox txtEntryNo;
		private System.Windows.Forms.Button btnSearchReceipt;
		private System.Windows.Forms.Button btnAddReceipt;
		private System.Windows.Forms.Label lblUt;
		private System.Windows.Forms.TextBox txtUt;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.Button btnEditReceipt;
		private System.Windows.Forms.TextBox txtRemarks;
		private System.Windows.Forms.CheckBox chkAuto;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnRemoveReceipt;
		private System.Windows.Forms.Button btnExcel;
		private System.Windows.Forms.TextBox txtEy;
		private System.Windows.Forms.ListView lvwBatchNos;
		private System.Windows.Forms.Label lblLogOn;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.TextBox txtCc;
		private System.Windows.Forms.Label lblCc;
		private System.Windows.Forms.Label lblHover;
		private System.Windows.Forms.DataGridView g2;
		private System.Windows.Forms.RadioButton optNameS;
		private System.Windows.Forms.RadioButton optPartNo;
		private System.Windows.Forms.RadioButton optCode;
		private System.Windows.Forms.Label lblDmg;
		private System.Windows.Forms.TextBox txtDmg;
		private System.Windows.Forms.TextBox txtBh;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TableLayoutPanel tabMain;
		private System.Windows.Forms.TableLayoutPanel tabTop;
		private System.Windows.Forms.TableLayoutPanel tabMiddle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TableLayoutPanel tabBottom;
		private System.Windows.Forms.Label lblClose;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtTime;
		private System.Windows.Forms.Label lblStock;
		private System.Windows.Forms.Label lblStock0;
		private System.Windows.Forms.CheckBox chkZeroStock;
		private System.Windows.Forms.ToolTip toolTip3;
		private System.Windows.Forms.RadioButton optNameM;

		private int g1R, g1C;

		/// <summary>
		/// Has no initializer, so the array reference is null until an array is assigned to it.
		/// </summary>
		private LinkLabel[] lnk;

		private int sl;
		/// <summary>
		/// Starts false explicitly; as a bool field it would be false by default anyway.
		/// </summary>
		private bool formLoaded = false;
		private bool askB4SavingIm;
		private bool medicalStore;
		private bool enterKeyPressed;
		private bool receipt;
		private System.Windows.Forms.ToolStripProgressBar mainPgbar;
		private System.Windows.Forms.Label lblParty;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbRateType;
		private System.Windows.Forms.Button btnSearchTransfer;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btnEditTransfer;
		private System.Windows.Forms.Button btnAddTransfer;
		private System.Windows.Forms.Button btnRemoveTransfer;
		private System.Windows.Forms.Label lblInvNo;
		private System.Windows.Forms.TextBox txtInvNo;
		private System.Windows.Forms.Button btnInvNo;
		private System.Windows.Forms.Label lblInvDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtTx;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.TextBox txtHeading;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtAddRs;
		private System.Windows.Forms.TextBox txtLessRs;
		private System.Windows.Forms.Label lblNewQty;
		private System.Windows.Forms.TextBox txtNewQty;
		private System.Windows.Forms.CheckBox chkAutoCalculateTax;
		#region Methods

		/// <summary>
		/// Called with disposing true from an explicit Dispose, and with false from finalization.
		/// Only the true path touches the managed container. Both paths reach the base call, so
		/// Form's own cleanup runs either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Both conditions are needed. Skipping the disposing test would touch managed objects
			// during finalization. Skipping the null test would throw a NullReferenceException
			// when no container was created.
			if (disposing && components != null) {
				components.Dispose();
			}
			// Runs after the container is freed and outside the if, so it runs whether or not the
			// container existed.
			base.Dispose(disposing);
		}
		#endregion
		private bool listViewActive;
		private bool searchActive;
		/// <summary>
		/// Both counters start at zero. With the shown code alone they keep that value.
		/// </summary>
		private int noOfOldItems=0,expiryAlertDays=0;
		private bool changes;
		/// <summary>
		/// Only saleOnNoStock starts true. The other three flags on this line start false.
		/// </summary>
		private bool collectTax=false, showTaxSeperately=false, saleOnNoStock=true,searchProductListOnCc=false;
		/// <summary>
		/// All three flags start false.
		/// </summary>
		private bool copyClicked=false,showPartNo=false, materialIssueOnRequestOnly = false;
        private bool purInvSingleOut = false;
        private bool materialReceivedByEmployee = false;
		/// <summary>
		/// A float starting at 0; the f suffix is not needed because the integer literal converts
		/// implicitly.
		/// </summary>
		private float astRate=0;
		/// <summary>
		/// Starts false, so nothing shown here enables it.
		/// </summary>
		private bool duplicateAllowed = false;
	}
}
