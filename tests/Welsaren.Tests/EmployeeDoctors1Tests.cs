/*
 * Drives the doctors' terms screen through its own handlers against the database: each test seeds
 * a fresh doctor and department with seed, opens the screen, types into its boxes, calls its click
 * handlers, then checks what the screen shows and what the tables hold. The tag that seed returns
 * ties every lookup together: the employee number is "E" plus the tag, the doctor "DR " plus the
 * tag and the department "ENT " plus the tag, so rows left by earlier runs never match. The
 * helpers search, clickRow and clickCaseSheetRow repeat the user's steps that come before Add,
 * Edit or a case-sheet save. Message boxes the screen raises collect in each test's boxes list,
 * and tests assert on their text or on how many were added.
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
    /// The doctors' consultation terms (EmployeeDoctors1), opened from its menu row: a doctor's fee
    /// is set with his department, listed, and changed by Edit; opened with no Tag, as the help
    /// centre opens it, it loads; terms without a department are refused.
    /// </summary>
    [Collection("Start")]
    public class EmployeeDoctors1Tests
    {
        /// <summary>
        /// Shared start fixture; every test first asserts its startResult is "Y", so a failed start
        /// shows as that one assertion and not as screen errors further on.
        /// </summary>
        StartFixture start;

        public EmployeeDoctors1Tests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A doctor (employee of designation DOCTOR) and a department; names end with the tag.</summary>
        static string seed()
        {
            // The tag is the last seven digits of the clock in milliseconds: for Ticks
            // 638412345678901234, dividing by 10000 gives 63841234567890 and the remainder by
            // 10000000 gives "4567890". Two calls in the same millisecond give the same tag, which
            // is why the tests that seed two doctors sleep between the calls.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // The insert...select below writes one employee for each DOCTOR designation row, so
            // the designation is inserted only when none exists, keeping that count at one.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR " + t, "E" + t);
            value("insert into categories(category) values(@p0)", "ENT " + t);
            return t;
        }

        /// <summary>
        /// Types the employee number and runs the search handler; the tests rely on it filling
        /// lblDoctor and enabling Add, Edit and Remove to suit the doctor found.
        /// </summary>
        static void search(Form f, string t)
        {
            get<TextBox>(f, "txtEmpNo").Text = "E" + t;
            call(f, "btnSearch_Click", get<Button>(f, "btnSearch"));
        }

        /// <summary>
        /// Reads the saved fee through the doctors row whose doctorId is the employee's id; the
        /// no-department test expects null here when no doctors row was written.
        /// </summary>
        static string fee(string t)
        {
            return scalar("select d.consultationFee from doctors d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0", "E" + t);
        }

        /// <summary>Clicks the doctor's row in the list, as before Edit.</summary>
        static void clickRow(Form f, string t)
        {
            DataGridView g1 = get<DataGridView>(f, "g1");
            // RowCount - 1 leaves the grid's last row out of the search; First throws, failing the
            // test, if no other row holds the employee number in column 2.
            int row = Enumerable.Range(0, g1.RowCount - 1).First(r => g1.Rows[r].Cells[2].Value.ToString() == "E" + t);
            // The current cell is moved to the row first, as a real click would, and the handler
            // then gets the same row in its event arguments.
            g1.CurrentCell = g1.Rows[row].Cells[0];
            call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>Clicks the doctor's row in a case-sheet list (g2 OP, g3 IP) by his employee id.</summary>
        static void clickCaseSheetRow(Form f, string grid, string handler, string t)
        {
            DataGridView g = get<DataGridView>(f, grid);
            // The case-sheet lists hold the employee id in column 1, not his number, so the id is
            // looked up before the rows are searched.
            string id = scalar("select employeeId from employees where employeeNo=@p0", "E" + t);
            int row = Enumerable.Range(0, g.RowCount - 1).First(r => g.Rows[r].Cells[1].Value.ToString() == id);
            g.CurrentCell = g.Rows[row].Cells[2];
            call(f, handler, g, new DataGridViewCellEventArgs(2, row));
        }

        /// <summary>
        /// Counts the doctor's doctors3 section rows for one op flag; the tests pass "Y" for the OP
        /// sheet and "N" for the IP sheet, and Add leaves five of each.
        /// </summary>
        static string sections(string t, string op)
        {
            return scalar("select count(*) from doctors3 d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0 and d.op=@p1", "E" + t, op);
        }

        /// <summary>
        /// Add saves the fee and writes two doctors2 rows, one for each op flag as the case-sheet
        /// tests read them; the list shows the fee and department, and Edit after a row click
        /// changes only the fee.
        /// </summary>
        [Fact]
        public void ADoctorsFeeIsSetListedAndChanged()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            // The screen is opened with its own menu row string, found by its class name between
            // semicolons and the tag "menu".
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                search(f, t);
                Assert.Equal("DR " + t, get<Label>(f, "lblDoctor").Text);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t;
                get<TextBox>(f, "txtConsultingFee").Text = "300";
                get<TextBox>(f, "txtOpDays").Text = "MON-FRI";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                Assert.Contains("OK..", boxes);
                Assert.Equal("300", fee(t));
                Assert.Equal("2", scalar("select count(*) from doctors2 d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0", "E" + t));

                DataGridView g1 = get<DataGridView>(f, "g1");
                int row = Enumerable.Range(0, g1.RowCount - 1).First(r => g1.Rows[r].Cells[2].Value.ToString() == "E" + t);
                // The list shows the fee with two decimals in column 6 while the database read
                // gives "300", and the department name in column 15.
                Assert.Equal("300.00", g1.Rows[row].Cells[6].Value.ToString());
                Assert.Equal("ENT " + t, g1.Rows[row].Cells[15].Value.ToString());
                g1.CurrentCell = g1.Rows[row].Cells[0];
                call(f, "g1_CellClick", g1, new DataGridViewCellEventArgs(0, row));
                get<TextBox>(f, "txtConsultingFee").Text = "350";
                // PerformClick raises Click only when the button can be selected, so this step
                // also requires Edit to be enabled and visible after the row click.
                get<Button>(f, "btnEdit").PerformClick();
                Assert.Equal("350", fee(t));
                // The days typed at Add survive an Edit in which only the fee box was changed.
                Assert.Equal("MON-FRI", scalar("select d.opDays from doctors d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0", "E" + t));
            });
        }

        /// <summary>A doctor's row clicked in the list and saved by Edit keeps his valid days and visits.</summary>
        [Fact]
        public void EditFromTheListKeepsTheValidDaysAndVisits()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                search(f, t);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t;
                // Days and visits are set before Add; the second screen, opened fresh, has them
                // only from what the row click loads, so Edit writes back what was loaded and not
                // what was typed.
                get<NumericUpDown>(f, "nudValidDays").Value = 7;
                get<NumericUpDown>(f, "nudValidVisits").Value = 3;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                clickRow(f, t);
                get<Button>(f, "btnEdit").PerformClick();
            });
            // Both values come back in one string, days then visits, so "7:3" checks both columns
            // at once.
            Assert.Equal("7:3", scalar("select convert(varchar,d.validDays) + ':' + convert(varchar,d.validVisits) from doctors d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0", "E" + t));
        }

        /// <summary>Edit's update with a fee that does not parse says so, and the saved fee stays.</summary>
        [Fact]
        public void EditWithAFeeThatDoesNotParseSaysSo()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                search(f, t);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t;
                get<TextBox>(f, "txtConsultingFee").Text = "300";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                clickRow(f, t);
                // A lone "." is not a number, so Edit's update cannot use it.
                get<TextBox>(f, "txtConsultingFee").Text = ".";
                int shown = boxes.Count;
                call(f, "btnEdit_Click", get<Button>(f, "btnEdit"));
                // Exactly one more box is expected: the message naming the failure.
                Assert.Equal(shown + 1, boxes.Count);
            });
            // Read after the screen has closed, so the fee is the one Add saved.
            Assert.Equal("300", fee(t));
        }

        /// <summary>
        /// After a doctor with terms, a doctor without any is searched: Add is offered again and
        /// his terms are saved as his own, the first doctor's fee untouched.
        /// </summary>
        [Fact]
        public void ASecondDoctorsTermsAreAddedAfterOneWithTerms()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // Sleeps so the second seed's millisecond tag differs from the first.
            System.Threading.Thread.Sleep(5);
            string t2 = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                search(f, t);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t;
                get<TextBox>(f, "txtConsultingFee").Text = "300";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                Assert.Equal("300", fee(t));

                // Searching the doctor who has terms enables Edit; the next search must undo that
                // for a doctor without any.
                search(f, t);
                Assert.True(get<Button>(f, "btnEdit").Enabled);
                search(f, t2);
                // Add enabled and Remove disabled show that the second doctor is treated as new,
                // not as the first doctor still loaded.
                Assert.True(get<Button>(f, "btnAdd").Enabled);
                Assert.False(get<Button>(f, "btnRemove").Enabled);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t2;
                get<TextBox>(f, "txtConsultingFee").Text = "500";
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Equal("500", fee(t2));
            Assert.Equal("300", fee(t));
        }

        /// <summary>
        /// A case-sheet save (OP and IP) whose section insert fails, here on a section row whose
        /// name was emptied, says so and leaves the doctor's headings and sections as they were.
        /// </summary>
        [Fact]
        public void ACaseSheetSaveThatFailsSaysSoAndKeepsTheSections()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                search(f, t);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                // Add creates five sections for the OP sheet and five for the IP sheet.
                Assert.Equal("5", sections(t, "Y"));
                Assert.Equal("5", sections(t, "N"));
                // Each array is one sheet: list grid, its click handler, sections grid, history
                // box, save handler, save button, op flag.
                foreach (string[] tab in new[] { new[] { "g2", "g2_CellClick", "g22", "txtHistory2", "btnAdd2_Click", "btnAdd2", "Y" },
                                                 new[] { "g3", "g4_CellClick", "g32", "txtHistory3", "button15_Click", "button15", "N" } })
                {
                    clickCaseSheetRow(f, tab[0], tab[1], t);
                    DataGridView g = get<DataGridView>(f, tab[2]);
                    // The first section row reads "Y" in column 2 after the doctor is clicked,
                    // showing the grid was loaded for him.
                    Assert.Equal("Y", g.Rows[0].Cells[2].Value.ToString());
                    // An empty name in column 1 makes the section insert fail during the save.
                    g.Rows[0].Cells[1].Value = "";
                    get<TextBox>(f, tab[3]).Text = "History " + t;
                    int shown = boxes.Count;
                    call(f, tab[4], get<Button>(f, tab[5]));
                    Assert.Equal(shown + 1, boxes.Count);
                    // The one new box is not the success text "OK..", so the failure was reported
                    // instead of passed over.
                    Assert.NotEqual("OK..", boxes.Last());
                    Assert.Equal("5", sections(t, tab[6]));
                    // The history typed before the failed save was not written; the heading keeps
                    // "Patient History" from Add.
                    Assert.Equal("Patient History", scalar("select d.history from doctors2 d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0 and d.op=@p1", "E" + t, tab[6]));
                    // The name is put back so the grid holds valid rows again.
                    g.Rows[0].Cells[1].Value = "Complaint";
                }
            });
        }

        /// <summary>
        /// A doctor clicked in a case-sheet list (OP and IP) while a section's name is emptied
        /// gets the error's message, and a save after it still works.
        /// </summary>
        [Fact]
        public void ACaseSheetClickThatFailsSaysSoAndSavesStillWork()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                search(f, t);
                get<ComboBox>(f, "cmbCategory").Text = "ENT " + t;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                foreach (string[] tab in new[] { new[] { "g2", "g2_CellClick", "g22", "btnAdd2_Click", "btnAdd2" },
                                                 new[] { "g3", "g4_CellClick", "g32", "button15_Click", "button15" } })
                {
                    DataGridView g = get<DataGridView>(f, tab[2]);
                    // The name is emptied before the click, so the click's own handling fails and
                    // raises one box.
                    g.Rows[0].Cells[1].Value = "";
                    int shown = boxes.Count;
                    clickCaseSheetRow(f, tab[0], tab[1], t);
                    Assert.Equal(shown + 1, boxes.Count);
                    g.Rows[0].Cells[1].Value = "Complaint";
                    // Clicked again with the name restored, the doctor loads and the save that
                    // follows must report "OK..".
                    clickCaseSheetRow(f, tab[0], tab[1], t);
                    call(f, tab[3], get<Button>(f, tab[4]));
                    Assert.Equal("OK..", boxes.Last());
                }
            });
        }

        /// <summary>
        /// A doctor whose case-sheet heading is empty, clicked after one whose heading is not, shows
        /// it empty (OP and IP), and a save keeps it empty rather than writing the other's.
        /// </summary>
        [Fact]
        public void AnEmptyCaseSheetHeadingIsShownAndSavedEmpty()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            System.Threading.Thread.Sleep(5);
            string t2 = seed();
            List<string> boxes = new List<string>();
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                // Both doctors get terms in one screen, so each has doctors2 headings for both
                // sheets.
                foreach (string d in new[] { t, t2 })
                {
                    search(f, d);
                    get<ComboBox>(f, "cmbCategory").Text = "ENT " + d;
                    call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                }
            });
            // No op filter, so the second doctor's complaint is emptied on both the OP and IP
            // rows.
            value("update doctors2 set complaint='' where doctorId=(select employeeId from employees where employeeNo=@p0)", "E" + t2);
            withScreen(scalar("select formName from menubar where formName like '%;EmployeeDoctors1;%;menu'"), boxes, f =>
            {
                foreach (string[] tab in new[] { new[] { "g2", "g2_CellClick", "txtComplaint2", "btnAdd2_Click", "btnAdd2", "Y" },
                                                 new[] { "g3", "g4_CellClick", "txtComplaint3", "button15_Click", "button15", "N" } })
                {
                    clickCaseSheetRow(f, tab[0], tab[1], t);
                    // The first doctor's complaint reads "Complaint" as Add saved it; this fills
                    // the box before the second doctor is clicked.
                    Assert.Equal("Complaint", get<TextBox>(f, tab[2]).Text);
                    clickCaseSheetRow(f, tab[0], tab[1], t2);
                    // The box must be empty, not still showing the first doctor's "Complaint".
                    Assert.Equal("", get<TextBox>(f, tab[2]).Text);
                    call(f, tab[3], get<Button>(f, tab[4]));
                    // The save wrote the empty box back, so the heading in the database is still
                    // empty for that sheet.
                    Assert.Equal("", scalar("select d.complaint from doctors2 d join employees e on d.doctorId=e.employeeId where e.employeeNo=@p0 and d.op=@p1", "E" + t2, tab[5]));
                }
            });
        }

        /// <summary>
        /// Opened directly with no Tag, the screen still loads with its control panel enabled and
        /// its help text shown; Add with a fee but no department gives "Department Missing!" and
        /// writes no doctors row.
        /// </summary>
        [Fact]
        public void OpenedWithoutTagItLoadsAndTermsWithoutDepartmentAreRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // answering collects the boxes raised while the block runs, as withScreen does for the
            // menu-opened screen.
            List<string> boxes = answering(() =>
            {
                // The form is created without a Tag and disposed when the block ends.
                using (EmployeeDoctors1 f = new EmployeeDoctors1())
                {
                    f.Show();
                    Assert.True(get<GroupBox>(f, "gpbControlPanel2").Enabled);
                    Assert.StartsWith("Click Emp#", get<Label>(f, "lblHelp").Text);
                    search(f, t);
                    get<TextBox>(f, "txtConsultingFee").Text = "300";
                    call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                }
            });
            Assert.Contains("Department Missing!", boxes);
            // Null means no doctors row exists for the employee, so nothing was saved.
            Assert.Null(fee(t));
        }
    }
}
