namespace Welsaren
{
    partial class ItemGroupManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        #endregion
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btRemove;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button cmdExcel;
        private System.Windows.Forms.Button btChange;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkBhMust;
        private System.Windows.Forms.Label lblCode1;
        private System.Windows.Forms.CheckBox chkMrpSale;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.DateTimePicker dtpWef;
        private System.Windows.Forms.Label lblWef;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtSalesTax;
        private System.Windows.Forms.ComboBox cmbSalesTax;
        private System.Windows.Forms.Label lblSchedule;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtIgCode;
        private System.Windows.Forms.TextBox txtItemGroup;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.ComboBox cmbCommodity;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSalesTax2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnAdd2;
        private System.Windows.Forms.Button btnEdit2;
        private System.Windows.Forms.Button btnRemove2;
        private System.Windows.Forms.Button btnExit2;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.Button btnHelp2;
        private System.Windows.Forms.TextBox txtHsnCode2;
        private System.Windows.Forms.TextBox txtSchedule2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSlNo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.TextBox txtItemGroup4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtE2bRate4;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtSL4;
        private System.Windows.Forms.TextBox txtCode4;
        private System.Windows.Forms.Button btnOK4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnHelp4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbCommodity4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TableLayoutPanel tabBatch;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.Button btnOk5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox txtItemGroup5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtSL5;
        private System.Windows.Forms.TextBox txtCode5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbCommodity5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtDiscountM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TableLayoutPanel tabMain6;
        private System.Windows.Forms.Button btnOK6;
        private System.Windows.Forms.TextBox txtItemGroup6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.DataGridView g6;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtSL6;
        private System.Windows.Forms.TextBox txtCode6;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbCommodity6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmbCommodity62;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtMin6;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtFree6;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button btnAllSame;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btnClear5;
        private System.Windows.Forms.TextBox txtRackNo5;
        private System.Windows.Forms.TextBox txtHsnCode5;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TableLayoutPanel tabMain7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnOk7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox chkProductList5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtDefCatLetter;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.CheckBox chkHsnRackTabShowProducts;
        private System.Windows.Forms.Label label30;
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtTaxRate5;
        private System.Windows.Forms.TextBox txtCessRate5;
        private System.Windows.Forms.DateTimePicker dtpWef5;
        private System.Windows.Forms.Button btnCessRate5;
        private System.Windows.Forms.Button btnWef5;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button btnCategory2XtraName;
        private System.Windows.Forms.ToolStripProgressBar mainPgbar;
        private System.Windows.Forms.TableLayoutPanel tabMain31;
        private System.Windows.Forms.TextBox txtItemGroup3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtContents;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSl3;
        private System.Windows.Forms.TextBox txtChemicals;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnHelp1;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSearch3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtChemicals2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtContents2;
        private System.Windows.Forms.Button btnChemicalSearch;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnSearch2;
        private System.Windows.Forms.DataGridView g32;
        private System.Windows.Forms.CheckBox chkTaxRate5;
        private System.Windows.Forms.ComboBox cmbSchedule7;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox chkUpdateRate1FromRate2;
        private System.Windows.Forms.CheckBox chkUpdateRate3FromRate4;
        private System.Windows.Forms.CheckBox chkUpdateLastBatch;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtProfit5;
    }
}
