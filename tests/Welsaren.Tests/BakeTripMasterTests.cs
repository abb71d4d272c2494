using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The production trips (BakeTripMaster), opened from their menu row: a trip run to its end
    /// takes its raw material out of the head office's stock and puts the finished product in; a
    /// raw-material quantity over the stock is refused with the screen's own message.
    /// </summary>
    public class BakeTripMasterTests : IClassFixture<StartFixture>
    {
        const string menuRow = "Trip Master [New Mfg Trip Etc];BakeTripMaster;4;master";
        StartFixture start;
        static readonly int run = new Random().Next(100, 999);

        public BakeTripMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own letter-coded group in a commodity of its own (its code the group code and 1) with one batch NA at the head office
        /// (a batch id within smallint, as get_batchId_on_batchNo declares it).</summary>
        static string[] product(char k, float stock)
        {
            string code = "B" + new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray()) + k;
            int prodId = 800000 + run * 10 + (k - 'A');
            string letters = code.Substring(1, 3);
            if (scalar("select count(*) from commodities where commodity=@p0", "TRIP TEST " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "TRIP TEST " + letters, "R" + letters.Substring(1));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "TRIP TEST " + letters);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "TRIP TEST " + code, code);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", code);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1,sp2,sp3,mwp) values(@p0,1,@p1,@p2,1,1,5,12,11,10,12)", prodId, "PRODUCT " + code, int.Parse(igId));
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,@p1,0,@p1)", prodId, stock);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA) values(@p0,'NA',@p1,1,@p2,@p1,0,0)", 20000 + run * 10 + (k - 'A'), stock, prodId);
            return new[] { code + "1", prodId.ToString(), igId };
        }

        /// <summary>A trip of its own that makes 3 of the finished product, cut off at 50%.</summary>
        static string trip(string[] finished)
        {
            string name = "TRIP TEST " + finished[0];
            scalar("insert into mfgTripNames(mfgTrip) values(@p0)", name);
            string tripId = scalar("select tripId from mfgTripNames where mfgTrip=@p0", name);
            scalar("insert into mfgTripParentMaster(tripId,lmyUserId,lmyDateId,cutoff,itemId,igId,qty) values(@p0,1,0,50,1,@p1,3)", int.Parse(tripId), int.Parse(finished[2]));
            return name;
        }

        /// <summary>Picks the trip, the raw material line as the trip's lines leave it, the quantity and the status.</summary>
        static void runOf(Form screen, string name, string[] raw, string qty, string status)
        {
            get<ComboBox>(screen, "cmbMfgTrip").Text = name;
            DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[0];
            string[] cells = { "1", "1", raw[2], raw[0], "PRODUCT " + raw[0], qty, "5", "0", "10", "1", "10", "Nos" };
            for (int i = 0; i < cells.Length; i++) r.Cells[i].Value = cells[i];
            get<ComboBox>(screen, "cmbEmpNo").Text = "T" + run;
            get<TextBox>(screen, "txtFinRate").Text = "12";
            get<ComboBox>(screen, "cmbStatus").Text = status;
            call(screen, "btnAddCon_Click", get<Button>(screen, "btnAddCon"));
        }

        [Fact]
        public void ATripRunToItsEndMovesTheRawMaterialOutAndTheProductIn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('A', 10), finished = product('B', 0);
            string name = trip(finished);
            scalar("insert into employees(employeeNo,employee) values(@p0,@p1)", "T" + run, "BAKER " + run);
            withScreen(menuRow, boxes, screen =>
            {
                runOf(screen, name, raw, "4", "Finished");
                Assert.Equal(finished[0], get<Label>(screen, "lblItem").Tag.ToString());
                Assert.Equal("3", get<TextBox>(screen, "txtToStock").Text.TrimEnd('0').TrimEnd('.'));
            });
            Assert.Contains("OK..", boxes);
            Assert.Equal("6", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(raw[1])));
            Assert.Equal("3", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(finished[1])));
            Assert.Equal("3", scalar("select stockA from itemsBatchStock where prodId=@p0 and batchNo='NA'", int.Parse(finished[1])));
            Assert.Equal("Finished", scalar("select s.fstatus from mfgTripMaster m join mfgTripStatus s on m.statusId=s.statusId join mfgTripNames n on m.tripId=n.tripId where n.mfgTrip=@p0", name));
            Assert.Equal("BAKER " + run, scalar("select e.employee from consumptionMaster c join employees e on c.employeeId=e.employeeId join consumptionSub s on s.srcId=c.srcId where s.prodId=@p0", int.Parse(raw[1])));
        }

        [Fact]
        public void ARawMaterialQuantityOverTheStockIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string[] raw = product('C', 10), finished = product('D', 0);
            string name = trip(finished);
            withScreen(menuRow, boxes, screen => runOf(screen, name, raw, "12", "Started"));
            Assert.Contains("Invalid Quantity/Stock at S#:1 [Stock:10 Nos]", boxes);
            Assert.Equal("10", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", int.Parse(raw[1])));
            Assert.Equal("0", scalar("select count(*) from consumptionSub where prodId=@p0", int.Parse(raw[1])));
        }
    }
}
