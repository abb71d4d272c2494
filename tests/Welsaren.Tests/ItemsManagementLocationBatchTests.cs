using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The batch screen (ItemsManagementLocationBatch) opens from its three menu rows (opening
    /// stock, batches, rate change) without an error; the batches page shows Change Batch No and sizes
    /// its batch grid from the batch line; its rack numbers list (Master2FieldFrn with
    /// Tag itemsshelflocations, as btnRackNo opens it) adds two racks of the login location, renames
    /// one and removes the other, and refuses an empty and a repeated rack with its own messages; a
    /// category without batch numbers says so on the page in front; a maker is added through Masters.
    /// </summary>
    public class ItemsManagementLocationBatchTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public ItemsManagementLocationBatchTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Theory]
        [InlineData("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock")]
        [InlineData("Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage")]
        [InlineData("Batch Rate Change;ItemsManagementLocationBatch;6;rateChange")]
        public void TheBatchScreenOpensFromEachMenuRow(string menuRow)
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            answering(boxes, () =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm(menuRow);
                    Assert.NotNull(screen);
                    Application.DoEvents();
                    Assert.True(screen.Visible);
                    screen.Close();
                }
            });
            Assert.Empty(boxes);
        }

        /// <summary>
        /// The batches page swaps OK for Change Batch No on the form, and the load (a retail dealer's, as
        /// a step sets) sizes the batch grid's MRP and rate columns from the batch line's boxes above them.
        /// </summary>
        [Fact]
        public void TheBatchesPageShowsChangeAndSizesTheGridFromTheLine()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen("Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage", boxes, screen =>
            {
                Button change = get<Button>(screen, "btnChangeBatchNo");
                Assert.Same(screen, change.FindForm());
                Assert.True(change.Visible);
                Assert.Null(get<Button>(screen, "btnOK").Parent);
                DataGridView g2 = get<DataGridView>(screen, "g2");
                Assert.Equal(get<TextBox>(screen, "txtMrp").Width, g2.Columns[get<int>(screen, "mrp")].Width);
                Assert.Equal(get<TextBox>(screen, "txtSp1").Width, g2.Columns[get<int>(screen, "sp")].Width);
            });
            Assert.Empty(boxes);
        }

        /// <summary>
        /// Opening stock of a category that takes no batch numbers (Bh Must off): OK stays off and the
        /// notice saying so is shown on the page in front.
        /// </summary>
        [Fact]
        public void ACategoryWithoutBatchNumbersSaysSoWhereItIsSeen()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string group = "NOBATCH " + run, brand = "NOBATCH BRAND " + run, code = "NB" + run;
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "N" + run);
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) select cyId,@p1,'N',@p2,0 from commodities where commodity=@p0", group, brand, code);
            int prodId = 800000 + int.Parse(run);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) select @p0,1,@p1,igId,1,1,5,6 from itemsGroup where igCode=@p2", prodId, "NOBATCH ITEM " + run, code);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,7,6,6,6,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,0,0,0)", prodId);
            List<string> boxes = new List<string>();
            withScreen("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCommodity").Text = group;
                get<ComboBox>(screen, "cmbItemGroup").Text = brand;
                Label notice = get<Label>(screen, "lblLogOn");
                Assert.Equal("Batch No not Required. So, use Opening Stock Page", notice.Text);
                Assert.True(notice.Visible);
                Assert.False(get<TableLayoutPanel>(screen, "tabBottom2").Enabled);
            });
        }

        /// <summary>
        /// Masters opens the makers list (Master2FieldLocal, Tag makers) as a dialog; a maker added there
        /// is then offered by the batch line's maker box.
        /// </summary>
        [Fact]
        public void AMakerAddedThroughMastersIsOfferedInTheBatchLine()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            bool added = false;
            // The dialog gets its maker typed and added once; each message box after is answered.
            Timer user = new Timer { Interval = 50 };
            user.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (f is Master2FieldLocal && !added)
                    {
                        added = true;
                        boxes.Add(get<ComboBox>(f, "cmbDescription").Text);
                        get<TextBox>(f, "txtMainField").Text = "MK" + run;
                        get<TextBox>(f, "txtSubField").Text = "MAKER " + run;
                        f.BeginInvoke((Action)(() => { call(f, "btnAdd_Click", get<Button>(f, "btnAdd")); f.Close(); }));
                    }
                    else if (!(f is Master2FieldLocal)) { f.DialogResult = DialogResult.OK; f.Close(); }
                }
            };
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form screen = main.openForm("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock");
                user.Start();
                try { call(screen, "btnMasters_Click", get<Button>(screen, "btnMasters")); }
                finally { user.Stop(); user.Dispose(); }
                Assert.Contains("MK" + run, get<AutoCompleteStringCollection>(screen, "makerList").Cast<string>());
                screen.Close();
            }
            Assert.Equal("MAKERS", boxes[0]);
            Assert.Equal("MAKER " + run, scalar("select maker from makers where code=@p0", "MK" + run));
        }

        static void addRack(Form racks, string rack)
        {
            get<TextBox>(racks, "txtMainField").Text = rack;
            call(racks, "btnAdd_Click", get<Button>(racks, "btnAdd"));
        }

        static void clickRack(Form racks, string rack)
        {
            DataGridView g1 = get<DataGridView>(racks, "g1");
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == rack);
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(racks, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        /// <summary>Close (btnclose, shown when the login has no location) closes the screen as Exit does.</summary>
        [Fact]
        public void CloseClosesTheScreen()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            answering(() =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm("Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage");
                    invoke(get<Button>(screen, "btnclose"), "OnClick", EventArgs.Empty);
                    Assert.True(screen.IsDisposed);
                }
            });
        }

        [Fact]
        public void RacksAreAddedRenamedRemovedAndRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string r1 = "R" + run + "-A", r2 = "R" + run + "-B";
            answering(boxes, () =>
            {
                using (Form racks = new Master2FieldFrn())
                {
                    racks.Tag = "itemsshelflocations";
                    racks.Show();
                    string location = get<ComboBox>(racks, "cmbForeign").Text;
                    Assert.NotEqual("", location);
                    addRack(racks, r1);
                    addRack(racks, r2);
                    Assert.Equal(location, scalar("select l.location from itemsshelflocations s join locationMaster l on s.locationId=l.locationId where s.shelfLocation=@p0", r1));
                    Assert.Equal("1", scalar("select count(*) from tempMasters where tableName='itemsshelflocations' and fdata=@p0", r2));

                    clickRack(racks, r1);
                    get<TextBox>(racks, "txtMainField").Text = r1 + "1";
                    call(racks, "btnEdit_Click", get<Button>(racks, "btnEdit"));
                    Assert.Equal("1", scalar("select count(*) from itemsshelflocations where shelfLocation=@p0", r1 + "1"));

                    clickRack(racks, r2);
                    call(racks, "btnRemove_Click", get<Button>(racks, "btnRemove"));
                    Assert.Equal("0", scalar("select count(*) from itemsshelflocations where shelfLocation=@p0", r2));

                    addRack(racks, r1 + "1");
                    addRack(racks, " ");
                    Assert.Equal("1", scalar("select count(*) from itemsshelflocations where shelfLocation=@p0", r1 + "1"));
                }
            });
            Assert.Contains("'" + r1 + "1' already Exists....", boxes);
            Assert.Contains(boxes, b => b.StartsWith("Enter Rack No and select"));
        }
    }
}
