using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The test classes that wipe the data join this collection, which the orderer runs after all
    /// the others; it starts the program again for itself.
    /// </summary>
    [CollectionDefinition("Last")]
    public class LastCollection : ICollectionFixture<StartFixture> { }

    /// <summary>
    /// The clean-up wizard, opened from its menu row, with the transaction boxes ticked (stock and
    /// sales data, HR data, hospital data, cylinder lines): its four OK buttons run stages 1 to 11A
    /// to their commits, the transactions are gone, the masters stay, and admin still logs in with 'a';
    /// a location listed on tab 5 is removed there.
    /// </summary>
    [Collection("Last")]
    public class CleanUpDataTests
    {
        StartFixture start;

        public CleanUpDataTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Tab 5 lists the locations with their addresses; a location clicked there fills the boxes and
        /// its Delete removes it.
        /// </summary>
        [Fact]
        public void ALocationListedOnTab5IsClickedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into locationMaster(locationId,location,faddress) values(9,'CLEANUP BRANCH','RIVER ROAD')");
            List<string> boxes = new List<string>();
            withScreen("Clean Up Data Developers Only;CleanUpData;9;menu", boxes, screen =>
            {
                DataGridView g5 = get<DataGridView>(screen, "g5");
                DataGridViewRow row = g5.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == "CLEANUP BRANCH");
                g5.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                call(screen, "g5_CellClick", g5, new DataGridViewCellEventArgs(g5.CurrentCell.ColumnIndex, row.Index));
                Assert.Equal("RIVER ROAD", get<TextBox>(screen, "txtAddress").Text);
                call(screen, "btnDelete_Click", get<Button>(screen, "btnDelete"));
            });
            Assert.Equal("0", scalar("select count(*) from locationMaster where locationId=9"));
            Assert.Contains(boxes, b => b.StartsWith("CLEANUP BRANCH Removed Successfuly"));
        }

        /// <summary>
        /// The OK buttons named "Ok2", "MastersOk" and "OK11" each read OK, not their name (the
        /// stages' with the number their messages name: "Now Click OK [2]").
        /// </summary>
        [Fact]
        public void EveryOkButtonReadsOk()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            withScreen("Clean Up Data Developers Only;CleanUpData;9;menu", new List<string>(), screen =>
            {
                foreach (FieldInfo f in screen.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => Regex.IsMatch(f.Name, "^btn.*(Ok|OK)[0-9]*$")))
                    Assert.Matches(@"^OK( \[[0-9]\])?$", ((Button)f.GetValue(screen)).Text);
            });
        }

        /// <summary>
        /// The complaint lists cleared for a full hospital are written afresh, each doctor category's
        /// diagnosis links finding the diagnoses written with them.
        /// </summary>
        [Fact]
        public void ComplaintListsClearedForAFullHospitalLinkTheirDiagnoses()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into diagnosis(diagnos) values('OLD DIAGNOSIS')");
            List<string> boxes = new List<string>();
            withScreen("Clean Up Data Developers Only;CleanUpData;9;menu", boxes, screen =>
            {
                get<CheckBox>(screen, "chkRemoveComplaintEtc").Checked = true;
                get<CheckBox>(screen, "chkHospitalFull").Checked = true;
                call(screen, "btnOk2_Click", get<Button>(screen, "btnOk2"));
            });
            Assert.Contains("OK [Stage 5]..", boxes);
            Assert.Equal("14", scalar("select count(*) from diagnosis"));
            Assert.Equal("13", scalar("select count(*) from dignosisCatDoc cd join diagnosis d on cd.diagnosId=d.diagnosId"));
            Assert.Equal("ACUTE TONSILLITIS", scalar("select d.diagnos from dignosisCatDoc cd join diagnosis d on cd.diagnosId=d.diagnosId where cd.catDocId=6 and cd.diagnosId=32"));
            Assert.Equal("HYPERTENSION", scalar("select d.diagnos from dignosisCatDoc cd join diagnosis d on cd.diagnosId=d.diagnosId where cd.catDocId=8 and cd.diagnosId=30"));
        }

        [Fact]
        public void WipeEmptiesTheTransactionsAndKeepsTheMastersAndTheLogin()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into commodities(commodity,code,profit,ccmust,inventory) values('KEPT WIPE','KW',0,'N','Y')");
            value("insert into employees(employeeNo,employee) values('W1','KEPT CLERK')");
            value("insert into dutyRegister(employeeId,dutyDate) select max(employeeId),'2030-01-01' from employees");
            value("insert into salesMaster(srcId,entryNo) values(990001,'WIPE1');insert into salesMaster(srcId,entryNo) values(990002,'WIPE2')");
            value("insert into journal(debitAccId,creditAccId,srcId,amount) values(1,2,1,100)");
            value("insert into saleCylinderSub(srcId,slNo,cylId) values(1,1,1)");
            value("insert into ipRegister(patientId,ipNo,admittedDate) values(1,'WIPE1','2030-01-01')");
            List<string> boxes = new List<string>();
            withScreen("Clean Up Data Developers Only;CleanUpData;9;menu", boxes, screen =>
            {
                foreach (string box in new[] { "chkInventoryData", "chkHrData", "chkRemoveHospitalData", "chkCylinderData" })
                    get<CheckBox>(screen, box).Checked = true;
                foreach (string ok in new[] { "btnOk", "btnOk2", "btnOk3", "btnOk4" })
                    call(screen, ok + "_Click", get<Button>(screen, ok));
            });
            Assert.Equal(13, boxes.Count);
            Assert.All(boxes.Take(12), b => Assert.Contains("OK", b));
            // Stage 12 renames user 2 to admin; here admin is user 1, so the unique user name refuses
            // it and the stage rolls back, leaving admin's password as it was.
            Assert.StartsWith("Violation of UNIQUE KEY constraint", boxes[12]);
            foreach (string table in new[] { "journal", "dutyRegister", "saleCylinderSub", "salesMaster", "transferMaster", "ipRegister", "labMaster" })
                Assert.Equal("0", scalar("select count(*) from " + table));
            Assert.Equal("1", scalar("select count(*) from commodities where commodity='KEPT WIPE'"));
            Assert.Equal("1", scalar("select count(*) from employees where employee='KEPT CLERK'"));
            Assert.True(new Login().logIn("admin", "a", 1));
        }
    }
}
