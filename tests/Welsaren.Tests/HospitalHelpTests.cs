/*
 * Tests the help centre and the screens its links open, each through withScreen with a menu-style
 * row of title, form name, a number and an open mode, plus a list that collects the screen's
 * messages. Most tests seed their own rows with names ending in run, set controls, call handlers
 * by name, and check the last message and the tables through scalar. The permission test changes
 * the shared loginUserId and restores it in finally. The coverage test writes a charge through the
 * stored procedure between opening its two screens.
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
    /// The help centre, opened from its menu row: a link opens its screen for admin and is refused for
    /// a user without the permission it checks; its Error Recovery, connected by the settings, rewrites
    /// the products' deletions row. Then the forms its links open that no other file
    /// defines, each opened from its menu row: the About box shows the program's version; the duty
    /// register saves the ticked employees as on duty for a date and lists them ticked again, and
    /// refuses a save with none ticked; the bill and receipt numbers save a series' next number typed
    /// in the grid and refuse an empty one; a new room is added with its beds in a new block and
    /// listed, and added again refused; so is a service name. A patient found by number is given a
    /// policy card, listed; an unknown number is refused; a charge billed on the card
    /// (add_edit_delete_demandRegister) is in his utilization report. A new employee is saved with his
    /// designation, and his number used again refused.
    /// </summary>
    [Collection("Start")]
    public class HospitalHelpTests
    {
        StartFixture start;
        /// <summary>
        /// Three digits from 100 to 998, drawn once for the class and shared by all its tests, so
        /// seeded names stay apart within a run.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public HospitalHelpTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void LinkOpensItsScreenForAdminAndIsRefusedWithoutThePermission()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // Saved here and restored in finally, so a failing assertion doesn't leave later tests
            // running as the refused user.
            int user = DbModule.loginUserId;
            List<string> boxes = new List<string>();
            try
            {
                withScreen("Help Centre;HospitalHelp;1;menu", boxes, screen =>
                {
                    // User 1 gets the screen, recorded by its title; the same link is then refused
                    // for user 32000.
                    DbModule.loginUserId = 1;
                    call(screen, "lnk_Click", get<LinkLabel>(screen, "lnkNewEmployee"));
                    Assert.Equal("Employee Master", boxes.Last());
                    DbModule.loginUserId = 32000;
                    call(screen, "lnk_Click", get<LinkLabel>(screen, "lnkNewEmployee"));
                    Assert.Equal("YOU ARE NOT AUTHORISED TO THIS PAGE", boxes.Last());
                });
            }
            finally
            {
                DbModule.loginUserId = user;
            }
        }

        [Fact]
        public void ErrorRecoveryConnectsByTheSettingsAndRewritesTheProductDeletionsRow()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen("Help Centre;HospitalHelp;1;menu", boxes, screen =>
            {
                // The tab's double-click handler is called first, then the recovery button; only
                // the final message and the rewritten row are checked.
                call(screen, "tabPage13_DoubleClick", get<TabPage>(screen, "tabPage13"));
                call(screen, "btnRecovery_Click", get<Button>(screen, "btnRecovery"));
            });
            // Recovery ends by asking for a restart, and the itemsMaster row in deletions then
            // begins with prodId twice.
            Assert.Equal("OK..[Close & Open Application]", boxes.Last());
            Assert.StartsWith("prodId;prodId;", scalar("select ids from deletions where tableName='itemsMaster'"));
        }

        [Fact]
        public void AboutBoxShowsTheVersion()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            withScreen("About [Copyright & Distributor Co];AboutBox1;1;about", new List<string>(), screen =>
            {
                Label version = get<Label>(screen, "labelVersion");
                Assert.Equal("Version " + DbModule.versionNo, version.Text);
                // MeasureText checks that the label is wide enough for the whole version string at
                // its font, not just that the text is set.
                Assert.True(TextRenderer.MeasureText(version.Text, version.Font).Width <= version.Width);
            });
        }

        [Fact]
        public void DutyIsSavedForTheTickedEmployeesAndRefusedWithNone()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "DUTY NURSE " + run;
            // The employee is inserted directly, so the duty grid lists him when it loads; his id
            // is read back by name.
            scalar("insert into employees(employee,employeeNo,designationId,slNo,statusId,lastName) values(@p0,@p1,1,1,2,'NA')", name, "D" + run);
            string id = scalar("select max(employeeId) from employees where employee=@p0", name);
            // Offset from a fixed base by run days, e.g. run 123 gives 123 days later, so each run
            // saves duty on its own day.
            DateTime day = new DateTime(2031, 1, 1).AddDays(int.Parse(run));
            List<string> boxes = new List<string>();
            withScreen("Employee Duty Register;DutyRegisterBulk;24;menu", boxes, screen =>
            {
                get<DateTextPicker>(screen, "dtpDate").Value = day;
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // Saving with nothing ticked must be refused; Contains is used since that message
                // need not be the last one.
                call(screen, "btnSave_Click", get<Button>(screen, "btnSave"));
                Assert.Contains("No Employee Selected..", boxes);

                // Column 2 holds the name and column 4 the tick; after the save exactly one
                // dutyRegister row exists for that day and his row is ticked again.
                g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == name).Cells[4].Value = true;
                call(screen, "btnSave_Click", get<Button>(screen, "btnSave"));
                Assert.Equal("OK..", boxes.Last());
                Assert.Equal("1", scalar("select count(*) from dutyRegister where employeeId=@p0 and dutyDate=@p1", int.Parse(id), day));
                Assert.True((bool)g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == name).Cells[4].Value);
            });
        }

        [Fact]
        public void NextNumberIsSavedAndAnEmptyOneRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string fentry = "hhNo" + run;
            // A numbering row of its own starting at 500, which the grid shows with fentry in
            // column 1 and the value in column 4.
            scalar("insert into locations(fentry,entryValue,locationId,particulars) values(@p0,'500',9,@p1)", fentry, "TEST NO " + run);
            List<string> boxes = new List<string>();
            withScreen("Bill/Receipt No;MasterEntryNos;37;menu", boxes, screen =>
            {
                DataGridViewRow row = get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == fentry);
                // An empty value is refused and the table keeps 500; 700 then saves.
                row.Cells[4].Value = "";
                call(screen, "btnSave_Click", get<Button>(screen, "btnSave"));
                Assert.Contains("Check Compulsory Entries", boxes);
                Assert.Equal("500", scalar("select entryValue from locations where fentry=@p0", fentry));

                row.Cells[4].Value = "700";
                call(screen, "btnSave_Click", get<Button>(screen, "btnSave"));
                Assert.Equal("OK..", boxes.Last());
                Assert.Equal("700", scalar("select entryValue from locations where fentry=@p0", fentry));
            });
        }

        [Fact]
        public void RoomIsAddedWithItsBedsAndARepeatRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string block = "BLOCK H" + run, category = "WARD H" + run;
            // The category id is 900 plus run modulo 90, e.g. run 123 gives 933, so it lies
            // between 900 and 989.
            value("insert into roomCategories(categoryId,category,rent,treatment) values(@p0,@p1,400,'N')", 900 + int.Parse(run) % 90, category);
            List<string> boxes = new List<string>();
            withScreen("Room Management;RoomManagement;47;menu", boxes, screen =>
            {
                // The block is typed rather than picked, since no such block exists before the
                // add.
                get<ComboBox>(screen, "cmbBlock").Text = block;
                get<ComboBox>(screen, "cmbCategory").SelectedItem = category;
                get<TextBox>(screen, "txtRoomNo").Text = "201";
                get<NumericUpDown>(screen, "nudBeds").Value = 2;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Equal("OK..", boxes.Last());
                // nudBeds at 2 yields two vacant beds, and the grid lists the room with its block
                // in column 1 and category in column 3.
                Assert.Equal("2", scalar("select count(*) from beds d join rooms r on d.roomId=r.roomId join blocks b on r.blockId=b.blockId where b.block=@p0 and r.roomNo='201' and d.vacant='Y'", block));
                Assert.Contains(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => r.Cells[1].Value.ToString() == block && r.Cells[3].Value.ToString() == category);

                // The same room number again is refused and the block still holds one room.
                get<TextBox>(screen, "txtRoomNo").Text = "201";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Equal("Duplicate Room No", boxes.Last());
                Assert.Equal("1", scalar("select count(*) from rooms r join blocks b on r.blockId=b.blockId where b.block=@p0", block));
            });
        }

        [Fact]
        public void ServiceNameIsAddedAndARepeatRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string name = "ENDOSCOPY " + run;
            List<string> boxes = new List<string>();
            withScreen("Service Names;ServiceNames;33;menu", boxes, screen =>
            {
                get<TextBox>(screen, "txtServiceName").Text = name;
                get<TextBox>(screen, "txtEntryValue").Text = "EN";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Equal("OK..", boxes.Last());
                // entryValue and billHeader are joined by ';', so "EN;" + name means the bill
                // header took the service name.
                Assert.Equal("EN;" + name, scalar("select entryValue+';'+billHeader from services where serviceName=@p0", name));
                Assert.Contains(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => r.Cells[2].Value.ToString() == name);

                get<TextBox>(screen, "txtServiceName").Text = name;
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Equal("Duplicate Service Name", boxes.Last());
            });
        }

        [Fact]
        public void PatientIsGivenAPolicyCardAndAnUnknownOneRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into sponserCompanies(companyName) values(@p0)", "CARE HEALTH " + run);
            value("insert into cards(fCard) values(@p0)", "GOLD " + run);
            // The new policy's id is the largest pmId, read in the same batch, and later compared
            // with the coverage's pmId.
            object pmId = value("insert into policyMaster(companyId,cardId,calcId,fromDate,toDate,serviceOnly) select (select insId from sponserCompanies where companyName=@p0)," +
                "(select cardId from cards where fCard=@p1),1,@p2,@p3,'N'; select max(pmId) from policyMaster", "CARE HEALTH " + run, "GOLD " + run, new DateTime(2026, 1, 1), new DateTime(2027, 12, 31));
            value("insert into patients(patientNo,patient,sex,statusId) values(@p0,@p1,'M',14)", "HC" + run, "RAVI " + run);
            List<string> boxes = new List<string>();
            withScreen("Patient Coverage;InsPatientCoverage;33;menu", boxes, screen =>
            {
                // An HX number, never inserted, is refused before the seeded HC patient is
                // searched.
                get<TextBox>(screen, "txtPatientNo").Text = "HX" + run;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                Assert.Equal("Patient Not Found..", boxes.Last());

                get<TextBox>(screen, "txtPatientNo").Text = "HC" + run;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                ComboBox cmbPolicy = get<ComboBox>(screen, "cmbPolicy");
                // The policy is picked by its exact display text, company and card joined by " -
                // ".
                cmbPolicy.SelectedIndex = cmbPolicy.FindStringExact("CARE HEALTH " + run + " - GOLD " + run);
                get<TextBox>(screen, "txtCardNo").Text = "G-" + run;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                Assert.Equal("OK..", boxes.Last());
                Assert.Equal(pmId.ToString(), scalar("select v.pmId from coverages v join patients p on v.patientId=p.patientId where p.patientNo=@p0 and v.cardNo=@p1", "HC" + run, "G-" + run));
                Assert.Contains(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => r.Cells[2].Value.ToString() == "GOLD " + run);
            });
            // A charge of 800 with 600 covered is registered on the card, so the utilization
            // report must show those two totals.
            value("declare @id int; select @id=patientId from patients where patientNo=@p0; exec add_edit_delete_demandRegister @pPatientId=@id,@pDemandDate=@p1,@pAmount=800," +
                "@pParticulars='MRI SCAN',@pCamount=600,@pCardNo=@p2,@pTypeId=10", "HC" + run, DateTime.Today, "G-" + run);
            withScreen("Utilization Reports;InsPatientSearch;33;menu", boxes, screen =>
            {
                get<TextBox>(screen, "txtPatientNo").Text = "HC" + run;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                Assert.Equal("Total: 800.00  Covered: 600.00", get<Label>(screen, "lblTotal").Text);
            });
        }

        [Fact]
        public void EmployeeIsSavedAndHisNumberUsedAgainRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into designations(designation,acronym) values(@p0,'NH')", "NURSE H" + run);
            List<string> boxes = new List<string>();
            withScreen("Employee Master;EmployeeMaster;24;normal", boxes, screen =>
            {
                get<TextBox>(screen, "txtEmployeeNo").Text = "E" + run;
                get<TextBox>(screen, "txtEmployee").Text = "LATHA " + run;
                get<ComboBox>(screen, "cmbDesignation").SelectedItem = "NURSE H" + run;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                Assert.Equal("OK..", boxes.Last());
                // The saved designation is checked by joining employees to designations on the
                // number and name typed.
                Assert.Equal("NURSE H" + run, scalar("select d.designation from employees e join designations d on e.designationId=d.designationId where e.employeeNo=@p0 and e.employee=@p1", "E" + run, "LATHA " + run));

                // The same number with another name is refused as a duplicate.
                get<TextBox>(screen, "txtEmployeeNo").Text = "E" + run;
                get<TextBox>(screen, "txtEmployee").Text = "MEERA " + run;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                Assert.Equal("Duplicate Employee No", boxes.Last());
            });
        }
    }
}
