/*
 * Loads the transaction details for one category when a row in the details list is clicked,
 * showing the result in grid g23 and giving grid g24 the same column count and widths. The
 * category number, read from the current row's second cell, picks one select from a long if-else
 * chain. That select is appended to a shared T-SQL prefix that declares the date range, decimal
 * scale, user range, location and several account ids read from the registry, so the two run as
 * one batch on the class's cmdT command. Every select returns amounts already cast to text at the
 * chosen scale, plus a zero first column that the C# side then replaces with row numbers. The
 * progress bar and export buttons are set before and after the query, and any exception ends in a
 * message box.
 */
namespace Welsaren {
    using System;
    using System.Data;
    using System.Resources;
    using System.Data.SqlClient;
    using System.Windows.Forms;
using System.Configuration;
using ExcelLibrary.SpreadSheet;
using iTextSharp.text.pdf;

    public partial class TransactionSummary : System.Windows.Forms.Form {
        // The details list grid cell clicked
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e) {
            // A new adapter and DataSet are made on each click, so Tables[0] further down can only
            // be a table from this click's batch and not one left over from an earlier click.
            SqlDataAdapter dtAdapter = new SqlDataAdapter();
            DataSet dtSet = new DataSet();
            // The bar is shown at the halfway mark, 100 of a 200 maximum, before the query runs.
            // It is moved to 190 once the grid is bound and hidden on both the success path and
            // the exception path.
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 100;
            // colHide picks the column width layout; it stays 8 for categories that never set it.
            // col and r are reused below as the column and row loop counters.
            int col = 0, colHide = 8, r = -1, dateDiff1 = 0, dateDiff2 = 0;
            // sqlTxt receives the shared variable prefix and sqlLedger the category's select. The
            // two are joined into one batch so the select can read every variable the prefix
            // declares. If no branch matches, sqlLedger stays empty and only the prefix is sent.
            string sqlTxt = "", sqlLedger = "", w = cmbCategory2.Tag.ToString();
            // Holds the grid row being numbered in the S# loop near the end.
            DataGridViewRow dgvRow = null;
            // All three export buttons are disabled before loading. Only the Excel one is turned
            // back on, and only after the category test passes without an exception, so a failed
            // load leaves every export disabled.
            btnPdfSub.Enabled = false;
            btnPdfSub2.Enabled = false;
            btnXLSub2.Enabled = false;
            // Decimal places selected for the amount format
            string dc = fmtStr == "{0:0.00}" ? "2" : "3";
            // Setting the selected date range in query format
            string fDate = dtpFrom2.Value.Year + "-" + dtpFrom2.Value.Month + "-" + dtpFrom2.Value.Day;
            // fDate and tDate are joined from year, month and day with dashes, no zero padding and
            // no time part. The batch therefore stores midnight in @pFrom and @pTo, and each
            // 'between @pFrom and @pTo' test in the selects includes both bounds.
            string tDate = dtpTo2.Value.Year + "-" + dtpTo2.Value.Month + "-" + dtpTo2.Value.Day;
            // To find out the date difference and diffent the of number of days in dates.
            TimeSpan ts1 = dtpFrom2.Value.Subtract(DateTime.Parse("31-Dec-2010"));
            // dateDiff1 and dateDiff2 count whole days from the fixed base date to the From and To
            // pickers. TimeSpan.Days drops any part of a day, so 10 days and 15 hours counts as
            // 10. Only categories 91 and 92 use them, comparing them with a number taken from
            // lmydateId.
            dateDiff1 = ts1.Days;
            // ts1 is reused for the To picker, and the same base date literal is parsed again.
            ts1 = dtpTo2.Value.Subtract(DateTime.Parse("31-Dec-2010"));
            dateDiff2 = ts1.Days;
            // Any exception in this block, whether from a non-numeric category cell, a failing
            // query or a missing result table, hides the progress bar and shows its message; the
            // Excel button stays disabled.
            try {
                // If selected row is valid and holds a category (not a blank row)
                if (e.RowIndex >= 1 && e.RowIndex <= g2.RowCount - 1 && g2.CurrentRow.Cells[1].Value != null) {
                    // Select the transacations details
                    sqlTxt = "declare @pFrom smalldatetime,@pTo smalldatetime,@pUsar varchar(40),@pDc tinyint;"
                            + "set @pDc=" + dc + ";"
                            + "SET @pFrom='" + fDate + "';SET @pTo='" + tDate + "';"
                            + "SET @pUsar='" + (cmbUser2.Text.Equals("-Select One-") ? "NA" : cmbUser2.Text.Replace("'", "''")) + "'; "
                            + "declare @pDiscReceivedId smallint;"
                            + "set @pDiscReceivedId=(select entryvalue from registrytable where fentry='discountRcvdId') "
                            + "declare @pDiscAllowedId smallint;"
                            + "set @pDiscAllowedId=(select entryvalue from registrytable where fentry='discountAllowedId') "
                            + "declare @pBankChargesPaidId smallint;"
                            + "set @pBankChargesPaidId=(select entryvalue from registrytable where fentry='bankChargesPaidId') "
                            + "declare @pBankChargesCollectId smallint;"
                            + "set @pBankChargesCollectId=(select entryvalue from registrytable where fentry='bankChargesCollectedId') "
                            + "declare @pProcessChargedId smallint;"
                            + "set @pProcessChargedId=(select entryvalue from registrytable where fentry='processChargedId') "
                            + "declare @pProcessPaidId smallint;"
                            + "set @pProcessPaidId=(select entryvalue from registrytable where fentry='processPaidId') "
                            + "declare @pInterestPaidAccId smallint;"
                            + "set @pInterestPaidAccId=(select entryvalue from registrytable where fentry='InterestPaidAccId') "
                            + "declare @pInterestReceivedAccId smallint;"
                            + "set @pInterestReceivedAccId=(select entryvalue from registrytable where fentry='interestReceivedAccId') "

                            + "declare @pCashAtBankSubheadId smallint;"
                            + "set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') "

                            + "declare @pBankWithOverDraftSubHeadId smallint;"
                            + "set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' AND headType='U') "

                            + "declare @pUsarId1 smallint,@pUsarId2 smallint,@pLocationId smallint;"
                            + "set @pUsarId1=0;set @pUsarId2=9999;set @pLocationId=" + DbModule.loginLocationId + ";"
                            + "if @pUsar<>'NA' begin set @pUsarId1=(select userId from users where usar=@pUsar);"
                            + "set @pUsarId2=@pUsarId1; end ";
                    // Each test in this chain parses column 1 of g2's current row again. A value
                    // that is not an integer throws FormatException into the catch. In the prefix
                    // above, '-Select One-' becomes 'NA' and any single quote in a user name is
                    // doubled. With 'NA' the user range stays 0 to 9999. Otherwise both ends
                    // become the named user's id, and a name missing from users leaves them NULL,
                    // so every 'between' user test fails and no rows come back.
                    if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 2) {
                        // colHide 3 and 4 get the same width block below, which sizes columns 0 to
                        // 4. A category that leaves colHide untouched gets only column 0 sized.
                        colHide = 4;
                        // Every amount is cast to DECIMAL(12,dc) and then to varchar, so the grid
                        // receives text. dc is "2" when fmtStr is "{0:0.00}" and "3" otherwise, so
                        // 1234.5 arrives as 1234.50 or 1234.500. The cast rounds, so 2.345 at
                        // scale 2 shows as 2.35. Category 2 reads demandregister by date and user
                        // with no location filter and no order by, and puts amount minus discount
                        // in nbAmount: 500 with 20 discount gives 480.00.
                        sqlLedger = "select 0 'S#',sm.particulars+' - '+convert(varchar,sm.demandDate,3) 'Ref No & Date',"
                            + "'NA' 'Particulars',  convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment',  convert(varchar,CAST(amount-discount AS DECIMAL(12," + dc + ")))  'nbAmount',"
                            + "convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'prodCost',  convert(varchar,CAST(discount AS DECIMAL(12," + dc + ")))  'discount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense1',  convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded'   "
                            + "from demandregister sm where demandDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2 ";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 3) {
                        // Category 3 reads collectionregister and fills only Receipt; every other
                        // amount is a cast zero. It has no location filter and no order by, and
                        // this branch leaves colHide alone.
                        sqlLedger = "select 0 'S#',sm.particulars+' - '+convert(varchar,sm.collectionDate,3) 'Ref No & Date',"
                            + "'NA' 'Particulars', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment',  convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost',  convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'discount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense1',  convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded'   "
                            + "from collectionregister sm where collectionDate between @pFrom and @pTo and lmyUserId between @pUsarId1 and @pUsarId2";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 18) {
                        // Categories 18 to 20 read rentIssueMaster joined to sources. Category 18
                        // uses the issue side (srcId, entryNo, issuedate) and keeps rows whose
                        // advance is above zero. Categories 19 and 20 use the payment side
                        // (pmtSrcId, pmtEntryNo, paymentdate) and split on the sign of payment.
                        colHide = 4;
                        // The second sort key keeps the entry number from its first digit onward
                        // and converts it to int. For R12, patindex finds the digit at position 2,
                        // and 3-(2-1)=2 characters are kept from the right, giving 12, so R9 sorts
                        // before R12. An entry number with no digit makes patindex return 0, the
                        // whole text is kept, and the int conversion raises an error that reaches
                        // the catch.
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(advance AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'discount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense1',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense2',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' "
                            + "from rentIssueMaster sm join sources s on sm.srcId=s.srcId where advance>0 and issuedate between "
                            + "@pFrom and @pTo and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 "
                            + "order by issuedate,convert(int,right(sm.entryNo,len(sm.entryNo)-(patindex('%[0-9]%',sm.entryNo)-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 19) {
                        // Category 19 keeps positive payments and shows them under Receipt. Its
                        // second amount column is named payment2, and its rows are ordered by
                        // payment date and then by the numeric tail of pmtEntryNo, worked out as
                        // for category 18.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',sm.pmtEntryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(payment AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'payment2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'discount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense1',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense2',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' "
                            + "from rentIssueMaster sm join sources s on sm.pmtSrcId=s.srcId where payment>0 and paymentdate between "
                            + "@pFrom and @pTo and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 "
                            + "order by paymentdate,convert(int,right(sm.pmtEntryNo,len(sm.pmtEntryNo)-(patindex('%[0-9]%',sm.pmtEntryNo)-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 20) {
                        // Category 20 keeps negative payments and shows them under Refund with
                        // their sign, so -150 appears as -150.00 at scale 2, while Receipt is a
                        // cast zero.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',sm.pmtEntryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(payment AS DECIMAL(12," + dc + ")))  'Refund',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'discount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense1',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'expense2',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' "
                            + "from rentIssueMaster sm join sources s on sm.pmtSrcId=s.srcId where payment<0 and paymentdate between "
                            + "@pFrom and @pTo and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 "
                            + "order by paymentdate,convert(int,right(sm.pmtEntryNo,len(sm.pmtEntryNo)-(patindex('%[0-9]%',sm.pmtEntryNo)-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 22) {
                        // Categories 22, 41, 23 and 40 read salesMaster, 24 and 25 purchaseMaster,
                        // 26 and 43 salesreturnMaster, and 27 purReturnMaster. All of these set
                        // colHide 3 and return ten columns: S#, reference, particulars and seven
                        // amounts.
                        colHide = 3;
                        // Bill Amount is amount - discount + expenses + fittings + rounded, so
                        // 1000 - 50 + 20 + 10 + 0.40 gives 980.40 at scale 2. The left join finds
                        // a salesMaster row with account 3, received above zero and srcId equal to
                        // this sale's viasrcId. When it finds one, an [Adv: ... Order#: ...] note
                        // is added to Particulars; when it finds none, sm2.entryNo is null and
                        // nothing is added. Two matching rows repeat the sale once for each match.
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 + case when sm2.entryNo is null then '' else ' [Adv:' + convert(varchar,CAST(sm2.received AS DECIMAL(12," + dc + "))) + ' Order#:' + sm2.entryNo+'-'+convert(varchar,sm2.salesdate,3) + ']' end 'Particulars', convert(varchar,CAST(sm.received AS DECIMAL(12," + dc + ")))  'Receipt',"
                            + "convert(varchar,CAST(sm.amount-sm.discount+sm.expenses+sm.fittings+sm.rounded AS DECIMAL(12," + dc + "))) 'Bill Amount', convert(varchar,CAST(sm.amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(sm.discount AS DECIMAL(12," + dc + "))) 'Discount', convert(varchar,CAST(sm.expenses AS DECIMAL(12," + dc + "))) 'Expense1',"
                            + "convert(varchar,CAST(sm.fittings AS DECIMAL(12," + dc + "))) 'Expense2', convert(varchar,CAST(sm.rounded AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from salesMaster sm join sources s on sm.srcId=s.srcId left join salesMaster sm2 on sm.viasrcId=sm2.srcId and sm2.account=3 and sm2.received>0 where sm.accId<2 and sm.salesdate between "
                            + "@pFrom and @pTo and sm.account<2 and sm.locationId=@pLocationId and sm.lmyUserId between @pUsarId1 and @pUsarId2 order by sm.salesDate,"
                            + "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 41) {
                        // Category 41 uses the same columns as 22 but keeps only sales with
                        // account 3 and accId below 2, and adds no advance note.
                        colHide = 3;
                        // For the salesMaster sorts, every '/' and '-' is removed before the digit
                        // scan. S/2-15 becomes S215: patindex gives 2, 4-(2-1)=3 characters are
                        // kept from the right, and the row sorts as 215.
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(received AS DECIMAL(12," + dc + ")))  'Receipt', "
                            + "convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12," + dc + ")))  'Bill Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(discount AS DECIMAL(12," + dc + "))) 'Discount', convert(varchar,CAST(expenses AS DECIMAL(12," + dc + "))) 'Expense1',"
                            + "convert(varchar,CAST(fittings AS DECIMAL(12," + dc + "))) 'Expense2', convert(varchar,CAST(rounded AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from salesMaster sm join sources s on sm.srcId=s.srcId where accId<2 and salesdate between "
                            + "@pFrom and @pTo and account=3 and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 order by salesDate,"
                            + "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 23) {
                        // Category 23 differs from 41 by keeping accId above 1 with account below
                        // 2, and differs from 22 by having no advance note.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(received AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12," + dc + ")))  'Bill Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(discount AS DECIMAL(12," + dc + ")))  'Discount', convert(varchar,CAST(expenses AS DECIMAL(12," + dc + ")))  'Expense1',"
                            + "convert(varchar,CAST(fittings AS DECIMAL(12," + dc + ")))  'Expense2', convert(varchar,CAST(rounded AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from salesMaster sm join sources s on sm.srcId=s.srcId where accId>1 and salesdate between "
                            + "@pFrom and @pTo and account<2 and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 order by salesDate,"
                            + "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 24) {
                        // Categories 24 and 25 read purchaseMaster, filter the user on usarId
                        // instead of lmyUserId, and split on accId below 2 or above 1. Inv Amount
                        // is amount - discount + expenses + expenses2, so 500 - 25 + 10 + 5 = 490.
                        // Rounded is a fixed cast zero, and rows are ordered by purchase date and
                        // then srcId.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(paid AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(amount-discount+expenses+expenses2 AS DECIMAL(12," + dc + ")))  'Inv Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(discount AS DECIMAL(12," + dc + ")))  'Discount', convert(varchar,CAST(expenses AS DECIMAL(12," + dc + ")))  'Expense1',"
                            + "convert(varchar,CAST(expenses2 AS DECIMAL(12," + dc + "))) 'Expense2', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' "
                            + "from purchaseMaster sm join sources s on sm.srcId=s.srcId where accId<2 and purchasedate "
                            + " between @pFrom and @pTo and sm.locationId=@pLocationId and usarId between @pUsarId1 and @pUsarId2 order by purchasedate,sm.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 25) {
                        // Category 25 matches 24 except for the accId test, which keeps accounts
                        // above 1.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(paid AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(amount-discount+expenses+expenses2 AS DECIMAL(12," + dc + ")))  'Inv Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(discount AS DECIMAL(12," + dc + ")))  'Discount', convert(varchar,CAST(expenses AS DECIMAL(12," + dc + ")))  'Expense1',"
                            + "convert(varchar,CAST(expenses2 AS DECIMAL(12," + dc + "))) 'Expense2', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' "
                            + "from purchaseMaster sm join sources s on sm.srcId=s.srcId where accId>1 and purchasedate between "
                            + "@pFrom and @pTo and  sm.locationId=@pLocationId and usarId between @pUsarId1 and @pUsarId2 order by purchasedate,sm.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 26) {
                        // Categories 26 and 43 read salesreturnMaster and split on accId below 2
                        // or above 1. Credit Amount subtracts expenses where the sales bill adds
                        // them: amount - expenses + fittings + rounded - discount, so 800 - 20 +
                        // 10 + 0 - 40 = 750. Rows are ordered by return date and then srcId.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(paid AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(amount-expenses+fittings+rounded-discount AS DECIMAL(12," + dc + ")))  'Credit Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(+discount AS DECIMAL(12," + dc + ")))  'Discount',convert(varchar,CAST(expenses AS DECIMAL(12," + dc + ")))  'Expense1', "
                            + "convert(varchar,CAST(fittings AS DECIMAL(12," + dc + ")))  'Expense2', convert(varchar,CAST(rounded AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from salesreturnMaster sm join sources s on sm.srcId=s.srcId where accId<2 and returndate between "
                            + "@pFrom and @pTo and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 order by returndate,sm.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 43) {
                        // Category 43 keeps returns with accId above 1 and otherwise matches 26.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(paid AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(amount-expenses+fittings+rounded-discount AS DECIMAL(12," + dc + ")))  'Credit Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(discount AS DECIMAL(12," + dc + ")))  'Discount',convert(varchar,CAST(expenses AS DECIMAL(12," + dc + ")))  'Expense1', "
                            + "convert(varchar,CAST(fittings AS DECIMAL(12," + dc + ")))  'Expense2', convert(varchar,CAST(rounded AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from salesreturnMaster sm join sources s on sm.srcId=s.srcId where accId>1 and returndate between "
                            + "@pFrom and @pTo and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 order by returndate,sm.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 27) {
                        // Category 27 reads purReturnMaster with no accId test. Debit Amount is
                        // amount - expenses + expenses2 + expfromParty, so 300 - 10 + 5 + 15 =
                        // 310. Expense1 (expenses + expenses2) and Expense2 (expfromParty) come
                        // straight from the columns without the varchar cast, so they keep the
                        // columns' own type and scale.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(received AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(amount-expenses+expenses2+expfromParty AS DECIMAL(12," + dc + ")))  'Debit Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'discount',expenses+expenses2 'Expense1',expfromParty 'Expense2', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from purReturnMaster sm join sources s on sm.srcId=s.srcId where returndate between "
                            + "@pFrom and @pTo and sm.locationId=@pLocationId and usarId between @pUsarId1 and @pUsarId2 order by returndate,sm.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 28) {
                        // Categories 28 to 34 wrap a journal select in a derived table j. For
                        // payment types the main line debits a customers account of one csb letter
                        // and credits account id 1. For receipt types it debits account id 1 and
                        // credits such an account. Three left joins on srcId pull a discount and
                        // two charge amounts from other journal lines of the same source, and each
                        // CASE turns a missing match into 0.
                        colHide = 4;
                        // Category 28 takes csb 'S' payments whose source tt is 'T' or 'S'. Its
                        // discount comes from lines crediting the discountRcvdId account,
                        // expenses1 from bank charges credited to the party, and expenses2 from
                        // bank charges credited to an account under either bank sub-head. A
                        // missing registry entry leaves its variable NULL, so that join matches
                        // nothing and the column shows zero. Two matching charge lines on one
                        // source repeat the row once for each.
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars',convert(varchar,CAST(0 AS DECIMAL(12," + dc + "))) 'Receipt',convert(varchar,CAST(j.payment AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + "))) 'nbAmount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + "))) 'prodCost',"
                            + "convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + "))) 'discount',convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + "))) 'expense1',"
                            + "convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + "))) 'expense2',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' "
                            + "from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',a.account + ' [' + s.entryNo2+']' 'entryNo2',"
                            + "case when amount is null then 0 else amount end 'Payment', case when j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId IN(select accId From customers where csb='S') and j.creditAccId=@pDiscReceivedId ) j2 on s.srcId=j2.srcId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId IN(select accId From customers where csb='S') ) j3 on s.srcId=j3.srcId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in "
                            + "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))   j4 on s.srcId=j4.srcId "
                            + "where s.fdate between @pFrom and @pTo and s.tt in('T','S') and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId in(select accId From customers where csb='S') and j.creditAccId=1)j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 29) {
                        // Category 29 takes csb 'C' receipts whose source tt is 'C', with the
                        // party's account name and entryNo2 combined in Particulars.
                        colHide = 4;
                        // Here the discount comes from lines debiting the discountAllowedId
                        // account and crediting a csb 'C' party. Expenses1 comes from bank charges
                        // credited to a bank sub-head account, and expenses2 from party lines
                        // credited to bankChargesCollectedId. Receipt is the inner amount taken
                        // without the varchar cast.
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars',j.receipt 'Receipt',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost', convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + ")))  'discount',"
                            + "convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + ")))  'expense1', convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',"
                            + "a.account + ' [' + s.entryNo2+']' 'entryNo2', "
                            + "case when  amount is null then 0 else amount end 'Receipt', "
                            + "case when  j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.creditAccId=a.accId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' "
                            + "from journal j where j.debitAccId=@pDiscAllowedId and j.creditAccId in "
                            + "(select accId From customers where csb='C')) j2 on s.srcId=j2.srcId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where "
                            + "j.debitAccId=@pBankChargesPaidId and j.creditAccId in "
                            + "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))  j3 on s.srcId=j3.srcId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId "
                            + "IN(select accId From customers where csb='C') and j.creditAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId "
                            + "where s.fdate between @pFrom and @pTo and s.tt='C' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='C'))j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 30) {
                        // Category 30 has the same shape as 28 but for csb 'T' parties, and it
                        // keeps only sources with tt 'S'.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt',"
                            + "convert(varchar,CAST(j.payment AS DECIMAL(12," + dc + ")))  'Payment', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost', convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + ")))  'discount',"
                            + "convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + ")))  'expense1', convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',"
                            + "a.account + ' [' + s.entryNo2+']' 'entryNo2', "
                            + "case when amount is null then 0 else amount end 'Payment', "
                            + "case when  j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId "
                            + "IN(select accId From customers where csb='T') and j.creditAccId=@pDiscReceivedId ) j2 on s.srcId=j2.srcId left join"
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId and "
                            + "j.creditAccId in (select accId From customers where csb='T')) j3 on s.srcId=j3.srcId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId=@pBankChargesPaidId "
                            + "and j.creditAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))   "
                            + "j4 on s.srcId=j4.srcId where s.fdate between @pFrom and @pTo and s.tt='S' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId in(select accId From customers where csb='T') and j.creditAccId=1)j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 31) {
                        // Category 31 takes csb 'L' receipts with tt 'C'. Its discount column
                        // holds lines debiting processPaidId and crediting the party, and
                        // expenses2 holds party lines credited to bankChargesCollectedId.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars',j.receipt 'Receipt',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost', convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + ")))  'discount',"
                            + "convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + ")))  'expense1', convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',"
                            + "a.account + ' [' + s.entryNo2+']' 'entryNo2', "
                            + "case when  amount is null then 0 else amount end 'Receipt', "
                            + "case when  j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.creditAccId=a.accId left join"
                            + "(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=@pProcessPaidId and "
                            + "j.creditAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId left join"
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId and "
                            + "j.creditAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))   j3 on s.srcId=j3.srcId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId IN(select accId From customers where csb='L')  "
                            + "and j.creditAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId "
                            + "where s.fdate between @pFrom and @pTo and s.tt='C' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='L'))j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 32) {
                        // Category 32 takes csb 'L' payments with tt 'S'. The discount column
                        // holds lines debiting InterestPaidAccId and crediting the party. The two
                        // charge columns follow 28, with bank charges credited to the party and to
                        // a bank sub-head account.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(j.payment AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost',"
                            + "convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + ")))  'discount',convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + ")))  'expense1',"
                            + "convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',"
                            + "a.account + ' [' + s.entryNo2+']' 'entryNo2', "
                            + "case when amount is null then 0 else amount end 'Payment', "
                            + "case when  j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId=@pInterestPaidAccId and "
                            + "j.creditAccId in (select accId From customers where csb='L')) j2 on s.srcId=j2.srcId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId and "
                            + "j.creditAccId in (select accId From customers where csb='L')) j3 on s.srcId=j3.srcId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId=@pBankChargesPaidId and "
                            + "j.creditAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))   j4 on s.srcId=j4.srcId "
                            + "where s.fdate between @pFrom and @pTo and s.tt='S' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId in(select accId From customers where csb='L') and j.creditAccId=1)j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 33) {
                        // Category 33 takes csb 'D' payments with tt 'S'. Its discount column
                        // holds party lines credited to processChargedId, and the charge columns
                        // follow 28.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(j.payment AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost',"
                            + "convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + ")))  'discount',convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + ")))  'expense1',"
                            + "convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',"
                            + "a.account + ' [' + s.entryNo2+']' 'entryNo2', "
                            + "case when amount is null then 0 else amount end 'Payment', "
                            + "case when  j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.debitAccId=a.accId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId "
                            + "IN(select accId From customers where csb='D') and j.creditAccId=@pProcessChargedId ) j2 on s.srcId=j2.srcId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId and "
                            + "j.creditAccId in (select accId From customers where csb='D')) j3 on s.srcId=j3.srcId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId=@pBankChargesPaidId and "
                            + "j.creditAccId in (select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))   j4 on s.srcId=j4.srcId "
                            + "where s.fdate between @pFrom and @pTo and s.tt='S' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId in(select accId From customers where csb='D') and j.creditAccId=1)j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 34) {
                        // Category 34 takes csb 'D' receipts with tt 'C'. Its discount column
                        // holds party lines credited to interestReceivedAccId, and expenses2 holds
                        // party lines credited to bankChargesCollectedId.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',j.entryNo 'Ref No & Date',j.entryNo2 'Particulars',j.receipt 'Receipt',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment', convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'nbAmount',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'prodCost', convert(varchar,CAST(j.discount AS DECIMAL(12," + dc + ")))  'discount',"
                            + "convert(varchar,CAST(j.expenses1 AS DECIMAL(12," + dc + ")))  'expense1', convert(varchar,CAST(j.expenses2 AS DECIMAL(12," + dc + ")))  'expense2',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'rounded' from (select s.srcId,s.entryNo+'-'+convert(varchar,s.fdate,3)'entryNo',"
                            + "a.account + ' [' + s.entryNo2+']' 'entryNo2', "
                            + "case when  amount is null then 0 else amount end 'Receipt', "
                            + "case when  j2.discount is null then 0 else j2.discount end 'discount', "
                            + "case when  j3.expenses1 is null then 0 else j3.expenses1 end 'expenses1', "
                            + "case when  j4.expenses2 is null then 0 else j4.expenses2 end 'expenses2',s.fdate "
                            + "from journal j join sources s on j.srcId=s.srcId join accounts a on j.creditAccId=a.accId "
                            + "left join(select j.srcId,case when amount is null then 0 else amount end 'discount' from journal j where j.debitAccId "
                            + "IN(select accId From customers where csb='D') and j.creditAccId=@pInterestReceivedAccId ) j2 on s.srcId=j2.srcId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses1' from journal j where j.debitAccId=@pBankChargesPaidId and j.creditAccId in"
                            + "(select accId From accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)))   j3 on s.srcId=j3.srcId left join "
                            + "(select j.srcId,case when amount is null then 0 else amount end 'expenses2' from journal j where j.debitAccId "
                            + "IN(select accId From customers where csb='D')  and j.creditAccId=@pBankChargesCollectId) j4 on s.srcId=j4.srcId "
                            + "where s.fdate between @pFrom and @pTo and s.tt='C' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 "
                            + "and j.debitAccId=1 and j.creditAccId in(select accId From customers where csb='D')  )j order by j.fdate,j.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 35) {
                        // Categories 35 to 38, 42, 44 and 45 return only five columns (S#,
                        // reference, particulars and two amounts), so the width block below sizes
                        // every one of them. Category 35 lists lines that debit account id 1 and
                        // credit an account under either bank sub-head.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Receipt',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                            + "join accounts a on j.creditAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId=1 "
                            + "and j.creditAccId in(select accId From   accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) "
                            + " and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 36) {
                        // Category 36 is the reverse of 35: it debits a bank sub-head account and
                        // credits id 1. Its Payment column comes before Receipt, so the column
                        // order differs from 35.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Payment',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt' from journal j join sources s on j.srcId=s.srcId "
                            + "join accounts a on j.debitAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId in"
                            + "(select accId From accounts WHERE    subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId)) and j.creditAccId=1 "
                            + "  and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 37) {
                        // Category 37 lists debits to accounts whose main head has one of the
                        // listed expense names with headtype 'M', credited to id 1 from sources
                        // whose tt is not 'T'. The names must match exactly, so an account under a
                        // differently named head is left out.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                            + "join accounts a on j.debitAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId in(select accId From accounts WHERE mainHeadId in "
                            + "(select headId from heads where head in('DIRECT EXPENSES','FACTORY EXPENSES','MFG EXPENSES','INDIRECT EXPENSES','EXPENSES') and headtype='M'))  "
                            + "and j.creditAccId=1 and s.tt<>'T' and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 44) {
                        // Category 44 takes the same expense heads from sources with tt 'T', with
                        // no test on the credit account.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',"
                            + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                            + "join accounts a on j.debitAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId in "
                            + "(select accId From accounts WHERE mainHeadId in (select headId from heads where head in('DIRECT EXPENSES','FACTORY EXPENSES','MFG EXPENSES','INDIRECT EXPENSES','EXPENSES') and headtype='M')) and s.tt='T' "
                            + "and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 42) {
                        // Category 42 takes the same expense heads with a credit account id above
                        // 1 and no tt test. A line from a tt 'T' source with such a credit
                        // therefore appears under both 42 and 44.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',"
                           + "convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Receipt', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                           + "join accounts a on j.debitAccId=a.accId where s.fdate between @pFrom and @pTo and j.debitAccId in "
                           + "(select accId From accounts WHERE mainHeadId in   (select headId from heads where head in('DIRECT EXPENSES','FACTORY EXPENSES','MFG EXPENSES','INDIRECT EXPENSES','EXPENSES') and headtype='M')) and j.creditAccId>1 "
                           + "and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 38) {
                        // Category 38 lists credits to accounts under the listed income heads from
                        // sources whose tt is not 'T', shown as Receipt.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',"
                            + "convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                            + "join accounts a on j.creditAccId=a.accId where s.fdate between @pFrom and @pTo and j.creditAccId in(select accId From accounts WHERE mainHeadId in "
                            + "  (select headId from heads where head in('DIRECT INCOMES','MFG INCOMES','INDIRECT INCOMES','INCOMES') and headtype='M'))  and s.tt<>'T' "
                            + "and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 45) {
                        // Category 45 takes the same income heads but only from sources with tt
                        // 'T'.
                        colHide = 4;
                        sqlLedger = "select 0 'S#',s.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',a.account + ' [' + s.entryNo2+']' 'Particulars',"
                            + "convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Receipt',convert(varchar,CAST(0 AS DECIMAL(12," + dc + ")))  'Payment' from journal j join sources s on j.srcId=s.srcId "
                            + "join accounts a on j.creditAccId=a.accId where s.fdate between @pFrom and @pTo and j.creditAccId in(select accId From accounts WHERE mainHeadId in "
                            + "  (select headId from heads where head in('DIRECT INCOMES','MFG INCOMES','INDIRECT INCOMES','INCOMES') and headtype='M'))  and s.tt='T' "
                            + "and s.locationId=@pLocationId and j.usarId between @pUsarId1 and @pUsarId2 order by s.fdate,s.srcId";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 40) {
                        // Category 40 lists salesMaster bills with accId below 2 and a nonzero
                        // suspenseamount, shown in a Suspense column beside the same Bill Amount
                        // breakdown as category 41.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',sm.entryNo+'-'+convert(varchar,s.fdate,3) 'Ref No & Date',"
                            + "s.entryNo2 'Particulars', convert(varchar,CAST(suspenseamount AS DECIMAL(12," + dc + ")))  'Suspense', "
                            + "convert(varchar,CAST(amount-discount+expenses+fittings+rounded AS DECIMAL(12," + dc + ")))  'Bill Amount', convert(varchar,CAST(amount AS DECIMAL(12," + dc + ")))  'Prod Cost',"
                            + "convert(varchar,CAST(discount AS DECIMAL(12," + dc + "))) 'Discount', convert(varchar,CAST(expenses AS DECIMAL(12," + dc + "))) 'Expense1',"
                            + "convert(varchar,CAST(fittings AS DECIMAL(12," + dc + "))) 'Expense2', convert(varchar,CAST(rounded AS DECIMAL(12," + dc + ")))  'Rounded' "
                            + "from salesMaster sm join sources s on sm.srcId=s.srcId where accId<2 and salesdate between @pFrom and @pTo "
                            + "and sm.suspenseamount<>0 and sm.locationId=@pLocationId and lmyUserId between @pUsarId1 and @pUsarId2 order by salesDate,"
                            + "convert(int,right(replace(replace(sm.entryNo,'/',''),'-',''),len(replace(replace(sm.entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(sm.entryNo,'/',''),'-',''))-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 91) {
                        // Categories 91 and 92 read transEditHistory with no location filter. The
                        // row date test drops the last four digits of lmydateId and compares what
                        // is left with dateDiff1 to dateDiff2: 45231234 becomes the text 4523,
                        // which is kept only if it falls in that range. Category 91 keeps rows
                        // whose fpage has 'S' as its second character. Its filler columns are the
                        // fixed text 0.00 whatever dc is.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',entryNo+'-'+fdate 'Ref No & Date Change',entryNo2 'Particulars', convert(varchar,CAST(pamount AS DECIMAL(12," + dc + ")))  'Previous Amount',"
                            + "convert(varchar,CAST(camount AS DECIMAL(12," + dc + ")))  'New Amount', '0.00'  'Prod Cost','0.00' 'Discount','0.00' 'Expense1','0.00' 'Expense2','0.00' 'Rounded'  "
                            + "from transEditHistory where convert(smallint,substring(convert(varchar,lmydateId),1,len(convert(varchar,lmydateId))-4))  between " + dateDiff1 + " and " + dateDiff2 + " and substring(fpage,2,1)='S' and userId between @pUsarId1 and @pUsarId2  "
                            + "order by convert(int,right(replace(replace(entryNo,'/',''),'-',''),len(replace(replace(entryNo,'/',''),'-',''))-(patindex('%[0-9]%',replace(replace(entryNo,'/',''),'-',''))-1)))";
                    } else if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) == 92) {
                        // Category 92 keeps fpage rows with 'P' as the second character and,
                        // unlike 91, has no order by.
                        colHide = 3;
                        sqlLedger = "select 0 'S#',entryNo+'-'+fdate 'Ref No & Date Change',entryNo2 'Particulars', convert(varchar,CAST(pamount AS DECIMAL(12," + dc + ")))  'Previous Amount',"
                            + "convert(varchar,CAST(camount AS DECIMAL(12," + dc + ")))  'New Amount', '0.00'  'Prod Cost','0.00' 'Discount','0.00' 'Expense1','0.00' 'Expense2','0.00' 'Rounded'  "
                            + "from transEditHistory where convert(smallint,substring(convert(varchar,lmydateId),1,len(convert(varchar,lmydateId))-4))  between " + dateDiff1 + " and " + dateDiff2 + " and substring(fpage,2,1)='P' and userId between @pUsarId1 and @pUsarId2";
                    }
                    // Any positive number runs the batch, including one that no branch matched.
                    // Zero or a negative number skips the query, binding and layout, yet the bar
                    // is still hidden and Excel enabled below.
                    if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) > 0) {
                        // Set Select Statement
                        cmdT.CommandText = sqlTxt + sqlLedger;
                        // Execute the Select Command with a SqlAdapter
                        dtAdapter.SelectCommand = cmdT;
                        // Fill the Dataset from Adapter
                        dtAdapter.Fill(dtSet);
                        // Fill has already copied the rows into dtSet, so disposing the adapter
                        // does not affect the binding. Fill opens cmdT's connection if it is
                        // closed and closes it again afterwards, so cmdT must already have a
                        // connection.
                        dtAdapter.Dispose();
                        // Set gridview 1 datasource to dataset table
                        g23.DataSource = dtSet.Tables[0];
                        // The data is bound at this point and only layout remains, so the bar
                        // moves near its 200 maximum.
                        mainPgbar.Value = 190;
                        // Set grid 2 column size and count as in grid 1
                        g24.ColumnCount = g23.ColumnCount;
                        // Format the grid to full user control width
                        int usrCtlWidth = tabMain2.Width;
                        // Widths are integer percentages of tabMain2's width. At 1000 pixels,
                        // column 0 gets 50, and the 3/4 block gives columns 1 to 4 widths of 150,
                        // 250, 120 and 120, 69 percent in all. Later columns keep their default
                        // width. The division is integer, so at 1234 pixels column 0 gets
                        // 1234*5/100 = 61.
                        g23.Columns[0].Width = Convert.ToInt16(usrCtlWidth * (5) / 100);
                        if (colHide == 5) {
                            g23.Columns[1].Width = Convert.ToInt16(usrCtlWidth * (15) / 100);
                            g23.Columns[2].Width = Convert.ToInt16(usrCtlWidth * (25) / 100);
                            g23.Columns[3].Width = Convert.ToInt16(usrCtlWidth * (12) / 100);
                            g23.Columns[4].Width = Convert.ToInt16(usrCtlWidth * (12) / 100);
                            g23.Columns[5].Width = Convert.ToInt16(usrCtlWidth * (12) / 100);
                        } else if (colHide == 3 || colHide == 4) {
                            g23.Columns[1].Width = Convert.ToInt16(usrCtlWidth * (15) / 100);
                            g23.Columns[2].Width = Convert.ToInt16(usrCtlWidth * (25) / 100);
                            g23.Columns[3].Width = Convert.ToInt16(usrCtlWidth * (12) / 100);
                            g23.Columns[4].Width = Convert.ToInt16(usrCtlWidth * (12) / 100);
                        }
                        // Index 3 is the first amount column in every select here, so S#,
                        // reference and particulars keep their default alignment.
                        col = 3;
                        // Align the amount columns
                        while (col < g23.ColumnCount) {
                            // Categories below 42 right-align their amounts, and the rest centre
                            // them. So 41 is right-aligned, while 42, 43, 44, 45, 91 and 92 are
                            // centred. The number is parsed again for each column.
                            if (int.Parse(g2.CurrentRow.Cells[1].Value.ToString()) < 42) {
                                g23.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            } else {
                                g23.Columns[col].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                            
                            col++;
                        }
                        // g24 was given g23's column count above, so indexing it by g23's
                        // positions stays in range. Copying each width keeps the two grids'
                        // columns lined up.
                        col = 0;
                        while (col < g23.ColumnCount) {
                            g24.Columns[col].Width = g23.Columns[col].Width;
                            col++;
                        }
                        // Search through grid1
                        r = 0;
                        // The loop stops one row short of Rows.Count, so the last grid row is not
                        // numbered. With four grid rows, rows 0 to 2 get S# 1, 2 and 3 in place of
                        // the query's zero.
                        while (r < g23.Rows.Count - 1) {
                            // Get the grid row data
                            dgvRow = g23.Rows[r];
                            // Set S# from rows counter
                            dgvRow.Cells[0].Value = (r + 1).ToString();
                            r++;
                        }
                    }
                    // This point is reached whenever the category row test passes and nothing has
                    // thrown. The PDF buttons stay disabled either way.
                    mainPgbar.Visible = false;
                    btnXLSub2.Enabled = true;
                    
                }
            } catch (Exception ex) {
                // Only ex.Message is shown. For a server error this is the server's own text, such
                // as the error for a subquery that returns more than one value when a head name
                // used by the prefix occurs twice in heads.
                mainPgbar.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }
    }
}
