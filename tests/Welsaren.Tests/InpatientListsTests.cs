/*
 * Drives the program's inpatient screens the way a user would and checks what they show or store.
 * Each test first requires the shared start fixture to report "Y". It seeds rows straight into the
 * database under names suffixed by tag(), so runs do not collide, and opens a screen by the form
 * name its menubar row holds. It then sets controls, calls the screen's event handlers by name,
 * and asserts on control text, on the messages gathered in the list handed to withScreen, or on a
 * query read back through scalar. admitted() gives the bill and discharge tests one patient whose
 * charges exceed receipts by 200.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The inpatients' lists and figures, each screen opened from its menu row: the patient
    /// statuses kept at the start and listed by Room Allotment; a room category typed new in New
    /// Room and listed by Room Allotment; a service named in Service Names rated by Policy Rates; a
    /// doctors' category added in Masters 1; Nursing Room Settings showing and saving its settings;
    /// a bill's Total Paid; the Discharge Summary's history and the Discharge Register's balance;
    /// the Doctors Fee PDF's department and mobile.
    /// </summary>
    [Collection("Start")]
    public class InpatientListsTests
    {
        /// <summary>
        /// Set by the constructor from the fixture that xUnit shares across the "Start" collection;
        /// its startResult must be "Y" before any screen is opened.
        /// </summary>
        StartFixture start;

        public InpatientListsTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Ticks are 100 ns, so dividing by 10000 gives milliseconds, and the modulo keeps the last
        /// seven digits, 0 to 9999999; e.g. 63850000012345 ms gives "12345". Two calls in the same
        /// millisecond return the same tag, and values repeat after about 2.8 hours.
        /// </summary>
        static string tag()
        {
            return (DateTime.Now.Ticks / 10000 % 10000000).ToString();
        }

        /// <summary>
        /// Returns the menubar form name matching a LIKE pattern; form names are
        /// semicolon-separated fields such as "Patient Bills and Payments;BillPreperation;47;menu",
        /// so a pattern like "%;RoomAllotment;%;allotment" picks a row by the form field and, where
        /// given, the last field.
        /// </summary>
        static string menu(string like)
        {
            return scalar("select formName from menubar where formName like @p0", like);
        }

        /// <summary>A doctor and a patient admitted four days ago with charges of 1000 and receipts of 800 (no charge named).</summary>
        static string admitted()
        {
            string t = tag();
            // int.Parse takes tag's at most seven digits; its last four added to 20000 give 20000
            // to 29999, e.g. tag 1234567 gives 24567, below the smallint limit of 32767.
            int ipId = 20000 + int.Parse(t) % 10000; // the bill reads it as a smallint
            DateTime today = CModule.systemDate.Date;
            // Adds the DOCTOR designation only when absent; without it the employee insert below,
            // which selects its designationId, would insert nothing.
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR IL" + t, "IL" + t);
            // The patient number and the ipNo are both "IL" plus the tag, which is what the tests
            // type into txtPatientNo; the same ipId ties the patient to the ipRegister row below.
            value("insert into patients(patientNo,patient,sex,dob,statusId,regDate,ipId,patientType,mobileNo) values(@p0,@p1,'M',@p2,14,@p3,@p4,'I','9800000028')", "IL" + t, "ILA " + t, today.AddYears(-50), today.AddDays(-4), ipId);
            value("insert into ipRegister(ipId,patientId,ipNo,admittedDate,admittedTime,Remarks,balance,statusId) select @p0,patientId,@p1,@p2,'10','NA',0,14 from patients where patientNo=@p1", ipId, "IL" + t, today.AddDays(-4));
            // Two ward-charge rows of 600 and 400, dated two days back, make the 1000 charged.
            foreach (string a in new[] { "600", "400" })
                value("insert into demandRegister(patientId,demandDate,particulars,amount,discount,cAmount,typeId,refId) select patientId,@p1,'WARD CHARGES',@p2,0,0,5,0 from patients where patientNo=@p0", "IL" + t, today.AddDays(-2), a);
            // Two receipts of 500 and 300, dated yesterday, make the 800 that Total Paid and the
            // discharge register read back, leaving 200 owed.
            foreach (string a in new[] { "500", "300" })
                value("insert into collectionRegister(crId,drId,collectionDate,patientId,amount,particulars,paymentModeId,discount,typeId,entryNo) select 0,0,@p1,patientId,@p2,'Paid#:R1',1,0,9,'R1' from patients where patientNo=@p0", "IL" + t, today.AddDays(-1), a);
            return t;
        }

        /// <summary>
        /// Statuses read by Room Allotment must still include the admitted ones, statusId 49 must
        /// still be named "Discharged", and the status box must start on "Admitted-RNA".
        /// </summary>
        [Fact]
        public void TheStatusesTheCodeNamesAreKeptAndRoomAllotmentListsThem()
        {
            Assert.Equal("Y", start.startResult);
            Assert.Equal("Discharged", scalar("select fstatus from patientStatus where statusId=49"));
            withScreen(menu("%;RoomAllotment;%;allotment"), new List<string>(), f =>
            {
                List<string> statuses = get<ComboBox>(f, "cmbStatus").Items.Cast<object>().Select(o => o.ToString()).ToList();
                Assert.Contains("Admitted-RNA", statuses);
                Assert.Contains("Admitted", statuses);
                Assert.Contains("Admitted-ICU", statuses);
                Assert.Equal("Admitted-RNA", get<ComboBox>(f, "cmbStatus").Text);
            });
        }

        [Fact]
        public void ARoomCategoryTypedNewInNewRoomIsListedByRoomAllotment()
        {
            Assert.Equal("Y", start.startResult);
            string t = tag();
            List<string> boxes = new List<string>();
            withScreen(menu("%;RoomManagement;%"), boxes, f =>
            {
                get<ComboBox>(f, "cmbBlock").Text = "BLOCK IL" + t;
                get<ComboBox>(f, "cmbCategory").Text = "SUITE IL" + t;
                get<NumericUpDown>(f, "nudRent").Value = 1500;
                get<CheckBox>(f, "chkTreatment").Checked = true;
                get<TextBox>(f, "txtRoomNo").Text = "301";
                get<NumericUpDown>(f, "nudBeds").Value = 2;
                // The handler is called directly with the button as sender; "OK.." as the latest
                // collected message means the add went through.
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
                Assert.Equal("OK..", boxes.Last());
            });
            // Joins the room to its category and counts its beds, so "1500|Y|2" checks the rent,
            // the ticked treatment box stored as Y, and one bed row per unit of nudBeds.
            Assert.Equal("1500|Y|2", scalar("select convert(varchar,c.rent)+'|'+c.treatment+'|'+convert(varchar,(select count(*) from beds d where d.roomId=r.roomId)) from rooms r join roomCategories c on r.categoryId=c.categoryId where c.category=@p0", "SUITE IL" + t));
            // A Room Allotment screen opened after the add must offer the new category among its
            // room categories.
            withScreen(menu("%;RoomAllotment;%;allotment"), new List<string>(), f =>
                Assert.Contains("SUITE IL" + t, get<ComboBox>(f, "cmbRoomCategory").Items.Cast<object>().Select(o => o.ToString())));
        }

        /// <summary>
        /// Chains three screens: a service added in Service Names must appear in column 2 of Policy
        /// Rates' g2, and a DOCTOR CATEGORIES entry added in Masters 1 must be stored exactly once
        /// in categories.
        /// </summary>
        [Fact]
        public void AServiceNamedIsRatedByPolicyRatesAndADoctorsCategoryIsAddedInMasters1()
        {
            Assert.Equal("Y", start.startResult);
            string t = tag();
            List<string> boxes = new List<string>();
            withScreen(menu("%;ServiceNames;%"), boxes, f =>
            {
                get<TextBox>(f, "txtServiceName").Text = "PHYSIO IL" + t;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Equal("OK..", boxes.Last());
            withScreen(menu("%;InsPolicyRates;%"), boxes, f =>
            {
                DataGridView g2 = get<DataGridView>(f, "g2");
                // The grid's new-row placeholder is skipped and a null cell compares as an empty
                // string.
                Assert.Contains(g2.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && (r.Cells[2].Value ?? "").ToString() == "PHYSIO IL" + t);
            });
            // Masters 1 is found by its menubar displayOrder rather than by a form-name pattern.
            withScreen(scalar("select formName from menubar where displayOrder=30423"), boxes, f =>
            {
                get<ComboBox>(f, "cmbDescription").Text = "DOCTOR CATEGORIES";
                get<TextBox>(f, "txtMainField").Text = "UNANI IL" + t;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Equal("1", scalar("select count(*) from categories where category=@p0", "UNANI IL" + t));
        }

        /// <summary>
        /// The screen must open on tabPage5, and ticking chkPrintOnInNursing6 then pressing btnOK6
        /// must write printOnInNursing as 1 into the running configuration file.
        /// </summary>
        [Fact]
        public void NursingRoomSettingsShowsItsSettingsAndSavesOne()
        {
            Assert.Equal("Y", start.startResult);
            withScreen(menu("%;NurInstructionMaster;%;settings"), new List<string>(), f =>
            {
                TabControl tabs = get<TabControl>(f, "tabControl1");
                Assert.Same(get<TabPage>(f, "tabPage5"), tabs.SelectedTab);
                Assert.True(get<TabPage>(f, "tabPage5").Visible);
                get<CheckBox>(f, "chkPrintOnInNursing6").Checked = true;
                // The finally puts the setting to 0 whether the save or the assertion fails, so
                // later tests and runs start from 0.
                try
                {
                    call(f, "btnOK6_Click", get<Button>(f, "btnOK6"));
                    // The file is parsed as XML instead of read through ConfigurationManager,
                    // whose appSettings are cached for the process and would not show the value
                    // just written.
                    System.Xml.XmlDocument config = new System.Xml.XmlDocument();
                    config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                    Assert.Equal("1", ((System.Xml.XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='printOnInNursing']")).GetAttribute("value"));
                }
                finally { DbModule.UpdateAppSettings("printOnInNursing", "0"); }
            });
        }

        /// <summary>
        /// With admitted()'s 1000 charged and 800 received, the patient search must show 800.00
        /// paid and a 200.00 balance.
        /// </summary>
        [Fact]
        public void ABillsTotalPaidIsItsReceipts()
        {
            Assert.Equal("Y", start.startResult);
            string t = admitted();
            // Opened by its full form name instead of through menu().
            withScreen("Patient Bills and Payments;BillPreperation;47;menu", new List<string>(), f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "IL" + t;
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                Assert.Equal("800.00", get<TextBox>(f, "txtCreditTotal").Text);
                Assert.Equal("200.00", get<Label>(f, "lblBalanceTotal").Text);
            });
        }

        [Fact]
        public void TheDischargeSummaryShowsTheHistoryAndTheDischargeRegisterTheBalance()
        {
            Assert.Equal("Y", start.startResult);
            string t = admitted();
            // The history is inserted before the screen opens, so the patient search must load it
            // into txtHistory.
            value("insert into patientHistory(patientId,history) select patientId,'DIABETIC SINCE 2010' from patients where patientNo=@p0", "IL" + t);
            List<string> boxes = new List<string>();
            withScreen(menu("%;DischargeSummary;%;discharge"), boxes, f =>
            {
                get<TextBox>(f, "txtPatientNo").Text = "IL" + t;
                // The IP number box is emptied so that only the patient number is given to the
                // search.
                get<TextBox>(f, "txtIpNo").Text = "";
                call(f, "btnSearchPatientNo_Click", get<Button>(f, "btnSearchPatientNo"));
                Assert.Equal("DIABETIC SINCE 2010", get<TextBox>(f, "txtHistory").Text);
                ComboBox doctor = get<ComboBox>(f, "cmbDoctor3");
                // First throws if the new doctor is not listed, failing the test before anything
                // is saved.
                doctor.SelectedItem = doctor.Items.Cast<object>().First(i => i.ToString() == "DR IL" + t);
                get<ComboBox>(f, "cmbStatus").Text = "Discharged";
                get<DateTimePicker>(f, "dtpDischargeDate").Value = CModule.systemDate.Date;
                call(f, "btnAdd_Click", get<Button>(f, "btnAdd"));
            });
            Assert.Contains("OK..", boxes);
            // The register is opened through a shown MainForm's openForm, and both forms are
            // closed before the using block disposes main.
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = main.openForm(menu("%;RoomAllotmentSearch;%;Discharge"));
                get<DateTimePicker>(f, "dtpFromDate").Value = CModule.systemDate.AddDays(-1);
                get<DateTimePicker>(f, "dtpToDate").Value = CModule.systemDate;
                get<TextBox>(f, "txtPatientNo").Text = "";
                call(f, "btnAdmissionSearch_Click", get<Button>(f, "btnAdmissionSearch"));
                DataGridView g1 = get<DataGridView>(f, "g1");
                // The row is found by the patient number in column 2; column 7 must show 200.00,
                // the 1000 charged less the 800 received.
                DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => (r.Cells[2].Value ?? "").ToString() == "IL" + t);
                Assert.Equal("200.00", row.Cells[7].Value.ToString());
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void TheDoctorsFeePdfShowsTheDepartmentAndMobile()
        {
            Assert.Equal("Y", start.startResult);
            string t = tag();
            if (scalar("select count(*) from designations where designation='DOCTOR'") == "0")
                value("insert into designations(designation,acronym) values('DOCTOR','DR')");
            value("insert into employees(employee,employeeNo,deptId,firmId,designationId) select @p0,@p1,0,1,designationId from designations where designation='DOCTOR'", "DR FEE" + t, "F" + t);
            value("insert into categories(category) values(@p0)", "ORTHO " + t);
            // The mobile is "9847" plus the tag, so the PDF can only show it from this row.
            value("insert into employeeAddressSub(employeeId,phone,mobile) select employeeId,'NA',@p1 from employees where employeeNo=@p0", "F" + t, "9847" + t);
            value("insert into doctors(doctorId,categoryId,consultationFee,visitFee,Wef) select e.employeeId,c.categoryId,300,0,@p2 from employees e,categories c where e.employeeNo=@p0 and c.category=@p1", "F" + t, "ORTHO " + t, CModule.systemDate.Date);
            // The path is the printingMedia setting with the file name appended directly, so that
            // setting must end with a path separator.
            string pdf = ConfigurationManager.AppSettings["printingMedia"] + "EmployeeDoctors1.pdf";
            // Deleting first keeps a file left by an earlier run from passing the checks;
            // File.Delete does not throw when the file is absent.
            System.IO.File.Delete(pdf);
            withScreen(menu("%;EmployeeDoctors1;%;menu"), new List<string>(), f =>
                call(f, "btnPrintPdf_Click", get<Button>(f, "btnPrintPdf")));
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(pdf);
            // Each page's raw content stream, pages 1 to NumberOfPages, is decoded as ASCII and
            // joined.
            string text = string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => Encoding.ASCII.GetString(reader.GetPageContent(p))));
            reader.Close();
            // PDF content writes literal strings inside parentheses, so these checks need each
            // value drawn as one whole text string.
            Assert.Contains("(ORTHO " + t + ")", text);
            Assert.Contains("(9847" + t + ")", text);
        }
    }
}
