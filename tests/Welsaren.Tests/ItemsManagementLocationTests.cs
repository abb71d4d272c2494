/*
 * Drives the unit, product and batch screens through the shared screen helpers and checks the
 * results in the database with scalar and in the message texts gathered in boxes. categoryAndUnit
 * seeds one group, taxed category and unit per run, and all the product tests reuse them. pick,
 * click, type and batchRow repeat the user's steps: choosing a category, clicking a grid row,
 * typing into a box and choosing a batch line. Each batch test first adds its own product on the
 * product screen and then opens the batch screen once per task, so each step works on what the
 * step before it saved. The last test calls add_edit_vehicle directly.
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
    /// The units (UnitManagement) and the product names (ItemsManagementLocation), opened from
    /// their menu rows: units and products are added, edited and removed, and an empty or
    /// repeated entry is refused with the screen's own message; the products then take their
    /// batches on the batch screen (ItemsManagementLocationBatch): opening stock by batch, a
    /// batch's MRP changed and a batch removed, a sale rate changed, and a batch without a
    /// number refused. A vehicle's advance, saved by the start's add_edit_vehicle, is kept once
    /// when the vehicle's registration number changes.
    /// </summary>
    [Collection("Start")]
    public class ItemsManagementLocationTests
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();
        static readonly string group = "TABLETS " + run, category = "DOLO " + run, unit = "STRIP" + run;

        public ItemsManagementLocationTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A group, a category of it taxed 12% and a unit of this run.</summary>
        static void categoryAndUnit()
        {
            // Several tests call this method. The first call seeds the rows; later calls return
            // here and reuse them.
            if (scalar("select count(*) from commodities where commodity=@p0", group) != "0") return;
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "T" + run);
            // bhMust 'Y' makes the category take batch numbers, which the batch tests need. Its
            // code D<run> becomes the prefix of the product codes checked later.
            scalar("insert into itemsGroup(cyId,itemGroup,igCode,bhMust,discount,lastItemId,medical,taxOnMrp,mrpSale) select cyId,@p0,@p1,'Y',0,0,1,0,0 from commodities where commodity=@p2", category, "D" + run, group);
            scalar("insert into schedules(scheduleWithEntryNo,salesTax) values(@p0,12)", "GST12 " + run);
            // Links the category to the 12% schedule from an effective date, which is why lblTax
            // shows 12.00 after pick.
            scalar("insert into schedulesWef(igId,scheduleId,wef) select ig.igId,s.scheduleId,'2017-07-01' from itemsGroup ig,schedules s where ig.itemGroup=@p0 and s.scheduleWithEntryNo=@p1", category, "GST12 " + run);
            scalar("insert into units(unit,upn,nunit) values(@p0,@p0,'')", unit);
        }

        static void pick(Form screen, string category)
        {
            get<ComboBox>(screen, "cmbCommodity").Text = group;
            get<ComboBox>(screen, "cmbItemGroup").Text = category;
        }

        static void click(Form screen, string grid, int column, string value)
        {
            DataGridView g = get<DataGridView>(screen, grid);
            // Takes the first real row whose cell equals value, reading an empty cell as "". First
            // throws when no row matches, so the test fails at this point.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && (r.Cells[column].Value ?? "").ToString() == value);
            // Uses the first visible cell, because DataGridView throws when a hidden cell is made
            // current.
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, grid + "_CellClick", g, new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, row.Index));
        }

        static void addProduct(Form screen, string code, string name, string mrp)
        {
            get<TextBox>(screen, "txtCode").Text = code;
            get<TextBox>(screen, "txtItemName").Text = name;
            get<ComboBox>(screen, "cmbUnit").Text = unit;
            // Pack 10 is why the batch tests read stock back as ten times the units typed.
            get<TextBox>(screen, "txtPack").Text = "10";
            get<TextBox>(screen, "txtMrp").Text = mrp;
            get<TextBox>(screen, "txtHsn").Text = "3004";
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        [Fact]
        public void UnitsAreAddedRemovedAndRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string box = "BOX" + run, tube = "TUBE" + run;
            withScreen("Add/Edit Units;UnitManagement;6;menu", boxes, screen =>
            {
                // The third entry repeats box and the last is blank, so two of the four adds are
                // refused with the messages asserted after the screen closes.
                foreach (string u in new[] { box, tube, box, " " })
                {
                    get<TextBox>(screen, "txtUnit").Text = u;
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                }
                Assert.Equal("1", scalar("select count(*) from units where unit=@p0", box));
                // Column 2 of the unit grid holds the unit name.
                click(screen, "g1", 2, tube);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from units where unit=@p0", tube));
            });
            Assert.Contains("Unit already exists " + box, boxes);
            Assert.Contains("Unit Name Missing!", boxes);
        }

        [Fact]
        public void ProductsAreAddedEditedRemovedAndRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryAndUnit();
            List<string> boxes = new List<string>();
            string p1 = "DOLO 650 " + run, p2 = "DOLO 500 " + run;
            withScreen("Add/Edit Product Names;ItemsManagementLocation;6;menu", boxes, screen =>
            {
                pick(screen, category);
                Assert.StartsWith("Tax [%]: 12.00", get<Label>(screen, "lblTax").Text);
                // Codes 1 and 2 are saved. The third add repeats the name p1, the fourth repeats
                // code 2 and the fifth has no name, and each is refused with its own message.
                addProduct(screen, "1", p1, "30");
                addProduct(screen, "2", p2, "20");
                addProduct(screen, "3", p1, "30");
                addProduct(screen, "2", "DOLO 1000 " + run, "40");
                addProduct(screen, "4", "", "0");
                string prodId = scalar("select prodId from itemsMaster where item=@p0", p1);
                // Code 1 becomes itemId 1, so the group code plus the itemId reads D<run>1.
                Assert.Equal("D" + run + "1", scalar("select ig.igCode+convert(varchar,im.itemId) from itemsMaster im join itemsGroup ig on im.igId=ig.igId where im.prodId=@p0", prodId));
                Assert.Equal("30", scalar("select mrp from itemsSub where prodId=@p0", prodId));
                // Adding a product also gives it a stock row at the login location.
                Assert.Equal("1", scalar("select count(*) from itemsStock where prodId=@p0 and locationId=@p1", prodId, DbModule.loginLocationId));

                // Column 4 of the product grid holds the product name.
                click(screen, "g1", 4, p1);
                get<TextBox>(screen, "txtMrp").Text = "32.5";
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                Assert.Equal("32.5", scalar("select mrp from itemsSub where prodId=@p0", prodId));

                click(screen, "g1", 4, p2);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from itemsMaster where item=@p0", p2));
            });
            Assert.Equal("1", scalar("select count(*) from itemsMaster where item=@p0", p1));
            Assert.Equal("0", scalar("select count(*) from itemsMaster where item=@p0", "DOLO 1000 " + run));
            Assert.Contains("Product Name already exists " + p1, boxes);
            Assert.Contains("Product Code already exists 2", boxes);
            Assert.Contains("Category/Product Name/Code/Unit Missing!", boxes);
        }

        /// <summary>Types into a box of the batch screen as a user does: enters it, types, releases the key, leaves it.</summary>
        static void type(Form screen, string box, string text)
        {
            TextBox t = get<TextBox>(screen, box);
            // Enter, the new text, a key-up of End and leave are raised in the order a user's
            // typing raises them, so whatever the screen does at each of these steps runs as it
            // does for a user.
            invoke(t, "OnEnter", EventArgs.Empty);
            t.Text = text;
            invoke(t, "OnKeyUp", new KeyEventArgs(Keys.End));
            invoke(t, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Picks the product on the batch screen (when given) and the batch row at S# row+1.</summary>
        static void batchRow(Form screen, string product, int row)
        {
            // Null keeps the product already shown, so the next rows add batches to that same
            // product.
            if (product != null)
            {
                pick(screen, category);
                click(screen, "g1", 4, product);
            }
            DataGridView g2 = get<DataGridView>(screen, "g2");
            // Row index row appears as S# row + 1 in the screen's messages. The click handler is
            // passed column 0.
            g2.CurrentCell = g2.Rows[row].Cells[0];
            call(screen, "g2_CellClick", g2, new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void BatchesTakeOpeningStockNewRatesAndRemoval()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryAndUnit();
            List<string> boxes = new List<string>();
            string product = "DOLO DROPS " + run, b1 = "B1" + run, b2 = "B2" + run;
            withScreen("Add/Edit Product Names;ItemsManagementLocation;6;menu", boxes, screen =>
            {
                pick(screen, category);
                addProduct(screen, "9", product, "30");
            });
            string prodId = scalar("select prodId from itemsMaster where item=@p0", product);
            withScreen("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock", boxes, screen =>
            {
                for (int i = 0; i < 2; i++)
                {
                    // Two batches: b1 with 5 units and b2 with 3, both at MRP 30 and sale rate 27.
                    batchRow(screen, i == 0 ? product : null, i);
                    type(screen, "txtBh", i == 0 ? b1 : b2);
                    type(screen, "txtEy", i == 0 ? "06/28" : "12/30");
                    type(screen, "txtOpStockA", i == 0 ? "5" : "3");
                    type(screen, "txtMrp", "30");
                    type(screen, "txtSp1", "27");
                }
                // btAdd_Click is the OK handler, called with btnOK as its sender.
                call(screen, "btAdd_Click", get<Button>(screen, "btnOK"));
                // 80 is the 5 + 3 units typed times the pack of 10. b1 alone gives 5 × 10 = 50.
                Assert.Equal("80", scalar("select opStockA from itemsStock where prodId=@p0 and locationId=@p1", prodId, DbModule.loginLocationId));
                Assert.Equal("50", scalar("select stockA from itemsBatchStock where prodId=@p0 and batchNo=@p1", prodId, b1));

                // The third line gets only a stock, with no batch or expiry. The save is refused
                // for S#:3 and the batch count stays at 2.
                batchRow(screen, null, 2);
                type(screen, "txtOpStockA", "4");
                call(screen, "btAdd_Click", get<Button>(screen, "btnOK"));
            });
            Assert.Contains("OK.. [2 Batches]", boxes);
            Assert.Contains("Not a Valid Batch No/Expiry Date at S#:3", boxes);
            Assert.Equal("2", scalar("select count(*) from itemsBatchStock where prodId=@p0", prodId));

            withScreen("Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage", boxes, screen =>
            {
                // Row 0 holds b1 and row 1 holds b2, as the asserts after this screen confirm.
                batchRow(screen, product, 0);
                type(screen, "txtMrp", "33");
                call(screen, "btnChangeBatchNo_Click", get<Button>(screen, "btnChangeBatchNo"));
                batchRow(screen, null, 1);
                call(screen, "btnRemoveBatchNo_Click", get<Button>(screen, "btnRemoveBatchNo"));
            });
            Assert.Equal("33", scalar("select mrp from itemsBatchStock where prodId=@p0 and batchNo=@p1", prodId, b1));
            Assert.Equal("0", scalar("select count(*) from itemsBatchStock where prodId=@p0 and batchNo=@p1", prodId, b2));

            withScreen("Batch Rate Change;ItemsManagementLocationBatch;6;rateChange", boxes, screen =>
            {
                batchRow(screen, product, 0);
                // On the rate-change page only the sale rate is typed, and the new 28.5 is stored
                // on b1.
                type(screen, "txtSp1", "28.5");
                call(screen, "btAdd_Click", get<Button>(screen, "btnOK"));
            });
            Assert.Equal("28.5", scalar("select sp1 from itemsBatchStock where prodId=@p0 and batchNo=@p1", prodId, b1));
        }

        /// <summary>
        /// A product added in one financial year takes its opening stock in the next, which has no
        /// opening row for it yet: its current stock becomes that opening stock.
        /// </summary>
        [Fact]
        public void OpeningStockInANewFinancialYearSetsTheStock()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryAndUnit();
            List<string> boxes = new List<string>();
            string product = "DOLO NEXT " + run;
            withScreen("Add/Edit Product Names;ItemsManagementLocation;6;menu", boxes, screen =>
            {
                pick(screen, category);
                addProduct(screen, "7", product, "30");
            });
            string prodId = scalar("select prodId from itemsMaster where item=@p0", product);
            // Moves beginFinYear a year ahead, so the screen works in a year that has no opening
            // row for the product. The finally block restores it even if the screen throws, since
            // the other tests read the same value.
            DateTime year = CModule.beginFinYear;
            CModule.beginFinYear = year.AddYears(1);
            try
            {
                withScreen("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock", boxes, screen =>
                {
                    batchRow(screen, product, 0);
                    type(screen, "txtBh", "N1" + run);
                    type(screen, "txtEy", "06/30");
                    type(screen, "txtOpStockA", "5");
                    type(screen, "txtMrp", "30");
                    call(screen, "btAdd_Click", get<Button>(screen, "btnOK"));
                });
            }
            finally { CModule.beginFinYear = year; }
            Assert.Contains("OK.. [1 Batches]", boxes);
            // The current stock equals the new opening stock: 5 units times the pack of 10.
            Assert.Equal("50", scalar("select stockA from itemsStock where prodId=@p0 and locationId=@p1", prodId, DbModule.loginLocationId));
        }

        /// <summary>
        /// Opening stock: a batch saved with no stock, shown again with the product and not clicked
        /// (its fresh-stock cell empty, that column hidden as set up), is asked about at the next save,
        /// and on Yes the new batch is saved with the maker typed in its line.
        /// </summary>
        [Fact]
        public void ABatchWithNoOpeningStockShownAgainIsAskedForAndTheNextSaved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryAndUnit();
            // Two makers for this run. Only ZB is typed, so the stored maker shows that the line
            // took what was typed.
            scalar("insert into makers(code,maker) values(@p0,@p1)", "ZA" + run, "OTHER MAKER " + run);
            scalar("insert into makers(code,maker) values(@p0,@p1)", "ZB" + run, "ZERO MAKER " + run);
            List<string> boxes = new List<string>();
            string product = "DOLO ZERO " + run, b1 = "Z1" + run, b2 = "Z2" + run, b3 = "Z3" + run;
            withScreen("Add/Edit Product Names;ItemsManagementLocation;6;menu", boxes, screen =>
            {
                pick(screen, category);
                addProduct(screen, "8", product, "30");
            });
            withScreen("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock", boxes, screen =>
            {
                for (int i = 0; i < 3; i++)
                {
                    // Before the third line, the first two are saved: b1 with 5 and b2 with 0, and
                    // b2 brings the first stock question.
                    if (i == 2) call(screen, "btAdd_Click", get<Button>(screen, "btnOK"));
                    // Reselecting the product on line index 2 shows b1 and b2 again above the new
                    // line. b2 is not clicked, so its fresh-stock cell stays empty.
                    batchRow(screen, i != 1 ? product : null, i);
                    type(screen, "txtBh", new[] { b1, b2, b3 }[i]);
                    type(screen, "txtEy", new[] { "06/28", "12/30", "06/29" }[i]);
                    type(screen, "txtOpStockA", i == 1 ? "0" : "5");
                    type(screen, "txtMfg", "ZB" + run);
                    type(screen, "txtMrp", "30");
                }
                call(screen, "btAdd_Click", get<Button>(screen, "btnOK"));
            });
            // The S#:2 question comes at both saves. The answers given let the second save go on
            // and store b3.
            Assert.Equal(2, boxes.Count(b => b == "Stock Not given at S#:2,  Continue?"));
            Assert.Equal("ZB" + run, scalar("select m.code from itemsBatchStock b join makers m on b.makerId=m.makerId where b.batchNo=@p0", b3));
        }

        /// <summary>
        /// A vehicle saved with an advance and edited with a new registration number keeps its one
        /// advance: the journal holds it once, under the new number.
        /// </summary>
        [Fact]
        public void AVehicleEditedWithANewRegistrationKeepsOneAdvance()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string customer = "JOSEPH " + run, oldRc = "KL05A" + run, newRc = "KL05B" + run;
            // p0 to p5 are the vehicle id, the registration number, CModule.systemDate's date
            // (used for every date parameter), the DMS number, the customer and the add flag. The
            // advance is 5000 in cash.
            Func<int, string, string, string> save = (id, rcNo, add) => scalar("exec add_edit_vehicle @pVehicleId=@p0,@pEngineNo='EN1',@pChasisNo='CH1',@pRcNo=@p1," +
                "@pModel='NA',@pMobileNo='9847012345',@pVin='V1',@pInsExprydate=@p2,@pKms=100,@pOutDate=@p2,@pOutTime='17:00',@pChkdEmpId=1,@pStatus='Created'," +
                "@pStatusDate=@p2,@pLmyUserId=1,@pLmyDateId=1,@pRemarks='NA',@pDmsNo=@p3,@pCustomer=@p4,@pAdress='KOTTAYAM',@pAmount=5000,@pDate=@p2,@pPmode='CASH'," +
                "@pBank='-Select One-',@pAmount2=0,@pDate2=@p2,@pPmode2='CASH',@pBank2='-Select One-',@pSuspenseAcId=98,@pAdd=@p5",
                id, rcNo, CModule.systemDate.Date, "DMS" + run, customer, add);
            // Id 0 with add Y creates the vehicle, and the first value returned is parsed as its
            // new id.
            int vehicleId = int.Parse(save(0, oldRc, "Y"));
            // The same id with a new number and add N makes this an edit.
            save(vehicleId, newRc, "N");
            // A sum of 5000 means one advance; a second posting would make it 10000.
            Assert.Equal("5000", scalar("select sum(j.amount) from journal j join sources s on j.srcId=s.srcId where s.entryNo2=@p0", "Vehicle Advance from " + customer));
            Assert.Equal("0", scalar("select count(*) from sources where entryNo=@p0", oldRc));
        }
    }
}
