/*
 * Builds a period summary of cash and account movements for the transaction-summary form when the
 * second search button is clicked. The handler reads the date range, the selected user and the set
 * of transaction types held in g23.Tag, and may first save a manually entered opening cash
 * balance. It then assembles one T-SQL batch in which each selected type adds a single aggregate
 * SELECT, joined by UNION. The batch runs through the shared command cmdT, and its rows are copied
 * into grid g2 beneath an opening-balance row, while receipt and payment totals are added up for
 * grid g22's headers. Finally it prepares the close-login controls for the chosen user and selects
 * the first result row so its details load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlTypes;
using System.Net.Mail;
using System.Management;
using System.Drawing.Printing;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
    public partial class TransactionSummary : Form
    {
        #region btnSearch2
        /// <summary>
        /// Runs the whole search on the UI thread: reset the grid, fix the opening balance, build
        /// and run the summary query, fill g2 and its totals, then prepare the close-login option.
        /// Any exception raised inside the try block, whether from number parsing, the database or
        /// the grid, is shown in a message box and the progress bar is hidden; nothing is rethrown.
        /// Nothing past the grid reset happens unless a category is chosen.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            // The progress bar starts on a scale of 200 and moves to 25 and then 50 before the
            // query runs; after the query the scale is reset to the result row count plus 25.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            DataRow dr1;
            DataGridViewRow dGRw;
            SqlDataAdapter da1 = new SqlDataAdapter();
            DataSet ds1 = new DataSet();
            SqlDataAdapter da2 = new SqlDataAdapter();
            DataSet ds2 = new DataSet();
            decimal openingBalance = 0;

            // rwNo tracks the grid row being written and starts at the opening-balance row 0;
            // fromDt and toDt hold day offsets that only the edit-history branches use.
            int rwNo = -1, ndx = 0, fromDt = 0, toDt = 0;
            // The category id comes from the combo box Tag, not its text, and is parsed to an int
            // only when the running-balance method is used. It is read before the try block, so
            // the Tag must already hold a value when the button is clicked.
            string ctgId = cmbCategory2.Tag.ToString();

            // Both export buttons, this one and btnXLSub2 below, are disabled at the start of
            // every search, and this handler does not enable them again.
            btnPdfSub.Enabled = false;

            string strsel1 = "", strsel2 = "";
            bool hasBranch = false;
            TimeSpan tS;
            // tSale and tDebitAmt accumulate the receipt and payment columns of the rows that
            // count toward the grand total shown in g22's headers.
            decimal tSale = 0, tDebitAmt = 0;
            btnXLSub2.Enabled = false;

            // fromDt and toDt are whole days between each picker value and a fixed base date.
            // TimeSpan.Days truncates, so a picker value ten and a half days after the base gives
            // 10. These numbers are compared with the leading digits of lmydateId in the
            // edit-history branches.
            tS = dtpFrom2.Value.Subtract(DateTime.Parse("31-Dec-2010"));
            fromDt = tS.Days;
            tS = dtpTo2.Value.Subtract(DateTime.Parse("31-Dec-2010"));
            toDt = tS.Days;

            try
            {
                // Setting RowCount to 1 drops every row after the first, and setting it back to 25
                // adds empty rows, so results of an earlier search do not remain below the new
                // ones. Row 0 keeps its old values until it is rewritten below, which happens only
                // when a category is chosen.
                g2.RowCount = 1;
                g2.RowCount = 25;
                // While the placeholder text still shows in the category box, the search does
                // nothing beyond the grid reset and hiding the progress bar.
                if (!cmbCategory2.Text.Equals("-Select One-"))
                {
                    // When the running method is off and the typed opening balance differs
                    // numerically from the value kept in the Tag, the typed value is saved to
                    // registryTable. Comparing as floats makes entries such as 100 and 100.00
                    // equal, so reformatting alone triggers no update. Text that is not a number
                    // makes float.Parse throw, which ends the search in the catch block.
                    if ((chkRunningCbMethod.Checked == false) && float.Parse(txtOpCashBalance.Text).CompareTo(float.Parse(txtOpCashBalance.Tag.ToString())) != 0)
                    {//this is for manual opening entry of cash balance [Enable editing of txtOpCashBalance.ReadOnly=false]
                        cmdT.CommandText = "update registryTable set entryvalue=@pOpCashBalance WHERE fentry = 'todaysOpCashBalance'";
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pOpCashBalance", txtOpCashBalance.Text);
                        // The update runs on cmdT, the shared command, so its parameters are
                        // cleared before and after to leave nothing behind for the summary query.
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        // Copying the text into the Tag records it as the stored value, so
                        // repeating the search with the same entry does not write it again.
                        txtOpCashBalance.Tag = txtOpCashBalance.Text;
                    }//this is for manual opening entry of cash balance ends

                    // The opening balance either comes from DbModule.getOpeningBalance for the
                    // start date and category, or is the typed figure. The typed path uses
                    // decimal.Parse, so the text must be a valid decimal even though the check
                    // above parsed it as a float.
                    if (chkRunningCbMethod.Checked == true)
                        openingBalance = DbModule.getOpeningBalance(1, dtpFrom2.Value.ToLongDateString(), 1, int.Parse(ctgId), 0);
                    else
                        openingBalance = decimal.Parse(txtOpCashBalance.Text);

                    // The bounds are built as year-month-day without zero padding, so month 3 and
                    // day 7 end in -3-7. The time of day from the pickers is dropped, and the
                    // strings go into the batch as literals that SQL Server converts to
                    // smalldatetime at midnight.
                    string fromD = dtpFrom2.Value.Year + "-" + dtpFrom2.Value.Month + "-" + dtpFrom2.Value.Day;
                    string toD = dtpTo2.Value.Year + "-" + dtpTo2.Value.Month + "-" + dtpTo2.Value.Day;

                    mainPgbar.Value = 50;

                    #region dGridFill
                    // Row 0 always holds the opening balance: every cell is first set to 0.00,
                    // then the serial number 1, type 0 and the label are written over it.
                    rwNo = 0;
                    dGRw = g2.Rows[rwNo];
                    for (ndx = 0; ndx < g2.ColumnCount; ndx++)
                        g2.Rows[0].Cells[ndx].Value = "0.00";
                    dGRw.Cells[sL2].Value = (rwNo + 1);
                    dGRw.Cells[1].Value = "0";
                    dGRw.Cells[2].Value = "OPENING BALANCE, CASH";
                    // The local DataRow named dr1 hides the column index field of the same name, so
                    // "this." is required to reach the index.
                    dGRw.Cells[this.dr1].Value = string.Format(fmtStr, openingBalance);
                    // Each filled row, this one and every result row, is marked with Y in its row
                    // header, centred.
                    g2.Rows[rwNo].HeaderCell.Value = "Y";
                    g2.Rows[rwNo].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    #endregion dGridFill

                    #region strsql1
                    // The batch opens by declaring its variables: the period bounds, the user name
                    // passed as @pUsarText, a set of account ids read from registrytable by key,
                    // and the head ids of the two bank subheads. The user range starts at 0 to
                    // 9999; when a name other than NA is supplied, both ends become that user's
                    // id. The location id is the login location, inlined as a number. Declarations
                    // and SET statements return no result set, so the union below becomes
                    // ds1.Tables[0].
                    strsel1 = "declare @pFrom smalldatetime,@pTo smalldatetime,@pUsar varchar(40);" +
                        "SET @pFrom='" + fromD + "';" +
                        "SET @pTo='" + toD + "';" +
                        "SET @pUsar=@pUsarText; " +
                        "declare @pDiscReceivedId smallint;set @pDiscReceivedId=(select entryvalue from registrytable where fentry='discountRcvdId') " +
                        "declare @pDiscAllowedId smallint;set @pDiscAllowedId=(select entryvalue from registrytable where fentry='discountAllowedId') " +
                        "declare @pBankChargesPaidId smallint;set @pBankChargesPaidId=(select entryvalue from registrytable where fentry='bankChargesPaidId') " +
                        "declare @pBankChargesCollectId smallint;set @pBankChargesCollectId=(select entryvalue from registrytable where fentry='bankChargesCollectedId') " +
                        "declare @pProcessChargedId smallint;set @pProcessChargedId=(select entryvalue from registrytable where fentry='processChargedId') " +
                        "declare @pProcessPaidId smallint;set @pProcessPaidId=(select entryvalue from registrytable where fentry='processPaidId') " +
                        "declare @pInterestPaidAccId smallint;set @pInterestPaidAccId=(select entryvalue from registrytable where fentry='InterestPaidAccId') " +
                        "declare @pInterestReceivedAccId smallint;set @pInterestReceivedAccId=(select entryvalue from registrytable where fentry='interestReceivedAccId') " +
                        "declare @pCashAtBankSubheadId smallint;set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') " +
                        "declare @pBankWithOverDraftSubHeadId smallint;set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' AND headType='U') " +
                        "declare @pUsarId1 smallint,@pUsarId2 smallint,@pLocationId smallint;set @pUsarId1=0;set @pUsarId2=9999;set @pLocationId=" + DbModule.loginLocationId + "; " +
                        "if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);set @pUsarId2=@pUsarId1; end ";
                    // The tag holds the selected typeIds. Each selected type appends one aggregate
                    // SELECT branch. hasBranch records that a branch is already present, so every later
                    // branch is prefixed with UNION and the first is not.
                    if (g23.Tag.ToString().Contains(";2;"))
                    {
                        // Types 2 and 3 are matched with semicolons on both sides, while every
                        // later check matches its digits anywhere in the tag text.
                        hasBranch = true;
                        // Each branch is an aggregate with no GROUP BY, so it returns exactly one
                        // row even when nothing matches; SUM then yields NULL and the CASE turns
                        // it into 0, and every selected type appears in the grid. Type 2 sums
                        // demandregister by demand date and user, with no location filter; its
                        // label starts with *, which keeps it out of the grand totals.
                        strsel1 += " select 1 'S#',2 'typeId','*Fees [Bill Generated]' 'Particulars'," +
                            "case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment',  case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end 'nbAmount',  case when sum(amount) is null then 0 else sum(amount) end 'prodCost',case when sum(discount) is null then 0 else sum(discount) end 'discount',  0 'expense1', 0 'expense2',0 'rounded'   from demandregister where demandDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains(";3;"))
                    {
                        // UNION pairs columns by position and takes column names from the first
                        // branch in the text, so every branch produces the same eleven columns in
                        // the same order. The loop below reads typeId and particulars by name and
                        // the amounts by position, which works whichever branch comes first. UNION
                        // also drops duplicate rows, but no two branches share a typeId.
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 3 sums collectionregister by collection date; receipt and nbAmount
                        // are both the collected amount, and the discount is carried separately.
                        strsel1 += "select 2 'S#',3 'typeId','Fees Collection' 'Particulars',case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment', case when sum(amount) is null then 0 else sum(amount) end 'nbAmount',  0 'prodCost',case when sum(discount) is null then 0 else sum(discount) end 'discount',  0 'expense1', 0 'expense2',0 'rounded'  from collectionregister where collectionDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("18"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Types 18 to 20 read rentIssueMaster at the login location. Type 18 sums
                        // advances by issue date, while 19 and 20 use the payment date.
                        strsel1 += "  select 2 'S#',18 'typeId','Rent-Advance [Cash/Customer]' 'Particulars',case when sum(advance) is null then 0 else sum(advance) end 'receipt',0 'payment', 0 'nbAmount',0 'prodCost',0 'discount',0 'expense1',0 'expense2',0 'rounded'  from rentIssueMaster where issuedate between @pFrom and @pTo and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("19"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Only rows with a payment above zero count as settlements here; negative
                        // payments belong to type 20.
                        strsel1 += "  select 3 'S#',19 'typeId','Rent-Final Settlement [Cash/Customer]' 'Particulars',case when sum(payment) is null then 0 else sum(payment) end 'receipt',0 'payment', 0 'nbAmount',0 'prodCost',0 'discount',0 'expense1',0 'expense2',0 'rounded'  from rentIssueMaster where payment>0 and paymentdate between @pFrom and @pTo and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("20"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Refund rows have a payment below zero, so the summed payment column is
                        // negative: refunds of -300 and -200 show as -500.00.
                        strsel1 += "  select 4 'S#',20 'typeId','Rent-Refund [Cash/Customer]' 'Particulars',0 'receipt',case when sum(payment) is null then 0 else sum(payment) end 'payment', 0 'nbAmount',0 'prodCost',0 'discount',0 'expense1',0 'expense2',0 'rounded'  from rentIssueMaster where payment<0 and paymentdate between @pFrom and @pTo and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("22"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 22 counts salesMaster rows with accId below 2 and account below 2.
                        // Receipt is the money received, and nbAmount is amount minus discount
                        // plus expenses, fittings and rounding, so amount 1000, discount 50,
                        // expenses 20, fittings 10 and rounding 0.50 give 980.50.
                        strsel1 += " select 5 'S#',22 'typeId','Cash Sale' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(fittings) is null then 0 else sum(fittings) end+ case when sum(rounded) is null then 0 else sum(rounded) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost', case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded'  from salesMaster where accId<2 and salesdate between @pFrom and @pTo and account<2 and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("41"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 41 is identical to type 22 except that it takes salesMaster rows
                        // whose account equals 3.
                        strsel1 += "  select 6 'S#',41 'typeId','Order Advance[Cash Sale]' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(fittings) is null then 0 else sum(fittings) end+ case when sum(rounded) is null then 0 else sum(rounded) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost', case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded'  from salesMaster where accId<2 and salesdate between @pFrom and @pTo and account=3 and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("23"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 23 takes rows with accId above 1 and account below 2; its receipt
                        // is still the summed received column, not the bill amount.
                        strsel1 += "  select 7 'S#',23 'typeId','[Credit/Customer] Sales' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(fittings) is null then 0 else sum(fittings) end+ case when sum(rounded) is null then 0 else sum(rounded) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost', case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded'  from salesMaster where accId>1 and salesdate between @pFrom and @pTo and account<2 and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("24"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 24 filters purchaseMaster on usarId rather than lmyUserId. Payment
                        // is the summed paid column, and nbAmount is amount minus discount plus
                        // both expense columns: amount 800, discount 30, expenses 15 and expenses2
                        // 5 give 790.
                        strsel1 += "  select 8 'S#',24 'typeId','Purchases [Cash]' 'Particulars',0 'receipt',case when sum(paid) is null then 0 else sum(paid) end 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(expenses2) is null then 0 else sum(expenses2) end 'nbAmount', case when sum(amount) is null then 0 else sum(amount) end 'prodCost', case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', case when sum(expenses2) is null then 0 else sum(expenses2) end 'expense2',0 'rounded'  from purchaseMaster where accId<2 and purchasedate between @pFrom and @pTo and locationId=@pLocationId and usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("25"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 25 puts the summed amount in the payment column instead of paid,
                        // and its label ends with *, so this figure never enters the grand totals.
                        strsel1 += "  select 9 'S#',25 'typeId','Purchases [Credit/Supplier]*' 'Particulars',0 'receipt',case when sum(amount) is null then 0 else sum(amount) end 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ case when sum(amount) is null then 0 else sum(amount) end-case when sum(discount) is null then 0 else sum(discount) end+ case when sum(expenses) is null then 0 else sum(expenses) end+case when sum(expenses2) is null then 0 else sum(expenses2) end 'nbAmount', case when sum(amount) is null then 0 else sum(amount) end 'prodCost',case when sum(discount) is null then 0 else sum(discount) end 'discount', case when sum(expenses) is null then 0 else sum(expenses) end 'expense1',case when sum(expenses2) is null then 0 else sum(expenses2) end 'expense2',0 'rounded'  from purchaseMaster where accId>1 and purchasedate between @pFrom and @pTo and locationId=@pLocationId and usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("26"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Types 26 and 43 read salesreturnMaster, split on accId below 2 and above
                        // 1. Their nbAmount subtracts expenses and discount and adds fittings and
                        // rounding: amount 500, expenses 10, fittings 4, rounding 1 and discount
                        // 20 give 475.
                        strsel1 += "  select 10 'S#',26 'typeId','Returns [Cash Sales]' 'Particulars',0 'receipt',case when sum(paid) is null then 0 else sum(paid) end 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(expenses) is null then 0 else sum(expenses) end+ case when sum(fittings) is null then 0 else sum(fittings) end+case when sum(rounded) is null then 0 else sum(rounded) end- case when sum(discount) is null then 0 else sum(discount) end 'nbAmount', case when sum(amount) is null then 0 else sum(amount) end 'prodCost',case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded' from salesreturnMaster where accId<2 and returndate between @pFrom and @pTo and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("43"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 43 matches type 26 for returns with accId above 1; the paid column
                        // still supplies the payment.
                        strsel1 += "  select 11 'S#',43 'typeId','Returns [Credit/Customer Sales]' 'Particulars',0 'receipt',case when sum(paid) is null then 0 else sum(paid) end 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(expenses) is null then 0 else sum(expenses) end+ case when sum(fittings) is null then 0 else sum(fittings) end+case when sum(rounded) is null then 0 else sum(rounded) end- case when sum(discount) is null then 0 else sum(discount) end 'nbAmount', case when sum(amount) is null then 0 else sum(amount) end 'prodCost',case when sum(discount) is null then 0 else sum(discount) end 'discount',case when sum(expenses) is null then 0 else sum(expenses) end 'expense1', case when sum(fittings) is null then 0 else sum(fittings) end 'expense2',case when sum(rounded) is null then 0 else sum(rounded) end 'rounded'  from salesreturnMaster where accId>1 and returndate between @pFrom and @pTo and locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("27"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 27 has no accId split. Its expense figure sums expenses+expenses2
                        // per row, and in SQL a row where either column is NULL adds nothing to
                        // that sum. nbAmount is amount minus those expenses plus expfromParty, so
                        // amount 600, expenses of 20 and 10 and expfromParty 5 give 575.
                        strsel1 += "  select 12 'S#',27 'typeId','Purchase Returns [Cash/Credit]' 'Particulars',case when sum(received) is null then 0 else sum(received) end 'receipt',0 'payment', case when sum(amount) is null then 0 else sum(amount) end-case when sum(expenses+expenses2) is null then 0 else sum(expenses+expenses2) end+ case when sum(expfromParty) is null then 0 else sum(expfromParty) end 'nbAmount',case when sum(amount) is null then 0 else sum(amount) end 'prodCost',0 'discount', case when sum(expenses+expenses2) is null then 0 else sum(expenses+expenses2) end 'expense1',case when sum(expfromParty) is null then 0 else sum(expfromParty) end 'expense2', 0 'rounded' from purReturnMaster where returndate between @pFrom and @pTo and locationId=@pLocationId and usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("28"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Types 28 to 34 share one shape. An inner query takes each journal line
                        // of the period, location and users whose accounts match the type, joined
                        // to its source, and left-joins three per-source subqueries that pick a
                        // related discount, bank-charge or collection-charge line. Missing matches
                        // become 0 in the inner CASEs, and the outer query sums all four columns.
                        // For type 28 the main line debits a supplier account (csb 'S') and
                        // credits account 1, from sources with tt S or T.
                        strsel1 += "  select 13 'S#',28 'typeId','Payment to Supplier' 'Particulars',0 'receipt'," +
                            "case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', 0 'nbAmount',0 'prodCost'," +
                            "case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount'," +
                            "case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1'," +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'   from " +
                            "(select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                            "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                            "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' from " +
                            "journal j join sources s on j.srcId=s.srcId  left join" +
                            "(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            " from journal j where j.debitAccId in(select accId From customers where csb='S') " +
                            "and j.creditAccId=@pDiscReceivedId  )j2 on s.srcId=j2.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId " +
                            "and j.creditAccId in(select accId From customers where csb='S') )j3 on " +
                            "s.srcId=j3.srcId  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) " +
                            "j4 on s.srcId=j4.srcId  where s.fdate between @pFrom and @pTo and s.tt in('S','T') and s.locationId=@pLocationId " +
                            "and j.usarId between @pUsarId1 and @pUsarId2 and j.debitAccId in" +
                            "(select accId From customers where csb='S') and j.creditAccId=1)j ";
                    }
                    if (g23.Tag.ToString().Contains("29"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 29 is the receipt side: the main line debits account 1 and credits
                        // a customer account (csb 'C') from sources with tt C. The discount comes
                        // from lines debiting the discount-allowed account, and the second expense
                        // from lines crediting the bank-charges-collected account.
                        strsel1 += "  select 14 'S#',29 'typeId','Payment from Customer' 'Particulars',case when sum(j.receipt) is null then 0 else sum(j.receipt) end 'receipt'," +
                            "0 'payment',0 'nbAmount', 0 'prodCost', case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount'," +
                            "case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1'," +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'   from " +
                            "(select s.srcId,case when amount is null then 0 else amount end 'receipt', " +
                            " case when j2.discount is null then 0 else j2.discount end 'discount'," +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1'," +
                            " case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                            " from journal j join sources s on j.srcId=s.srcId" +
                            "  left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            "  from journal j where j.debitAccId=@pDiscAllowedId and j.creditAccId in " +
                            "  (select accId From customers where csb='C'))" +
                            "  j2 on s.srcId=j2.srcId" +
                            "  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            "  from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            "  (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) " +
                            "  j3 on s.srcId=j3.srcId" +
                            "  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            "  from journal j where j.debitAccId IN(select accId From customers where csb='C') " +
                            "  and j.creditAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId  where " +
                            "  s.fdate between @pFrom and @pTo and s.tt in ('C') and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2" +
                            "  and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='C')) j";
                    }
                    if (g23.Tag.ToString().Contains("30"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 30 mirrors type 28 for accounts with csb 'T', limited to sources
                        // with tt T.
                        strsel1 += "  select 15 'S#',30 'typeId','Payment to Sub Contractor' 'Particulars',0 'receipt'," +
                            "case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', 0 'nbAmount',0 'prodCost'," +
                            "case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount'," +
                            "case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1'," +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'   from " +
                            "(select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                            "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                            "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' from " +
                            "journal j join sources s on j.srcId=s.srcId  left join" +
                            "(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            " from journal j where j.debitAccId in(select accId From customers where csb='T') " +
                            "and j.creditAccId=@pDiscReceivedId  )j2 on s.srcId=j2.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId " +
                            "and j.creditAccId in(select accId From customers where csb='T')) j3 on " +
                            "s.srcId=j3.srcId  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) " +
                            "j4 on s.srcId=j4.srcId  where s.fdate between @pFrom and @pTo and s.tt='T' and s.locationId=@pLocationId " +
                            "and j.usarId between @pUsarId1 and @pUsarId2 and j.debitAccId in" +
                            "(select accId From customers where csb='T') and j.creditAccId=1)j";
                    }
                    if (g23.Tag.ToString().Contains("31"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 31 counts lines that debit account 1 and credit an account with csb
                        // 'L' in sources with tt S; its discount column comes from lines debiting
                        // the process-paid account.
                        strsel1 += "  select 16 'S#',31 'typeId','Loan from Creditors' 'Particulars',case when sum(j.receipt) is null then 0 else sum(j.receipt) end 'receipt',0 'payment'," +
                            "0 'nbAmount', 0 'prodCost', case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount'," +
                            "case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1'," +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'   from (select s.srcId,case when amount is null then 0 else amount end 'receipt', " +
                            "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                            "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' " +
                            " from journal j join sources s on j.srcId=s.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            " from journal j where j.debitAccId=@pProcessPaidId " +
                            "and j.creditAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            " (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))  " +
                            "  j3 on s.srcId=j3.srcId" +
                            "  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            "  from journal j where j.debitAccId IN(select accId From customers where csb='L') " +
                            "  and j.creditAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId  where " +
                            "  s.fdate between @pFrom and @pTo and s.tt='S' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2" +
                            "  and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='L')) j";
                    }
                    if (g23.Tag.ToString().Contains("32"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 32 pays csb 'L' accounts from account 1 in sources with tt S, and
                        // its discount column comes from lines debiting the interest-paid account.
                        strsel1 += "  select 17 'S#',32 'typeId','Repayment to Creditors' 'Particulars',0 'receipt'," +
                            "case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', 0 'nbAmount',0 'prodCost'," +
                            "case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount'," +
                            "case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1'," +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'   from " +
                            "(select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                            "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                            "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' from " +
                            "journal j join sources s on j.srcId=s.srcId  left join" +
                            "(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            " from journal j where j.debitAccId=@pInterestPaidAccId " +
                            "and j.creditAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId " +
                            "and j.creditAccId in (select accId From customers where csb='L')) j3 " +
                            "on s.srcId=j3.srcId  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) " +
                            "j4 on s.srcId=j4.srcId  where s.fdate between @pFrom and @pTo and s.tt='S' and s.locationId=@pLocationId " +
                            "and j.usarId between @pUsarId1 and @pUsarId2    and j.debitAccId in" +
                            "(select accId From customers where csb='L') and j.creditAccId=1)j";
                    }
                    if (g23.Tag.ToString().Contains("33"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 33 pays csb 'D' accounts from account 1 in sources with tt S; its
                        // discount column comes from lines crediting the process-charged account.
                        strsel1 += "  select 18 'S#',33 'typeId','Advance/Loan to Debtors' 'Particulars',0 'receipt'," +
                            "case when sum(j.payment) is null then 0 else sum(j.payment) end 'payment', 0 'nbAmount',0 'prodCost',case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount', case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1'," +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded' from " +
                            "(select s.srcId,case when amount is null then 0 else amount end 'payment', " +
                            "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                            "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' from " +
                            "journal j join sources s on j.srcId=s.srcId  left join" +
                            "(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            " from journal j where j.debitAccId in(select accId From customers where csb='D') " +
                            "and j.creditAccId=@pProcessChargedId ) j2 on s.srcId=j2.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId " +
                            "and j.creditAccId in (select accId From customers where csb='D')) j3 on " +
                            "s.srcId=j3.srcId  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) " +
                            "j4 on s.srcId=j4.srcId  where s.fdate between @pFrom and @pTo and s.tt='S'" +
                            "and s.locationId=@pLocationId " +
                            "and j.usarId between @pUsarId1 and @pUsarId2    and j.debitAccId in" +
                            "(select accId From customers where csb='D') and j.creditAccId=1)j";
                    }
                    if (g23.Tag.ToString().Contains("34"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 34 receives into account 1 from csb 'D' accounts in sources with tt
                        // C; its discount column comes from lines crediting the interest-received
                        // account.
                        strsel1 += "  select 19 'S#',34 'typeId','Repayment by Debtors' 'Particulars',case when sum(j.receipt) is null then 0 else sum(j.receipt) end 'receipt',0 'payment'," +
                            "0 'nbAmount', 0 'prodCost', case when sum(j.discount) is null then 0 else sum(j.discount) end 'discount'," +
                            "case when sum(j.expenses1) is null then 0 else sum(j.expenses1) end 'expense1', " +
                            "case when sum(j.expenses2) is null then 0 else sum(j.expenses2) end 'expense2',0 'rounded'  from " +
                            "(select s.srcId,case when amount is null then 0 else amount end 'receipt', " +
                            "case when j2.discount is null then 0 else j2.discount end 'discount', " +
                            "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', " +
                            "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2' from " +
                            "journal j join sources s on j.srcId=s.srcId  left join" +
                            "(select j.srcId,case when amount is null then 0 else amount end 'discount' " +
                            " from journal j where j.debitAccId in(select accId From customers where csb='D') " +
                            "and j.creditAccId=@pInterestReceivedAccId ) j2 on s.srcId=j2.srcId " +
                            " left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' " +
                            " from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in " +
                            "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId))) " +
                            " j3 on s.srcId=j3.srcId  left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' " +
                            " from journal j where j.debitAccId IN(select accId From customers where csb='D') " +
                            "  and j.creditAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId  where " +
                            "  s.fdate between @pFrom and @pTo and s.tt='C'" +
                            " and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2    and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='D')) j";
                    }
                    if (g23.Tag.ToString().Contains("35"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Types 35 and 36 sum journal lines between account 1 and any account
                        // under the two bank subheads. In 35 the bank is credited and the total
                        // shows as a receipt; in 36 it is debited and shows as a payment. Neither
                        // checks the source type, and their differently named zero columns are
                        // ignored by the position-based UNION.
                        strsel1 += "  select 20 'S#',35 'typeId','Withdrawals from Bank' 'Particulars'," +
                            " case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId " +
                            "   where s.fdate between @pFrom and @pTo and j.debitAccId=1 and j.creditAccId in" +
                            "(select accId From   accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) " +
                            " and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2                       ";
                    }
                    if (g23.Tag.ToString().Contains("36"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        strsel1 += "  select 21 'S#',36 'typeId','Deposits to Bank' 'Particulars'," +
                            " 0 'receipt', case when sum(amount) is null then 0 else sum(amount) end 'payment', 0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId " +
                            " where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE " +
                            "  subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 " +
                            "    and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("37"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 37 sums lines debiting any account whose main head is one of the
                        // listed expense heads, excluding sources with tt T.
                        strsel1 += "  select 22 'S#',37 'typeId','Other Expenses [Paid in Cash]' 'Particulars'," +
                        " 0 'receipt', case when sum(amount) is null then 0 else sum(amount) end 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId " +
                            "   where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE mainHeadId in " +
                            "  (select headId from heads where head in('DIRECT EXPENSES','FACTORY EXPENSES','MFG EXPENSES','INDIRECT EXPENSES','EXPENSES') and headtype='M')) " +
                            " and s.tt<>'T' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("44"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 44 is type 37 restricted to sources with tt T, and its * label
                        // keeps it out of the totals.
                        strsel1 += "  select 23 'S#',44 'typeId','Other Expenses [already Adjusted in Bill]*' 'Particulars'," +
                        " 0 'receipt', case when sum(amount) is null then 0 else sum(amount) end 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId " +
                            "   where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE mainHeadId in " +
                            "  (select headId from heads where head in('DIRECT EXPENSES','FACTORY EXPENSES','MFG EXPENSES','INDIRECT EXPENSES','EXPENSES') and headtype='M')) " +
                            " and s.tt='T' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("38"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 38 sums lines credited to accounts under the listed income heads,
                        // excluding sources with tt T.
                        strsel1 += "  select 24 'S#',38 'typeId','Other Incomes [Received in Cash]' 'Particulars'," +
                            " case when sum(amount) is null then 0 else sum(amount) end 'receipt', 0 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId  " +
                            "  where s.fdate between @pFrom and @pTo and j.creditAccId in(select accId From accounts WHERE mainHeadId in " +
                            "  (select headId from heads where head in('DIRECT INCOMES','MFG INCOMES','INDIRECT INCOMES','INCOMES') and headtype='M')) " +
                            "  and s.tt<>'T' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("45"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 45 is type 38 restricted to tt T sources. Its * label excludes it
                        // from the grand totals, although the loop still fills its columns 5 to 9
                        // with the zeros this branch returns.
                        strsel1 += "  select 25 'S#',45 'typeId','Other Incomes [already Adjusted in Bill]*' 'Particulars'," +
                            " case when sum(amount) is null then 0 else sum(amount) end 'receipt', 0 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId  " +
                            "  where s.fdate between @pFrom and @pTo and j.creditAccId in(select accId From accounts WHERE mainHeadId in " +
                            "  (select headId from heads where head in('DIRECT INCOMES','MFG INCOMES','INDIRECT INCOMES','INCOMES') and headtype='M')) and s.tt='T' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("39"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 39 sums lines that credit a bank-subhead account and debit any
                        // account id above 1, and places the total in the receipt column.
                        strsel1 += "  select 26 'S#',39 'typeId','Expenses through Bank' 'Particulars'," +
                            " case when sum(amount) is null then 0 else sum(amount) end 'receipt',0 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from journal j join sources s on j.srcId=s.srcId " +
                            "   where s.fdate between @pFrom and @pTo and j.debitAccId>1 and j.creditAccId in" +
                            "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) " +
                            "    and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("91"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Types 91 and 92 count rows in transEditHistory instead of summing
                        // amounts, with no location filter. lmydateId is turned into text, its
                        // last four characters are cut off and the rest is read as a day number,
                        // so 4501234 gives 450, which must fall between fromDt and toDt. The
                        // second character of fpage selects S for this type.
                        strsel1 += "  select 91 'S#',91 'typeId','Transactions Edited/Removed [Sales/Receipts]' 'Particulars'," +
                            " case when count(*) is null then 0 else count(*) end 'receipt',0 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from transEditHistory where convert(smallint,substring(convert(varchar,lmydateId),1,len(convert(varchar,lmydateId))-4)) " +
                            " between " + fromDt + " and " + toDt + " and substring(fpage,2,1)='S' and userId between @pUsarId1 and @pUsarId2";
                    }
                    if (g23.Tag.ToString().Contains("92"))
                    {
                        strsel1 += (hasBranch == true ? " UNION " : "");
                        hasBranch = true;
                        // Type 92 counts rows whose fpage has P as its second character and puts
                        // the count in the payment column, where 91 uses the receipt column.
                        strsel1 += "  select 92 'S#',92 'typeId','Transactions Edited/Removed [Purchases/Payment]' 'Particulars'," +
                            " 0 'receipt', case when count(*) is null then 0 else count(*) end 'payment',0 'nbAmount',0 'svc'," +
                            " 0 'interest',0 'xtra',0 'xtra2',0 'notice'  from transEditHistory where convert(smallint,substring(convert(varchar,lmydateId),1,len(convert(varchar,lmydateId))-4)) " +
                            " between " + fromDt + " and " + toDt + " and substring(fpage,2,1)='P' and userId between @pUsarId1 and @pUsarId2";
                    }
                    #endregion strsel1

                    // strsel2 is empty here, so the command is the declarations, the unions and a
                    // final order by S#. If the tag selects no type, there is no SELECT to order,
                    // the batch fails and the catch block shows the error. The S# values above set
                    // the display order, and types 3 and 18 share position 2.
                    cmdT.CommandText = strsel1 + strsel2 + " order by S#";
                    cmdT.Parameters.Clear();
                    // NA tells the batch to keep the full user range; any other text is looked up
                    // in users by name.
                    cmdT.Parameters.AddWithValue("@pUsarText", cmbUser2.Text.Equals("-Select One-") ? "NA" : cmbUser2.Text);
                    da1.SelectCommand = cmdT;
                    // Fill runs the batch and stores the union's rows in ds1.Tables[0]. The
                    // adapter is disposed right after, and the parameters are cleared so the next
                    // use of the shared command starts empty.
                    da1.Fill(ds1);
                    da1.Dispose();
                    cmdT.Parameters.Clear();
                    // The progress scale is reset to the row count plus 25; the loop below does
                    // not advance it.
                    mainPgbar.Maximum = ds1.Tables[0].Rows.Count + 25;
                    for (ndx = 0; ndx < ds1.Tables[0].Rows.Count; ndx++)
                    {
                        // Row 0 is the opening balance, so result rows start at row 1. When the
                        // next row would land on or past the last row, the grid grows so one spare
                        // row stays below: with 25 rows and rwNo 24, RowCount becomes 26.
                        rwNo++;
                        if (rwNo >= g2.RowCount - 1)
                            g2.RowCount = rwNo + 2;
                        dGRw = g2.Rows[rwNo];
                        dr1 = ds1.Tables[0].Rows[ndx];
                        dGRw.Cells[sL2].Value = (rwNo + 1).ToString();
                        dGRw.Cells[1].Value = dr1["typeId"].ToString();
                        dGRw.Cells[2].Value = dr1["particulars"].ToString();
                        // Types up to 45 show receipt and payment with thousands separators and
                        // two decimals. For types 22, 23, 26, 41, 43 and 45, columns 5 to 9 also
                        // get nbAmount, prodCost, discount, expense1 and expense2; the rounded
                        // value at index 10 is never shown.
                        if (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(45) <= 0)
                        {
                            dGRw.Cells[3].Value = decimal.Parse(dr1[3].ToString()).ToString("#,##0.00");
                            dGRw.Cells[4].Value = decimal.Parse(dr1[4].ToString()).ToString("#,##0.00");
                            if ((int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(22) == 0) || (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(23) == 0) || (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(26) == 0)
                                || (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(41) == 0) || (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(43) == 0) || int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(45) == 0)
                            {
                                dGRw.Cells[5].Value = decimal.Parse(dr1[5].ToString()).ToString("#,##0.00");
                                dGRw.Cells[6].Value = decimal.Parse(dr1[6].ToString()).ToString("#,##0.00");
                                dGRw.Cells[7].Value = decimal.Parse(dr1[7].ToString()).ToString("#,##0.00");
                                dGRw.Cells[8].Value = decimal.Parse(dr1[8].ToString()).ToString("#,##0.00");
                                dGRw.Cells[9].Value = decimal.Parse(dr1[9].ToString()).ToString("#,##0.00");
                            }
                        }
                        // Only rows of type 45 or below whose label has no * add to the totals, so
                        // types 2, 25, 44 and 45 are shown but not counted. With a type 3 receipt
                        // of 500 and a type 24 payment of 200, the totals become 500.00 and
                        // 200.00.
                        if (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(45) <= 0 && !dGRw.Cells[2].Value.ToString().Contains("*"))
                        {
                            tSale = tSale + decimal.Parse(dr1[3].ToString());
                            tDebitAmt = tDebitAmt + decimal.Parse(dr1[4].ToString());
                        }
                        // Types above 90 are counts, so their receipt and payment cells show the
                        // raw numbers, and these rows never reach the totals.
                        if (int.Parse(dGRw.Cells[1].Value.ToString()).CompareTo(90) > 0)
                        {
                            dGRw.Cells[3].Value = dr1[3].ToString();
                            dGRw.Cells[4].Value = dr1[4].ToString();
                        }
                        g2.Rows[rwNo].HeaderCell.Value = "Y";
                        g2.Rows[rwNo].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    // The final RowCount trims the grid to the filled rows plus one blank row:
                    // four result rows leave rwNo at 4 and RowCount at 6.
                    g2.RowCount = rwNo + 2;
                    // The grand total is written as the header texts of g22's columns 2 to 4, not
                    // as a row of g2.
                    g22.Columns[2].HeaderText = "GRAND TOTAL";
                    g22.Columns[3].HeaderText = tSale.ToString("#,##0.00");
                    g22.Columns[4].HeaderText = tDebitAmt.ToString("#,##0.00");

                    // The close-login button starts disabled with Tag 0 on every search; this
                    // handler only relabels the check box and stores a user id in the button Tag.
                    btnCloseLogin2.Enabled = false;
                    btnCloseLogin2.Tag = "0";
                    // The selected user item is cast to DataItem; with no item selected the cast
                    // gives null, and reading idField throws, which the catch block reports.
                    DataItem temp = (DataItem)cmbUser2.SelectedItem;
                    int tempMsg;
                    tempMsg = temp.idField;
                    chkCloseLogin2.Text = "Close Login";
                    // Only when the logged-in user id is 2 or less and the selected user's id is
                    // above 2 does the check box offer to lock that user. The button Tag then
                    // holds the selected id instead of 0.
                    if (DbModule.loginUserId <= 2 && (tempMsg > 2))
                    {
                        chkCloseLogin2.Text = "Lock Login/User Id " + cmbUser2.Text + " for Today";
                        btnCloseLogin2.Tag = tempMsg.ToString();
                    }
                    // More than two rows means at least one result row, since row 0 is the opening
                    // balance and the last row is blank. Row 1, column 2 is made current, and the
                    // grid's cell-click handler is called for that cell, as a user click would.
                    if (g2.RowCount > 2)
                    {
                        g2.CurrentCell = g2.Rows[1].Cells[2];
                        g2_CellClick(sender, new DataGridViewCellEventArgs(2, 1));
                    }
                }

                // The progress bar is hidden on both the normal and the error path.
                mainPgbar.Visible = false;
            }
            catch (Exception ex)
            {
                mainPgbar.Visible = false;
                // Errors are shown by message text only; nothing done before the failure, such as
                // the saved opening balance or a partly filled grid, is undone.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion btnSearch2

    }
}
