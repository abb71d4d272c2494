/*
 * Seeds a rental category, two stocked items, a customer and one issue with a single return
 * straight into the database, then drives the rent history screen through its controls and private
 * handlers. It checks the item history grid, its total row, the customer statement and the Close
 * button. The tag suffix keeps each run's codes apart from rows left by earlier runs. The test
 * needs the shared "Start" collection fixture to have started the application, shown by
 * startResult "Y".
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Rent history (RentItemHistory), opened from its menu row: an item's issues and returns with
    /// their rent, and a customer's statement of what is still out and what came back.
    /// </summary>
    [Collection("Start")]
    public class RentItemHistoryTests
    {
        /// <summary>
        /// Shared through the "Start" collection; read only for startResult.
        /// </summary>
        StartFixture start;

        public RentItemHistoryTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A customer who took a drill and a mixer three days ago and brought the drill back
        /// yesterday for 300.00; the codes end with tag.
        /// </summary>
        static string seed()
        {
            // Ticks / 10000 is milliseconds, and % 10000000 keeps its last seven digits, so the
            // tag changes each millisecond and repeats only after about 2.8 hours.
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // Three days before the application's system date, cut to midnight, so the ten-day
            // search windows below take it in.
            DateTime issued = CModule.systemDate.AddDays(-3).Date;
            value("insert into rentcategory(fcategory,rentfor) values(@p0,'D')", "HIRE " + tag);
            object catId = value("select catId from rentcategory where fcategory=@p0", "HIRE " + tag);
            value("insert into rentitems(fitem,rent,remarks,catId) values(@p0,150,'NA',@p1)", "DRILL " + tag, catId);
            value("insert into rentitems(fitem,rent,remarks,catId) values(@p0,400,'NA',@p1)", "MIXER " + tag, catId);
            // The drill's stock row has curstock 1, since it is back, while the mixer's row below
            // has curstock 0 because it is still out.
            value("insert into rentitemsStock(itemId,code,rent,remarks,fstatus,locationId,opstock,curstock) select itemId,@p0,0,'NA','R',1,1,1 from rentitems where fitem=@p1", "D" + tag, "DRILL " + tag);
            value("insert into rentitemsStock(itemId,code,rent,remarks,fstatus,locationId,opstock,curstock) select itemId,@p0,0,'NA','R',1,1,0 from rentitems where fitem=@p1", "M" + tag, "MIXER " + tag);
            value("insert into accounts(account,catId) values(@p0,1)", "HIRER " + tag);
            value("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) select account,accId,'C',@p1,'NA','NA',0,'NA','NA' from accounts where account=@p0", "HIRER " + tag, "H" + tag);
            // SCOPE_IDENTITY comes back as a decimal, hence Convert.ToInt32; this srcId ties the
            // issue master, both issue lines and the return together.
            int srcId = Convert.ToInt32(value("insert into sources(entryNo,fdate,locationId,entryNo2,tt) values(@p0,@p1,1,'NA','T');select SCOPE_IDENTITY()", "Rent Issue No:I" + tag, issued));
            value("insert into rentIssueMaster(srcId,entryNo,advance,issueDate,accId,employeeId,locationId,issueTime,remarks) select @p0,@p1,0,@p2,accId,0,1,10,'NA' from accounts where account=@p3",
                srcId, "I" + tag, issued, "HIRER " + tag);
            // rtnqty 1 marks the drill's line as returned; the mixer's line below keeps 0, which
            // is why the statement shows [R] and [P].
            value("insert into rentIssueSub(srcId,stockId,slNo,fstatus,isuqty,isuEmpId,rtnqty) select @p0,stockId,1,'W',1,0,1 from rentitemsStock where code=@p1", srcId, "D" + tag);
            value("insert into rentIssueSub(srcId,stockId,slNo,fstatus,isuqty,isuEmpId,rtnqty) select @p0,stockId,2,'W',1,0,0 from rentitemsStock where code=@p1", srcId, "M" + tag);
            // Returned two days after issue with duration 2 and rent 300, the 300.00 that the
            // history, the total and the statement all show.
            value("insert into rentReturnSub(srcId,stockId,returnDate,returnTime,rent,duration,rtnqty,rtnEmpId) select @p0,stockId,@p1,11,300,2,1,0 from rentitemsStock where code=@p2",
                srcId, issued.AddDays(2), "D" + tag);
            return tag;
        }

        [Fact]
        public void TheItemHistoryAndTheCustomersStatementShowBothTools()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The menubar row's whole formName, which contains ";RentItemHistory;", is what
                // openForm takes.
                Form f = main.openForm(value("select formName from menubar where formName like '%;RentItemHistory;%'").ToString());
                Assert.NotNull(f);

                // The drill's history, on its tab as the user sees it: issued to the customer, back
                // with 300.00 rent, which the total under the list shows.
                get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                // DoEvents lets the tab change finish before the date pickers and code box are
                // filled.
                Application.DoEvents();
                get<DateTimePicker>(f, "dtpFrom5").Value = CModule.systemDate.AddDays(-10);
                get<DateTimePicker>(f, "dtpTo5").Value = CModule.systemDate;
                get<TextBox>(f, "txtCode5").Text = "D" + t;
                invoke(f, "btnSearch5_Click", get<Button>(f, "btnSearch5"), EventArgs.Empty);
                DataGridView g52 = get<DataGridView>(f, "g52");
                Assert.Equal(2, g52.RowCount);
                Assert.Equal("HIRER " + t, g52.Rows[0].Cells[4].Value.ToString());
                Assert.Equal("300.00", g52.Rows[0].Cells[7].Value.ToString());
                DataGridView g53 = get<DataGridView>(f, "g53");
                // The total grid g53 shows the summed rent as column 7's header text, not as a
                // cell.
                Assert.Equal("300.00", g53.Columns[7].HeaderText);
                // Drawing g53 to a bitmap runs its paint path, so an exception while painting the
                // total fails the test.
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(g53.Width, g53.Height))
                    g53.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));

                // The statement: the mixer still out [P], the drill returned [R] with its rent.
                get<DateTimePicker>(f, "dtpFrom4").Value = CModule.systemDate.AddDays(-10);
                get<DateTimePicker>(f, "dtpTo4").Value = CModule.systemDate;
                get<TextBox>(f, "txtLetter4").Text = "H";
                // Running the Leave handler directly does what tabbing out of the letter box would
                // do before a customer is chosen; the assert below checks the combo took the name.
                invoke(f, "txtLetter4_Leave", get<TextBox>(f, "txtLetter4"), EventArgs.Empty);
                get<ComboBox>(f, "cmbSaleTo4").Text = "HIRER " + t;
                Assert.Equal("HIRER " + t, get<ComboBox>(f, "cmbSaleTo4").Text);
                invoke(f, "btnSearch4_Click", get<Button>(f, "btnSearch4"), EventArgs.Empty);
                DataGridView g4 = get<DataGridView>(f, "g4");
                // The last grid row is left out, and each other row becomes "code issueNo status
                // rent", e.g. "D1234567 I1234567 [R] 300.00".
                string[] rows = Enumerable.Range(0, g4.RowCount - 1)
                    .Select(r => g4.Rows[r].Cells[1].Value + " " + g4.Rows[r].Cells[3].Value + " " + g4.Rows[r].Cells[7].Value).ToArray();
                Assert.Contains("M" + t + " I" + t + " [P] 0.00", rows);
                Assert.Contains("D" + t + " I" + t + " [R] 300.00", rows);

                // Close (btnClear), under Search on the item history's page, closes the screen.
                Button btnClear = get<Button>(f, "btnClear");
                // Close must sit on the item history page (tabPage5), beside that page's Search.
                Assert.True(get<TabPage>(f, "tabPage5").Contains(btnClear));
                btnClear.PerformClick();
                Assert.True(f.IsDisposed);
                f.Close();
                main.Close();
            }
        }
    }
}
