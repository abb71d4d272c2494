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
    /// one and removes the other, and refuses an empty and a repeated rack with its own messages.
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
