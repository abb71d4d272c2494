/*
 * Drives the category and brand names screen through its handlers and checks the database rows and
 * message boxes that result. Most tests open the screen from its menu row through
 * Screens.withScreen, which passes a list that gathers the texts of shown boxes. The local
 * withScreen overload first makes sure a commodity group exists and adds a 5% schedule named after
 * it, so add can choose that schedule. categoryWithProduct builds a group, a category and a
 * stocked product once per run; the chemical-name, HSN/rack and export tests share them. Rows are
 * clicked by finding a row by cell text and calling the grid's CellClick handler.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The category and brand names (ItemGroupManagement), opened from its brand names menu row:
    /// a tax schedule is added on its schedules tab with its HSN code, a repeated one refused; two brands are added under a group with that
    /// schedule chosen for each, one is edited and the other removed; a repeated name and a missing code are
    /// refused with the screen's own messages. A category's chemical names are kept, searched by
    /// content and by chemical and removed, an empty one refused; HSN code and rack are set for a
    /// category on the bulk settings tab; a brand's bill rate is saved on its tab; the list is exported to Excel and PDF (twice).
    /// </summary>
    public class ItemGroupManagementTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// A three-digit suffix from 100 to 998 (Next excludes its upper bound), added to every
        /// name this class creates so that lookups by name find this run's rows.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        /// <summary>
        /// These are static and shared by categoryWithProduct and the three tests that call it.
        /// Because of that, the stock for these names is built once and reused across those tests.
        /// </summary>
        static readonly string group = "CAPSULES " + run, category = "CALPOL " + run, product = "CALPOL 650 " + run;
        const string menuRow = "Add/Edit Brand Names;ItemGroupManagement;6;menu";

        public ItemGroupManagementTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of a brand, clicked as a user clicks it.</summary>
        static void click(Form screen, string name)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // Column 3 holds the brand name. First throws if no row matches, which fails the test.
            // The empty new row, if one is present, is skipped.
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[3].Value.ToString() == name);
            // CurrentCell is set to the first visible cell because a DataGridView refuses to make
            // a hidden cell current.
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // The handler receives the current column and the row index, as a real click would
            // supply them.
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        /// <summary>
        /// The group parameter hides the static field of the same name: each test passes its own
        /// group, so each gets its own schedule.
        /// </summary>
        static void withScreen(List<string> boxes, string group, Action<Form> job)
        {
            // The commodity code is the group's first letter plus the first two digits of run. For
            // example, "OINTMENTS 472" becomes "O47".
            if (scalar("select count(*) from commodities where commodity=@p0", group) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, group.Substring(0, 1) + run.Substring(0, 2));
            Screens.withScreen("Add/Edit Brand Names;ItemGroupManagement;6;menu", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCommodity").Text = group;
                get<TextBox>(screen, "txtSchedule2").Text = "GST5 " + group;
                get<TextBox>(screen, "txtSalesTax2").Text = "5";
                call(screen, "btnAdd2_Click", get<Button>(screen, "btnAdd2"));
                // This reads back the schedule just added, so any later failure cannot come from a
                // missing schedule.
                Assert.Equal("5", scalar("select salesTax from schedules where scheduleWithEntryNo=@p0", "GST5 " + group));
                job(screen);
            });
        }

        static void add(Form screen, string name, string code)
        {
            get<TextBox>(screen, "txtItemGroup").Text = name;
            get<TextBox>(screen, "txtIgCode").Text = code;
            get<ComboBox>(screen, "cmbSalesTax").Text = "GST5 " + get<ComboBox>(screen, "cmbCommodity").Text;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        [Fact]
        public void BrandsAreAddedEditedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "OINTMENTS " + run, cipla = "CIPLA " + run, glaxo = "GLAXO " + run;
            withScreen(boxes, group, screen =>
            {
                add(screen, cipla, "CI" + run);
                add(screen, glaxo, "GL" + run);
                // The brand's igId is kept to look up its discount and its schedule link below.
                string ciplaId = scalar("select igId from itemsGroup where itemGroup=@p0", cipla);
                Assert.NotNull(ciplaId);
                Assert.Equal(group, scalar("select c.commodity from itemsGroup i join commodities c on i.cyId=c.cyId where i.itemGroup=@p0", glaxo));
                // The schedulesWef row ties the brand to the schedule chosen in the combo.
                Assert.Equal("GST5 " + group, scalar("select s.scheduleWithEntryNo from schedulesWef w join schedules s on w.scheduleId=s.scheduleId where w.igId=@p0", ciplaId));

                click(screen, cipla);
                get<TextBox>(screen, "txtDiscount").Text = "7.50";
                // The edit is saved through btnAdd_Click with btChange as sender. The count check
                // on the next line shows the row was updated rather than added again.
                call(screen, "btnAdd_Click", get<Button>(screen, "btChange"));
                // "7.50" typed is read back as "7.5".
                Assert.Equal("7.5", scalar("select discount from itemsGroup where igId=@p0", ciplaId));
                Assert.Equal("1", scalar("select count(*) from itemsGroup where itemGroup=@p0", cipla));

                click(screen, glaxo);
                call(screen, "btRemove_Click", get<Button>(screen, "btRemove"));
                Assert.Equal("0", scalar("select count(*) from itemsGroup where itemGroup=@p0", glaxo));
            });
            // Every box must be an "OK.." notice or one of the two confirmations; any other text
            // means an error was shown.
            Assert.DoesNotContain(boxes, b => !b.StartsWith("OK..") && b != "Delete Category/Brand Name?" && b != "Are you sure?");
        }

        [Fact]
        public void ARepeatedNameOrMissingCodeIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "DROPS " + run, name = "ALKEM " + run;
            withScreen(boxes, group, screen =>
            {
                // The same name is added again with another code; only one row may exist
                // afterwards.
                add(screen, name, "AL" + run);
                add(screen, name, "AK" + run);
                // An empty code must be refused with the "Missing!" message.
                add(screen, "ARISTO " + run, "");
            });
            Assert.Equal("1", scalar("select count(*) from itemsGroup where itemGroup=@p0", name));
            Assert.Equal("0", scalar("select count(*) from itemsGroup where itemGroup=@p0", "ARISTO " + run));
            Assert.Contains("Category/Brand Name already exists " + name, boxes);
            Assert.Contains("Group Name/Category Name/Code/Tax Group Missing!", boxes);
        }

        /// <summary>
        /// The bill rate tab lists a group's brands (the list query names igId from its rack join) and its
        /// OK saves the rate typed for the clicked brand.
        /// </summary>
        [Fact]
        public void TheBillRateTabListsAGroupsBrandsAndSavesTheRateTyped()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "GELS " + run, brand = "ZYDUS " + run;
            withScreen(boxes, group, screen =>
            {
                add(screen, brand, "ZY" + run);
                // Choosing the group in cmbCommodity4 is what fills g4 with that group's brands.
                get<ComboBox>(screen, "cmbCommodity4").Text = group;
                DataGridView g4 = get<DataGridView>(screen, "g4");
                // On this tab the brand name is in column 2.
                DataGridViewRow row = g4.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == brand);
                g4.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                call(screen, "g4_CellClick", g4, new DataGridViewCellEventArgs(g4.CurrentCell.ColumnIndex, row.Index));
                Assert.Equal("ZY" + run, get<TextBox>(screen, "txtCode4").Text);
                TextBox rate = get<TextBox>(screen, "txtE2bRate4");
                rate.Text = "75";
                // KeyUp is raised after the text is set, as after typing the last digit, so the
                // rate typed is taken up.
                call(screen, "txtE2bRate_KeyUp", rate, new KeyEventArgs(Keys.D5));
                Button ok = get<Button>(screen, "btnOK4");
                // This checks that btnOK4 sits on tabPage4, so the click below is that tab's OK.
                Assert.Same(get<TabPage>(screen, "tabPage4"), ok.Parent);
                // OnClick raises Click the way a user's press does, instead of calling a handler
                // by name.
                invoke(ok, "OnClick", EventArgs.Empty);
            });
            Assert.Equal("75", scalar("select e2bRate from itemsGroup where itemGroup=@p0", brand));
        }

        [Fact]
        public void AScheduleKeepsItsHsnCodeAndARepeatedOneIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "LOTIONS " + run, schedule = "GST13.5 " + run;
            withScreen(boxes, group, screen =>
            {
                DataGridView g2 = get<DataGridView>(screen, "g2");
                get<TextBox>(screen, "txtSchedule2").Text = schedule;
                get<TextBox>(screen, "txtSalesTax2").Text = "13.5";
                get<TextBox>(screen, "txtHsnCode2").Text = "S13.5";
                call(screen, "btnAdd2_Click", get<Button>(screen, "btnAdd2"));
                get<TextBox>(screen, "txtSchedule2").Text = schedule;
                get<TextBox>(screen, "txtSalesTax2").Text = "12";
                call(screen, "btnAdd2_Click", get<Button>(screen, "btnAdd2"));

                // In the schedules grid the schedule name is column 2. Clicking its row must load
                // the HSN code back into the box.
                DataGridViewRow row = g2.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == schedule);
                g2.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                call(screen, "g2_CellClick", g2, new DataGridViewCellEventArgs(g2.CurrentCell.ColumnIndex, row.Index));
                Assert.Equal("S13.5", get<TextBox>(screen, "txtHsnCode2").Text);
            });
            Assert.Equal("1", scalar("select count(*) from schedules where scheduleWithEntryNo=@p0", schedule));
            Assert.Equal("13.5", scalar("select salesTax from schedules where scheduleWithEntryNo=@p0", schedule));
            Assert.Contains("Duplicate Entry " + schedule, boxes);
        }

        /// <summary>
        /// Opened as the help centre opens it (a form of its own with no Tag, the main window open), a brand is saved and the list
        /// refreshed, with no error after the save.
        /// </summary>
        [Fact]
        public void ABrandIsSavedOnTheScreenOpenedWithoutTag()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string group = "SYRUPS " + run, name = "MANKIND " + run;
            // The code is "Y" plus two digits of run; the commodity and its schedule are inserted
            // directly because this screen is not opened through withScreen.
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "Y" + run.Substring(0, 2));
            scalar("insert into schedules(scheduleWithEntryNo,salesTax) values(@p0,5)", "GST5 " + group);
            List<string> boxes = answering(() =>
            {
                using (MainForm main = new MainForm())
                using (Form screen = new ItemGroupManagement())
                {
                    main.Show();
                    Assert.Null(screen.Tag);
                    // MainForm is shown first and the screen is then shown on its own with a null
                    // Tag.
                    screen.Show();
                    get<ComboBox>(screen, "cmbCommodity").Text = group;
                    add(screen, name, "MK" + run);
                    screen.Close();
                }
            });
            Assert.Equal("1", scalar("select count(*) from itemsGroup where itemGroup=@p0", name));
            // Every box must be an "OK.." notice, so no error follows the save.
            Assert.All(boxes, b => Assert.StartsWith("OK..", b));
        }

        /// <summary>
        /// In a firm without taxes (taxesFirm 0) the schedule is hidden and a new category takes the default one
        /// (dfTaxGroupId), tax free; a product of it is then found by the product lookup and the category listed.
        /// </summary>
        [Fact]
        public void ACategoryOfAFirmWithoutTaxesTakesTheDefaultScheduleAndItsProductIsFound()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // This test needs a firm without taxes.
            Assert.Equal("0", scalar("select entryValue from registryTable where fentry='taxesFirm'"));
            string group = "POWDERS " + run, name = "STAPLES " + run, code = "SX" + run;
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "W" + run.Substring(0, 2));
            List<string> boxes = new List<string>();
            Screens.withScreen(menuRow, boxes, screen =>
            {
                Assert.False(get<ComboBox>(screen, "cmbSalesTax").Visible);
                get<ComboBox>(screen, "cmbCommodity").Text = group;
                get<TextBox>(screen, "txtItemGroup").Text = name;
                get<TextBox>(screen, "txtIgCode").Text = code;
                // No schedule is chosen; the combo is hidden.
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Contains(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && (r.Cells[3].Value ?? "").ToString() == name);
            });
            Assert.All(boxes, b => Assert.StartsWith("OK..", b));
            string igId = scalar("select igId from itemsGroup where itemGroup=@p0", name);
            // The new category must be linked to a schedule whose rate is 0.
            Assert.Equal("0", scalar("select s.salesTax from schedulesWef w join schedules s on w.scheduleId=s.scheduleId where w.igId=@p0", igId));
            // The product takes itemId 1 under the new category, with stock 5 at the login
            // location.
            scalar("insert into itemsMaster(itemId,item,igId,unitId,ruRatio,pr,mwp,sp1,sp2,sp3,discount,medical,makerId,hsnCode) values(1,@p0,@p1,1,1,8,12,10,10,10,0,0,0,'NA')", "RICE " + run, igId);
            string prodId = scalar("select prodId from itemsMaster where item=@p0", "RICE " + run);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,discount,partNo) values(@p0,1,12,10,10,10,0,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStockA,opStock,stockA,stock,reorder,shelflocationId) values(@p0,@p1,0,0,5,5,0,0)", prodId, DbModule.loginLocationId);
            // The stored procedure finds the product by category code and itemId. One row must
            // come back, carrying the item name and a tax of "0.00".
            using (SqlCommand cmd = new SqlCommand("itemDetails_on_igCode_itemId", DbModule.con))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@pIgCode", code);
                cmd.Parameters.AddWithValue("@pItemId", 1);
                cmd.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                cmd.Parameters.AddWithValue("@pDc", 2);
                cmd.Parameters.AddWithValue("@pInventory1", "Y");
                cmd.Parameters.AddWithValue("@pDate", DateTime.Today);
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    Assert.True(dr.Read());
                    Assert.Equal("RICE " + run, dr["item"].ToString());
                    Assert.Equal("0.00", dr["salesTax"].ToString());
                }
            }
        }

        /// <summary>A group with a category of this run and one product of it in stock at the login location.</summary>
        static void categoryWithProduct()
        {
            // The method returns at once once the group exists, so later callers in the same run
            // reuse the data.
            if (scalar("select count(*) from commodities where commodity=@p0", group) != "0") return;
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "K" + run);
            scalar("insert into itemsGroup(cyId,itemGroup,igCode,bhMust,discount,lastItemId,medical,taxOnMrp,mrpSale) select cyId,@p0,@p1,'N',0,1,1,0,0 from commodities where commodity=@p2", category, "C" + run, group);
            scalar("insert into units(unit,upn,nunit) values(@p0,@p0,'')", "NOS" + run);
            // The cross join is narrowed by name to this run's category and unit, giving one
            // product row.
            scalar("insert into itemsMaster(itemId,item,igId,unitId,ruRatio,pr,mwp,sp1,sp2,sp3,discount,medical,makerId,hsnCode) select 1,@p0,ig.igId,u.unitId,1,8,12,10,10,10,0,1,0,'NA' from itemsGroup ig,units u where ig.itemGroup=@p1 and u.unit=@p2", product, category, "NOS" + run);
            string prodId = scalar("select prodId from itemsMaster where item=@p0", product);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,discount,partNo) select prodId,unitId,12,10,10,10,0,'NA' from itemsMaster where prodId=@p0", prodId);
            // stockA is 7 and stock is 0 at the login location.
            scalar("insert into itemsStock(prodId,locationId,opStockA,opStock,stockA,stock,reorder,shelflocationId) values(@p0,@p1,0,0,7,0,0,0)", prodId, DbModule.loginLocationId);
        }

        static void clickRow(Form screen, string grid, int column, string value)
        {
            DataGridView g = get<DataGridView>(screen, grid);
            // A null cell is read as "", so empty cells don't throw while searching.
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && (r.Cells[column].Value ?? "").ToString() == value);
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // The handler name is built from the grid name, for example "g5" becomes
            // "g5_CellClick".
            call(screen, grid + "_CellClick", g, new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, row.Index));
        }

        static void type(Form screen, string box, string text)
        {
            Control t = get<Control>(screen, box);
            t.Text = text;
            // KeyUp (End) and then Leave are raised, so handlers that act on typing and on leaving
            // the box both run.
            invoke(t, "OnKeyUp", new KeyEventArgs(Keys.End));
            invoke(t, "OnLeave", EventArgs.Empty);
        }

        [Fact]
        public void ChemicalNamesAreKeptSearchedByContentAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryWithProduct();
            List<string> boxes = new List<string>();
            Screens.withScreen(menuRow, boxes, screen =>
            {
                get<TextBox>(screen, "txtItemGroup3").Text = category;
                // The category is searched into g3 and its row clicked; this selects it for the
                // chemical entry.
                call(screen, "btnSearch3_Click", get<Button>(screen, "btnSearch3"));
                clickRow(screen, "g3", 2, category);
                get<TextBox>(screen, "txtChemicals").Text = "PARACETAMOL " + run;
                get<TextBox>(screen, "txtContents").Text = "PARACETAMOL 650MG " + run;
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                Assert.Equal("PARACETAMOL 650MG " + run, scalar("select cn.fcontent from chemicalNames cn join itemsGroup ig on cn.igId=ig.igId where ig.itemGroup=@p0", category));

                get<TextBox>(screen, "txtContents2").Text = "650MG " + run;
                // The content search goes through btnChemicalSearch_Click with btnSearch2 as
                // sender. "650MG " + run must list only this run's product.
                call(screen, "btnChemicalSearch_Click", get<Button>(screen, "btnSearch2"));
                DataGridView g32 = get<DataGridView>(screen, "g32");
                Assert.Equal(new[] { product }, g32.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToArray());
                get<TextBox>(screen, "txtChemicals2").Text = "CETAMOL " + run;
                // The same handler with btnChemicalSearch as sender searches by chemical.
                // "CETAMOL" matches part of "PARACETAMOL", and one row is expected.
                call(screen, "btnChemicalSearch_Click", get<Button>(screen, "btnChemicalSearch"));
                Assert.Single(get<DataGridView>(screen, "g32").Rows.Cast<DataGridViewRow>());

                clickRow(screen, "g3", 2, category);
                get<TextBox>(screen, "txtChemicals").Text = "";
                get<TextBox>(screen, "txtContents").Text = " ";
                call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
            });
            Assert.Equal("0", scalar("select count(*) from chemicalNames cn join itemsGroup ig on cn.igId=ig.igId where ig.itemGroup=@p0", category));
            Assert.Contains("Check compulsory entries.. [NA not Editable/Removable]", boxes);
        }

        [Fact]
        public void HsnAndRackAreSetForACategory()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryWithProduct();
            // The HSN code is inserted first so the screen can match the code typed.
            scalar("insert into hsnCodes(hsnCode) values(@p0)", "3004" + run);
            List<string> boxes = new List<string>();
            Screens.withScreen(menuRow, boxes, screen =>
            {
                // Choosing the group in cmbCommodity5 fills g5; its column 2 holds the category.
                get<ComboBox>(screen, "cmbCommodity5").Text = group;
                clickRow(screen, "g5", 2, category);
                type(screen, "txtHsnCode5", "3004" + run);
                type(screen, "txtRackNo5", "RK" + run);
                call(screen, "btnOk5_Click", get<Button>(screen, "btnOk5"));
            });
            Assert.Equal("3004" + run, scalar("select h.hsnCode from itemsGroup ig join hsnCodes h on ig.hsnId=h.hsnId where ig.itemGroup=@p0", category));
            // The rack is stored as a shelf location on the product's stock row.
            Assert.Equal("RK" + run, scalar("select sl.shelfLocation from itemsStock ik join itemsMaster im on ik.prodId=im.prodId join itemsShelfLocations sl on ik.shelflocationId=sl.shelflocationId where im.item=@p0", product));
            // The message counts one HSN entry and one rack entry saved.
            Assert.Contains(boxes, b => b.StartsWith("OK, Saved..[1 HSN Entries, 1 Rack Entries"));
        }

        [Fact]
        public void TheCategoriesAreExportedToExcelAndPdf()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            categoryWithProduct();
            string media = ConfigurationManager.AppSettings["printingMedia"];
            // The Excel name joins the printingMedia folder, "Category List" and the system date
            // as ddMMyyyy.
            string xls = media + "Category List" + CModule.systemDate.ToString("ddMMyyyy") + ".xls", pdf = media + "ItemsGroup.pdf";
            // Both files are deleted first, so the checks below see only this run's output.
            // File.Delete does not throw when the file is absent.
            File.Delete(xls);
            File.Delete(pdf);
            List<string> boxes = new List<string>();
            Screens.withScreen(menuRow, boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCommodity").Text = group;
                call(screen, "cmdExcel_Click", get<Button>(screen, "cmdExcel"));
                call(screen, "button1_Click", get<Button>(screen, "button1"));
                // again, as a user prints it twice: closing the first document closed its file
                call(screen, "button1_Click", get<Button>(screen, "button1"));
            });
            Assert.True(new FileInfo(xls).Length > 0);
            // A PDF starts with "%PDF" and ends with "%%EOF"; both are checked so that a complete
            // file is proved.
            Assert.Equal("%PDF", File.ReadAllText(pdf).Substring(0, 4));
            Assert.EndsWith("%%EOF", File.ReadAllText(pdf).TrimEnd());
            // Both files are written; Mono then starts no viewer for them (Process.Start of a
            // document answers "Access denied"), which each export reports as it reports a drive error.
            Assert.All(boxes, b => Assert.StartsWith("Access denied", b));
        }
    }
}
