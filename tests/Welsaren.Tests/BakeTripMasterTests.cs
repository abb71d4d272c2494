/*
 * Checks the production-trip screen against the database by seeding its rows directly and then
 * driving the screen's handlers. Each test first makes its products with product, then usually a
 * trip with trip. runOf selects a trip, fills in its consumption and saves it. Each test then
 * checks the messages the screen shows, and the stock, trip and consumption rows those actions
 * leave behind. Every test's rows are tagged with the random run number and a letter of its own,
 * so the tests do not share products, groups or trips.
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
    /// The production trips (BakeTripMaster), opened from their menu row: a trip defined with its
    /// raw material is found again with it; a trip run to its end takes its raw material (the
    /// trip's lines) out of the head office's stock and puts the finished product in; a trip
    /// removed puts its raw material back; a raw-material quantity over the stock is refused with
    /// the screen's own message.
    /// </summary>
    public class BakeTripMasterTests : IClassFixture<StartFixture>
    {
        /// <summary>
        /// The screen's menu row that withScreen opens; every test in this class opens it.
        /// </summary>
        const string menuRow = "Trip Master [New Mfg Trip Etc];BakeTripMaster;4;master";
        StartFixture start;
        /// <summary>
        /// Drawn once per class load (100 to 998) and shared by every test, so all the names, codes
        /// and ids made in one run carry the same number.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);

        public BakeTripMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own letter-coded group in a commodity of its own (its code the group code and 1) with one batch NA at the head office
        /// (a batch id within smallint, as get_batchId_on_batchNo declares it).</summary>
        static string[] product(char k, float stock)
        {
            // Maps each digit of run to a letter ('0' to A, '1' to B and so on) and appends k; for
            // run 412 and k 'A' the code is BEBCA.
            string code = "B" + new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray()) + k;
            // Stays distinct within one run because the letter's offset is added; run 412 with k
            // 'A' gives 824120 and with 'L' gives 824131.
            int prodId = 820000 + run * 10 + (k - 'A');
            // The three letters made from run's digits, such as EBC; they name the commodity that
            // every product of this run shares.
            string letters = code.Substring(1, 3);
            // The commodity is inserted only by the first call in a run; later calls find it and
            // reuse it.
            if (scalar("select count(*) from commodities where commodity=@p0", "TRIP TEST " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "TRIP TEST " + letters, "R" + letters.Substring(1));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "TRIP TEST " + letters);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "TRIP TEST " + code, code);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", code);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1,sp2,sp3,mwp) values(@p0,1,@p1,@p2,1,1,5,12,11,10,12)", prodId, "PRODUCT " + code, int.Parse(igId));
            // Location 1 is the head office whose stock the trip tests read; stock and stockA
            // start equal.
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,@p1,0,@p1)", prodId, stock);
            // With run at most 998 and an offset of at most 11, the batch id stays under 30000
            // (run 412, k 'A' gives 24120).
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA) values(@p0,'NA',@p1,1,@p2,@p1,0,0)", 20000 + run * 10 + (k - 'A'), stock, prodId);
            // Returns the code the screen shows (group code plus item id 1), the prodId and the
            // group id; callers index these as 0, 1 and 2.
            return new[] { code + "1", prodId.ToString(), igId };
        }

        /// <summary>A trip of its own that makes 3 of the finished product from 1 of the raw material, cut off at 50%.</summary>
        static string trip(string[] finished, string[] raw)
        {
            string name = "TRIP TEST " + finished[0];
            scalar("insert into mfgTripNames(mfgTrip) values(@p0)", name);
            string tripId = scalar("select tripId from mfgTripNames where mfgTrip=@p0", name);
            // The finished product is referred to by its group id and item id 1, not by its
            // prodId.
            scalar("insert into mfgTripParentMaster(tripId,lmyUserId,lmyDateId,cutoff,itemId,igId,qty) values(@p0,1,0,50,1,@p1,3)", int.Parse(tripId), int.Parse(finished[2]));
            // The trip's single raw-material line, at serial 1; runOf expects to find it in the
            // grid's first row.
            scalar("insert into mfgTripParentSub(tripId,prodId,qty,slNo) values(@p0,@p1,1,1)", int.Parse(tripId), int.Parse(raw[1]));
            // The employee is inserted only once per run, whichever test gets here first; runOf
            // picks it as T plus run.
            scalar("insert into employees(employeeNo,employee) select @p0,@p1 where not exists(select 1 from employees where employeeNo=@p0)", "T" + run, "BAKER " + run);
            return name;
        }

        /// <summary>Picks the trip, whose raw material line it lists, the quantity used and the status.</summary>
        static void runOf(Form screen, string name, string[] raw, string qty, string status)
        {
            // Setting the trip's name is what fills grid g1 with the trip's lines; the checks
            // below read its first row.
            get<ComboBox>(screen, "cmbMfgTrip").Text = name;
            DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[0];
            Assert.Equal(raw[0], r.Cells[3].Value.ToString());
            // Column 8 shows the raw material's stock, which every caller seeds at 10.
            Assert.Equal("10", r.Cells[8].Value.ToString());
            r.Cells[5].Value = qty;
            get<ComboBox>(screen, "cmbEmpNo").Text = "T" + run;
            get<TextBox>(screen, "txtFinRate").Text = "12";
            get<ComboBox>(screen, "cmbStatus").Text = status;
            // Saving goes through the button's click handler; its prompts and messages end up in
            // the boxes list that withScreen collects.
            call(screen, "btnAddCon_Click", get<Button>(screen, "btnAddCon"));
        }

        [Fact]
        public void ATripDefinedWithItsRawMaterialIsFoundAgainWithIt()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('E', 10), finished = product('F', 0);
            string name = "TRIP TEST " + finished[0];
            // Only the trip's name is seeded; its definition is made through the screen below.
            scalar("insert into mfgTripNames(mfgTrip) values(@p0)", name);
            withScreen(menuRow, boxes, screen =>
            {
                ComboBox trips = get<ComboBox>(screen, "cmbMfgTrip2");
                DataGridView g2 = get<DataGridView>(screen, "g2");
                trips.Text = name;
                get<ComboBox>(screen, "cmbCode2").Text = finished[0];
                get<TextBox>(screen, "txtQty22").Text = "3";
                // The first row of g2 holds the raw material: its group id in column 2 and the
                // quantity 4 in column 5.
                g2.Rows[0].Cells[1].Value = "1"; g2.Rows[0].Cells[2].Value = raw[2]; g2.Rows[0].Cells[5].Value = "4";
                call(screen, "btnOk2_Click", get<Button>(screen, "btnOk2"));
                Assert.Contains("OK, 1 Entrie[s]", boxes);
                Assert.Equal("4", scalar("select qty from mfgTripParentSub s join mfgTripNames n on s.tripId=n.tripId where n.mfgTrip=@p0 and s.prodId=@p1", name, int.Parse(raw[1])));
                // The trip is deselected and the quantity cleared, so that reselecting it proves
                // the values are reloaded from the database.
                trips.Text = "-Select One-";
                g2.Rows[0].Cells[5].Value = "";
                trips.Text = name;
                Assert.Equal("4", g2.Rows[0].Cells[5].Value.ToString());
                Assert.Equal("3.00", get<TextBox>(screen, "txtQty22").Text);
            });
        }

        [Fact]
        public void ATripDefinitionRemovedIsGoneAndOneWithRunsStays()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('I', 10), finished = product('J', 0), raw2 = product('K', 10), finished2 = product('L', 0);
            string name = trip(finished, raw), used = trip(finished2, raw2);
            withScreen(menuRow, boxes, screen =>
            {
                // Gives the second trip a started run, which is what should block its removal.
                runOf(screen, used, raw2, "4", "Started");
                foreach (string t in new[] { name, used })
                {
                    get<ComboBox>(screen, "cmbMfgTrip2").Text = t;
                    call(screen, "btnRemove2_Click", get<Button>(screen, "btnRemove2"));
                }
            });
            Assert.Contains(name + " Removed..", boxes);
            Assert.Contains("One or more entries exist, Cannot be REMOVED..", boxes);
            // The removed trip loses both its master row and its line rows, though its name is
            // kept in mfgTripNames.
            Assert.Equal("0", scalar("select count(*) from mfgTripParentMaster m join mfgTripNames n on m.tripId=n.tripId where n.mfgTrip=@p0", name));
            Assert.Equal("0", scalar("select count(*) from mfgTripParentSub s join mfgTripNames n on s.tripId=n.tripId where n.mfgTrip=@p0", name));
            Assert.Equal("1", scalar("select count(*) from mfgTripParentSub s join mfgTripNames n on s.tripId=n.tripId where n.mfgTrip=@p0", used));
        }

        [Fact]
        public void ATripRunToItsEndMovesTheRawMaterialOutAndTheProductIn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('A', 10), finished = product('B', 0);
            string name = trip(finished, raw);
            withScreen(menuRow, boxes, screen =>
            {
                // A quantity of 4 is taken from the raw material's stock of 10.
                runOf(screen, name, raw, "4", "Finished");
                Assert.Equal(finished[0], get<Label>(screen, "lblItem").Tag.ToString());
                // The trailing zeros and point are stripped so that "3.00" and "3" compare the
                // same.
                Assert.Equal("3", get<TextBox>(screen, "txtToStock").Text.TrimEnd('0').TrimEnd('.'));
            });
            Assert.Contains("OK..", boxes);
            // 10 in stock minus the 4 used leaves 6.
            Assert.Equal("6", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(raw[1])));
            Assert.Equal("3", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(finished[1])));
            // The finished product's 3 go into its NA batch as well as into its stock at location
            // 1.
            Assert.Equal("3", scalar("select stockA from itemsBatchStock where prodId=@p0 and batchNo='NA'", int.Parse(finished[1])));
            Assert.Equal("Finished", scalar("select s.fstatus from mfgTripMaster m join mfgTripStatus s on m.statusId=s.statusId join mfgTripNames n on m.tripId=n.tripId where n.mfgTrip=@p0", name));
            Assert.Equal("BAKER " + run, scalar("select e.employee from consumptionMaster c join employees e on c.employeeId=e.employeeId join consumptionSub s on s.srcId=c.srcId where s.prodId=@p0", int.Parse(raw[1])));
        }

        [Fact]
        public void ARemovedTripPutsItsRawMaterialBack()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('G', 10), finished = product('H', 0);
            string name = trip(finished, raw);
            withScreen(menuRow, boxes, screen =>
            {
                // A started run already takes the raw material out, so the stock reads 6 before
                // the removal.
                runOf(screen, name, raw, "4", "Started");
                Assert.Equal("6", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(raw[1])));
                // The consumption's entry number is read from the database and entered, so the
                // search below loads that run.
                get<TextBox>(screen, "txtEntryNo").Text = scalar("select c.entryNo from consumptionMaster c join consumptionSub s on s.srcId=c.srcId where s.prodId=@p0", int.Parse(raw[1]));
                call(screen, "btnConSearch_Click", get<Button>(screen, "btnConSearch"));
                call(screen, "btnRemoveCon_Click", get<Button>(screen, "btnRemoveCon"));
            });
            // The exact order shows the save prompt and its OK from runOf, then the removal prompt
            // and its OK.
            Assert.Equal(new List<string> { "Continue with Saving?", "OK..", "Remove this Mfg Trip?", "OK.." }, boxes);
            Assert.Equal("10", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(raw[1])));
            Assert.Equal("0", scalar("select count(*) from mfgTripMaster m join mfgTripNames n on m.tripId=n.tripId where n.mfgTrip=@p0", name));
        }

        [Fact]
        public void ARawMaterialQuantityOverTheStockIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('C', 10), finished = product('D', 0);
            string name = trip(finished, raw);
            withScreen(menuRow, boxes, screen => runOf(screen, name, raw, "12", "Started"));
            Assert.Contains(boxes, b => b.StartsWith("Invalid Quantity/Stock at S#:1 [Stock:10 "));
            Assert.Equal("10", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(raw[1])));
            // A refused save leaves no consumption line and no change to the stock.
            Assert.Equal("0", scalar("select count(*) from consumptionSub where prodId=@p0", int.Parse(raw[1])));
        }
    }
}
