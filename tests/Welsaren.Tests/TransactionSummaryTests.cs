/*
 * Checks the transaction summary screen's receipts page and its edit-history audit page against
 * rows the tests insert into sales, source and edit-history tables. Dates are spread over months
 * by the run number so each run searches days of its own. audit() opens the screen, searches the
 * audit page for a period and returns the chosen columns of each listed row, joined with
 * semicolons. The receipts tests pick the GENERAL category and a day range before searching, then
 * read the grid or the PDF and Excel files the export buttons write to the printingMedia folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The transaction summary (TransactionSummary) from its menu row: the receipts of a category's
    /// days (the cash sales) under the opening cash, the PDF headed with the category; the edit-history audit lists the edits of the
    /// chosen days by whom and when, none for a period that ends before it starts.
    /// </summary>
    public class TransactionSummaryTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// One fixture per class; each test first requires its startResult to be "Y".
        /// </summary>
        StartFixture start;
        /// <summary>
        /// Between 100 and 998, used both as a name suffix and to pick a month: e.g. 437 % 12 = 5
        /// gives June.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);

        public TransactionSummaryTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>An edit of a bill by a user of its own, at the given time.</summary>
        static void edit(DateTime when, string entryNo, string userId)
        {
            // Previous amount 120 and current amount 100 show as 120.00 and 100.00; the edit time
            // is stored as the id dateTimeId gives for its "dd-MM-yyyy HH:mm" text.
            scalar("insert into transEditHistory(srcId,fpage,entryNo,entryNo2,pamount,camount,fedit,userId,lmydateId,fdate) values(0,'RSB',@p0,'NA',120,100,1,@p1,@p2,'NA')",
                entryNo, int.Parse(userId), int.Parse(CModule.dateTimeId(when.ToString("dd-MM-yyyy HH:mm"))));
        }

        /// <summary>
        /// The list passed to withScreen collects the screen's messages and is then reused for the
        /// grid rows, so both come back together.
        /// </summary>
        static List<string> audit(DateTime from, DateTime to)
        {
            List<string> listed = new List<string>();
            withScreen("Transaction Summary;TransactionSummary;12;menu", listed, screen =>
            {
                TabControl tabs = get<TabControl>(screen, "tabControl1");
                tabs.SelectedTab = get<TabPage>(screen, "tabPage5");
                get<DateTimePicker>(screen, "dtpFrom5").Value = from;
                get<DateTimePicker>(screen, "dtpTo5").Value = to;
                call(screen, "btnSearch5_Click", get<Button>(screen, "btnSearch5"));
                // The grid's blank new-row placeholder is skipped so only real edits are returned.
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g5").Rows)
                    if (!r.IsNewRow) listed.Add(string.Join(";", r.Cells[2].Value, r.Cells[4].Value, r.Cells[5].Value, r.Cells[7].Value, r.Cells[8].Value, r.Cells[9].Value));
            });
            return listed;
        }

        [Fact]
        public void TheReceiptsSummaryShowsTheDaysCashSales()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(2015, 1 + run % 12, 20);
            for (int b = 0; b < 2; b++)
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,discount,expenses,fittings,rounded,received,lmyUserId,wSale) values(@p0,1,@p1,0,@p2,1,1,0,@p3,0,0,0,0,@p3,1,'N')",
                    run * 10 + b + 600000, "CS" + run + b, day, b == 0 ? 269 : 105);
            List<string> rows = new List<string>();
            withScreen("Transaction Summary;TransactionSummary;12;menu", new List<string>(), screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage2");
                get<ComboBox>(screen, "cmbCategory2").SelectedItem = "GENERAL";
                get<DateTimePicker>(screen, "dtpFrom2").Value = day;
                get<DateTimePicker>(screen, "dtpTo2").Value = day;
                call(screen, "btnSearch2_Click", get<Button>(screen, "btnSearch2"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g2").Rows)
                    rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[3].Value, r.Cells[4].Value));
                call(screen, "btnPdfMain2_Click", get<Button>(screen, "btnPdfMain2"));
            });
            // Page 1's raw content stream is read as ASCII so the category heading written into
            // the PDF can be matched as text.
            string pdf = System.Text.Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "IncExpMain.pdf").GetPageContent(1));
            Assert.Contains("(A/c Category:GENERAL [Period", pdf);
            // The first grid row is the opening cash, zero on both sides for a day with no earlier
            // receipts here.
            Assert.Equal("OPENING BALANCE, CASH;0.00;0.00", rows[0]);
            Assert.Contains("Cash Sale;374.00;0.00", rows);
        }

        /// <summary>The receipts page's Excel Main is headed with the period searched, not the day the screen opened.</summary>
        [Fact]
        public void TheReceiptsExcelIsHeadedWithTheSearchedPeriod()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(2015, 1 + run % 12, 10);
            withScreen("Transaction Summary;TransactionSummary;12;menu", new List<string>(), screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage2");
                get<ComboBox>(screen, "cmbCategory2").SelectedItem = "GENERAL";
                get<DateTimePicker>(screen, "dtpFrom2").Value = day;
                // The range spans two days, so a heading made from the opening day alone would not
                // match.
                get<DateTimePicker>(screen, "dtpTo2").Value = day.AddDays(1);
                call(screen, "btnSearch2_Click", get<Button>(screen, "btnSearch2"));
                call(screen, "btnXLMain2_Click", get<Button>(screen, "btnXLMain2"));
            });
            NPOI.SS.UserModel.ISheet sheet;
            using (System.IO.FileStream xls = System.IO.File.OpenRead(System.Configuration.ConfigurationManager.AppSettings["printingMedia"] + "IncExpMain.xls"))
                sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(xls).GetSheetAt(0);
            // The heading's row is not fixed; column 2 of the first eight rows is searched for
            // text ending in "[from - to]".
            Assert.Contains(Enumerable.Range(0, 8).Select(r => sheet.GetRow(r)?.GetCell(2)?.ToString() ?? ""),
                s => s.EndsWith("[" + day.ToString("dd-MM-yyyy") + " - " + day.AddDays(1).ToString("dd-MM-yyyy") + "]"));
        }

        /// <summary>A day's cash sales whose details cannot be listed (a bill number that does not end in digits) say so, and hide the progress bar.</summary>
        [Fact]
        public void CashSaleDetailsThatFailTellOfIt()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DateTime day = new DateTime(2014, 1 + run % 12, 25);
            // A bill number ending in a letter, which the details listing cannot handle.
            string no = "CS" + run + "A";
            scalar("insert into sources(entryNo,fdate,locationId,entryNo2,tt) values(@p0,@p1,1,'NA','S')", no, day);
            // Insert-select links the sale to the source row just added through max(srcId) for
            // that entry number.
            value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,discount,expenses,fittings,rounded,received,lmyUserId,wSale) select max(srcId),1,@p0,0,@p1,1,1,0,50,0,0,0,0,50,1,'N' from sources where entryNo=@p0",
                no, day);
            List<string> boxes = new List<string>();
            // Starts true, so the check passes only once the screen's own bar has been read as
            // hidden.
            bool barShown = true;
            withScreen("Transaction Summary;TransactionSummary;12;menu", boxes, screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage2");
                get<ComboBox>(screen, "cmbCategory2").SelectedItem = "GENERAL";
                get<DateTimePicker>(screen, "dtpFrom2").Value = day;
                get<DateTimePicker>(screen, "dtpTo2").Value = day;
                call(screen, "btnSearch2_Click", get<Button>(screen, "btnSearch2"));
                DataGridView g2 = get<DataGridView>(screen, "g2");
                int row = g2.Rows.Cast<DataGridViewRow>().First(r => "Cash Sale".Equals(r.Cells[2].Value)).Index;
                // Cleared so the single message counted afterwards comes from the click alone.
                boxes.Clear();
                g2.CurrentCell = g2.Rows[row].Cells[2];
                call(screen, "g2_CellClick", g2, new DataGridViewCellEventArgs(2, row));
                barShown = get<ToolStripProgressBar>(screen, "mainPgbar").Visible;
            });
            Assert.Single(boxes);
            Assert.False(barShown);
        }

        /// <summary>The receipts page's PDF Sub starts off, as its search leaves it.</summary>
        [Fact]
        public void TheReceiptsPagesPdfSubStartsOff()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // Only the state the screen opens with is checked; no search is run.
            withScreen("Transaction Summary;TransactionSummary;12;menu", new List<string>(), screen =>
                Assert.False(get<Button>(screen, "btnPdfSub2").Enabled));
        }

        [Fact]
        public void TheEditHistoryListsTheEditsOfTheChosenDays()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string no = "AU" + run;
            // The employee's name is what the audit shows as the editor, reached through the user
            // row linked by accId.
            scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName,payroll) values(@p0,@p1,1,1,2,'NA','Y')", "AUDITED " + run, no);
            string empId = scalar("select employeeId from employees where employeeNo=@p0", no);
            scalar("insert into users(usar,pazword,accId) values(@p0,'NA',@p1)", "audit" + run, int.Parse(empId));
            string userId = scalar("select userId from users where usar=@p0", "audit" + run);
            DateTime day = new DateTime(2012, 1 + run % 12, 10);
            // Falls inside day to day+1, so it is listed.
            edit(day.AddHours(9).AddMinutes(30), "E" + run + "A", userId);
            // Three days later, outside the searched period, so it must not be listed.
            edit(day.AddDays(3).AddHours(17), "E" + run + "B", userId);
            List<string> listed = audit(day, day.AddDays(1)).Where(s => s.Contains("E" + run)).ToList();
            // The date prints as dd/MM/yy and the time as @HH:mm, e.g. 10/06/12@09:30.
            Assert.Equal(new[] { "E" + run + "A;120.00;100.00;Edit;AUDITED " + run + ";" + day.ToString("dd/MM/yy") + "@09:30" }, listed);
            // A period from day+4 back to day ends before it starts and must list no edits of this
            // run.
            Assert.DoesNotContain(audit(day.AddDays(4), day), s => s.Contains("E" + run));
        }

        /// <summary>With more types chosen than the grid's 24 preset rows, the summary lists each of them, the last too.</summary>
        [Fact]
        public void WithMoreTypesChosenThanPresetRowsTheSummaryListsEach()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> rows = new List<string>(), boxes = new List<string>();
            withScreen("Transaction Summary;TransactionSummary;12;menu", boxes, screen =>
            {
                get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage2");
                get<ComboBox>(screen, "cmbCategory2").SelectedItem = "GENERAL";
                // Twenty-five type numbers (2, 3, 22 to 39, then 41, 44, 45, 91, 92), one more
                // than the grid's 24 preset rows, with 92 last.
                get<DataGridView>(screen, "g23").Tag = ";2;3;" + string.Join(";", Enumerable.Range(22, 18)) + ";41;44;45;91;92;";
                call(screen, "btnSearch2_Click", get<Button>(screen, "btnSearch2"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g2").Rows)
                    rows.Add(string.Join(";", r.Cells[1].Value, r.Cells[2].Value));
            });
            Assert.Empty(boxes);
            // Rows whose number and name cells are both empty are left out of the count.
            Assert.Equal(26, rows.Count(r => r != ";"));
            Assert.Contains("92;Transactions Edited/Removed [Purchases/Payment]", rows);
        }
    }
}
