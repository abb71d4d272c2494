/*
 * Drives the clean-up screen opened from menuRow through withScreen. Each test sets grid cells and
 * text boxes directly, calls the screen's button and cell-click handlers by name through call, and
 * then checks the last message collected in boxes and the tables read back through scalar. The
 * menu, reference-number and sub-menu tests run one lambda twice with its arguments swapped, so
 * the second run undoes the first. The second run's opening asserts also confirm that the first
 * run's save shows when the list opens again. rowOf and click are the shared helpers for finding a
 * row by a cell's text and selecting it as a user would.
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
    /// The clean-up wizard's lists, opened from its menu row: each tab lists what it works on, ticked
    /// where it is in use, and its button does its job. They change the menus, permissions, lists and
    /// locations that other classes read, so they run in the "Last" collection.
    /// </summary>
    [Collection("Last")]
    public class CleanUpListsTests
    {
        /// <summary>
        /// The menu row handed to withScreen in every test, as semicolon-separated fields, so each
        /// test opens the same screen the same way.
        /// </summary>
        const string menuRow = "Clean Up Data Developers Only;CleanUpData;9;menu";

        /// <summary>
        /// Every test in the class fails at construction unless the start fixture reported "Y"; the
        /// fixture's own result text becomes the failure message.
        /// </summary>
        public CleanUpListsTests(StartFixture fixture)
        {
            Assert.True(fixture.startResult.Equals("Y"), fixture.startResult);
        }

        /// <summary>
        /// Returns the first row whose cell in the given column has exactly this text, or -1 when
        /// none does. The loop stops one short of RowCount, so the grid's last row is never
        /// matched. A null cell value gives null through ?. and simply fails the comparison instead
        /// of throwing.
        /// </summary>
        static int rowOf(DataGridView g, int column, string text)
        {
            for (int i = 0; i < g.RowCount - 1; i++)
                if (text.Equals(g.Rows[i].Cells[column].Value?.ToString())) return i;
            return -1;
        }

        /// <summary>
        /// Selects the row as a mouse click would and then runs the grid's CellClick handler for
        /// it.
        /// </summary>
        static void click(Form screen, string grid, int row)
        {
            DataGridView g = get<DataGridView>(screen, grid);
            // The current cell is set to column 2 of the row before the handler runs, so a handler
            // that reads CurrentCell and one that reads the event's indices both see the same row
            // and column.
            g.CurrentCell = g.Rows[row].Cells[2];
            call(screen, grid + "_CellClick", g, new DataGridViewCellEventArgs(2, row));
        }

        [Fact]
        public void LocationAddedWithItsNumbersListedAndRemoved()
        {
            List<string> boxes = new List<string>();
            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g5 = get<DataGridView>(screen, "g5");
                get<TabControl>(screen, "tabControl1").SelectedIndex = 4;
                // Pumps the message loop ten times with a 50 ms sleep each, about half a second,
                // so work started by the tab change runs before the Delete button and the grid are
                // checked.
                for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.False(get<Button>(screen, "btnDelete").Enabled);
                get<TextBox>(screen, "txtLocation").Text = "H6 DEPOT";
                get<TextBox>(screen, "txtAddress").Text = "H6 ROAD";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                Assert.Equal("OK..", boxes.Last());
                string id = scalar("select locationId from locationMaster where location='H6 DEPOT'");
                // The stock receipt number's prefix letter comes from the new id: 64 + id gives
                // 'A' for id 1, and for id 3 the expected value is "CSR0".
                char letter = (char)(64 + int.Parse(id));
                Assert.Equal(letter + "SR0", scalar("select entryValue from locations where fentry='stockReceiptNo' and locationId=@p0", id));
                // The new location must get as many rows in locations as location 1 has, one per
                // entry.
                Assert.Equal(scalar("select count(*) from locations where locationId=1"), scalar("select count(*) from locations where locationId=@p0", id));

                // Column 2 holds the location name; the header and the hidden column 1 are checked
                // on the same grid.
                int row = rowOf(g5, 2, "H6 DEPOT");
                Assert.True(row >= 0);
                Assert.Equal("HO/Office/Branch", g5.Columns[2].HeaderText);
                Assert.False(g5.Columns[1].Visible);
                // Clicking the row loads its fields, which is why the address box shows H6 ROAD
                // again and Delete can act on it.
                click(screen, "g5", row);
                Assert.Equal("H6 ROAD", get<TextBox>(screen, "txtAddress").Text);
                call(screen, "btnDelete_Click", get<Button>(screen, "btnDelete"));
                Assert.StartsWith("H6 DEPOT Removed", boxes.Last());
                Assert.Equal("0", scalar("select count(*) from locationMaster where locationId=@p0", id));
                Assert.Equal("0", scalar("select count(*) from locations where locationId=@p0", id));
                // After the delete the grid no longer lists the location and Delete is disabled
                // again, as it was before any row was chosen.
                Assert.Equal(-1, rowOf(g5, 2, "H6 DEPOT"));
                Assert.False(get<Button>(screen, "btnDelete").Enabled);
            });
        }

        /// <summary>
        /// Tab 2: a menu row ticked is built into menubar, one unticked taken out, each shown so when
        /// the list opens again and put back; Build Menubar drops the permissions of users or
        /// permissions that are gone; a permission ticked on tab 4's list is added by Permission.
        /// Tab 7's Tick All ticks the inventory's rows, not the hospital's.
        /// </summary>
        [Fact]
        public void MenuRowsBuiltFromTheTicksAndInvalidPermissionsDropped()
        {
            // Adds one permission for user 9991 and one with permission 9992 for user 1; after
            // Build Menubar neither may remain.
            value("insert into userPermissions(userId,permissionId) values(9991,11);insert into userPermissions(userId,permissionId) values(1,9992)");
            // Counted before any build: user 1's permissions whose permissionId still exists in
            // permissionss, which must all survive the build.
            string kept = scalar("select count(*) from userPermissions where userId=1 and permissionId in (select permissionId from permissionss)");
            List<string> boxes = new List<string>();
            // Finds the row to add and the row to remove by the number in column 3. It asserts
            // that the add row is blank in columns 4 and 12 and the remove row is "Y" in both,
            // sets column 4 to "Y" and "N" respectively, and builds. If either number is missing,
            // rowOf gives -1 and Rows[-1] throws.
            Action<string, string> build = (add, remove) => withScreen(menuRow, boxes, screen =>
            {
                DataGridView g2 = get<DataGridView>(screen, "g2");
                int a = rowOf(g2, 3, add), r = rowOf(g2, 3, remove);
                Assert.Equal(new[] { "", "" }, new[] { g2.Rows[a].Cells[4].Value, g2.Rows[a].Cells[12].Value });
                Assert.Equal(new[] { "Y", "Y" }, new[] { g2.Rows[r].Cells[4].Value, g2.Rows[r].Cells[12].Value });
                g2.Rows[a].Cells[4].Value = "Y";
                g2.Rows[r].Cells[4].Value = "N";
                call(screen, "btnBuildMenubar_Click", get<Button>(screen, "btnBuildMenubar"));
                Assert.Equal("OK..", boxes.Last());
                // The number passed in is the row's displayOrder in menubar: the ticked one must
                // appear once, the unticked one not at all.
                Assert.Equal("1", scalar("select count(*) from menubar where displayOrder=@p0", add));
                Assert.Equal("0", scalar("select count(*) from menubar where displayOrder=@p0", remove));
            });
            // First build: 10325 goes in and 10051 comes out.
            build("10325", "10051");
            // The row built into menubar takes its permissionId from menuBarParent's row with the
            // same displayOrder.
            Assert.Equal(scalar("select permissionId from menuBarParent where displayOrder=10325"), scalar("select permissionId from menubar where displayOrder=10325"));
            Assert.Equal("0", scalar("select count(*) from userPermissions where userId=9991 or permissionId=9992"));
            Assert.Equal(kept, scalar("select count(*) from userPermissions where userId=1"));
            // Second build with the arguments swapped; its opening asserts also show that the list
            // reflects the first build when opened again.
            build("10051", "10325");

            withScreen(menuRow, boxes, screen =>
            {
                DataGridView g4 = get<DataGridView>(screen, "g4");
                // Row for permission 165, found by column 1; its tick cell is column 3 and must
                // start blank.
                DataGridViewCell yn = g4.Rows[rowOf(g4, 1, "165")].Cells[3];
                Assert.Equal("", yn.Value);
                yn.Value = "Y";
                call(screen, "btnPermission_Click", get<Button>(screen, "btnPermission"));
                Assert.Equal("OK..", boxes.Last());
                // Permission 165 is expected under the name SALES SETTINGS once saved.
                Assert.Equal("SALES SETTINGS", scalar("select permission from permissionss where permissionId=165"));
                call(screen, "btnTickAll_Click", get<Button>(screen, "btnTickAll"));
                DataGridView g2 = get<DataGridView>(screen, "g2");
                Assert.Equal("Y", g2.Rows[rowOf(g2, 3, "12713")].Cells[4].Value);
                Assert.Equal("", g2.Rows[rowOf(g2, 3, "10325")].Cells[4].Value);
            });
        }

        /// <summary>
        /// Tab 3: a reference number ticked from the parent's list is added at every location, one
        /// unticked is removed from them all, and the list shows each so when it opens again.
        /// </summary>
        [Fact]
        public void ReferenceNumbersAddedAndRemovedFromTheTicks()
        {
            List<string> boxes = new List<string>();
            // For each call, the ticked entry must start blank in columns 3 and 5 and the unticked
            // one "Y" in both. Entries are found by their name in column 1.
            Action<string, string> save = (tick, untick) => withScreen(menuRow, boxes, screen =>
            {
                DataGridView g3 = get<DataGridView>(screen, "g3");
                int a = rowOf(g3, 1, tick), r = rowOf(g3, 1, untick);
                Assert.Equal(new[] { "", "" }, new[] { g3.Rows[a].Cells[3].Value, g3.Rows[a].Cells[5].Value });
                Assert.Equal(new[] { "Y", "Y" }, new[] { g3.Rows[r].Cells[3].Value, g3.Rows[r].Cells[5].Value });
                g3.Rows[a].Cells[3].Value = "Y";
                g3.Rows[r].Cells[3].Value = "N";
                call(screen, "btnRefList3_Click", get<Button>(screen, "btnRefList3"));
                Assert.Equal("OK..", boxes.Last());
            });
            // Counted once up front; each ticked reference number must then have exactly one row
            // per location.
            string locations = scalar("select count(*) from locationMaster");
            save("bookingNo", "rePackNo");
            // bookingNo is added at every location with the start value B100, and rePackNo is gone
            // from all of them.
            Assert.Equal(locations, scalar("select count(*) from locations where fentry='bookingNo' and entryValue='B100'"));
            Assert.Equal("0", scalar("select count(*) from locations where fentry='rePackNo'"));
            // The swap puts rePackNo back with P100 and takes bookingNo out again.
            save("rePackNo", "bookingNo");
            Assert.Equal(locations, scalar("select count(*) from locations where fentry='rePackNo' and entryValue='P100'"));
            Assert.Equal("0", scalar("select count(*) from locations where fentry='bookingNo'"));
        }

        /// <summary>
        /// Tabs 6 to 11: a sub-menu renamed; in each master list a list unticked is taken out by the
        /// tab's OK and, ticked when the tab opens again, put back; a transaction summary entry ticked
        /// is shown, unticked hidden again.
        /// </summary>
        [Fact]
        public void SubMenuRenamedAndListsSavedFromTheTicks()
        {
            // Four parallel arrays share the index i: the grid, the table it saves to, its OK
            // handler and the list name tested in it.
            string[] grids = { "g7", "g8", "g9", "g10" }, tables = { "masters", "masters2Frn", "masters2Local", "masters3Local" };
            string[] oks = { "btnMastersOk_Click", "btnMastersFrnOk_Click", "btnMastersLocalOk_Click", "btnMasters3LOK_Click" };
            string[] lists = { "routes", "itemsshelflocations", "makers", "billingTypes" };
            List<string> boxes = new List<string>();
            Action<string, string, string> save = (subMenu, was, tick) => withScreen(menuRow, boxes, screen =>
            {
                DataGridView g6 = get<DataGridView>(screen, "g6");
                // Sub-menu row 40030, found by column 3; clicking it loads its current name into
                // txtSubMenu.
                click(screen, "g6", rowOf(g6, 3, "40030"));
                Assert.Equal(was, get<TextBox>(screen, "txtSubMenu").Text);
                get<TextBox>(screen, "txtSubMenu").Text = subMenu;
                call(screen, "btnSubMenuOk_Click", get<Button>(screen, "btnSubMenuOk"));
                Assert.Equal("OK..", boxes.Last());
                Assert.Equal(subMenu, scalar("select subMenuA from menubar where displayOrder=40030"));
                for (int i = 0; i < 4; i++)
                {
                    DataGridView g = get<DataGridView>(screen, grids[i]);
                    DataGridViewCell yn = g.Rows[rowOf(g, 2, lists[i])].Cells[3];
                    // On the unticking run, tick is "", so the cell must start "Y". On the
                    // re-ticking run it must start "", the result the first run left.
                    Assert.Equal(tick == "Y" ? "" : "Y", yn.Value);
                    yn.Value = tick;
                    // Counted after the tick is changed and before OK, because the message is
                    // expected as "OK..[n]" with n the number of ticked rows saved.
                    string n = g.Rows.Cast<DataGridViewRow>().Count(r => "Y".Equals(r.Cells[3].Value)).ToString();
                    // The OK handlers are called with a null sender.
                    call(screen, oks[i], null);
                    Assert.Equal("OK..[" + n + "]", boxes.Last());
                    // The list name appears in the table exactly once when ticked and not at all
                    // when unticked.
                    Assert.Equal(tick == "Y" ? "1" : "0", scalar("select count(*) from " + tables[i] + " where tableName=@p0", lists[i]));
                }
                DataGridView g11 = get<DataGridView>(screen, "g11");
                DataGridViewCell show = g11.Rows[rowOf(g11, 0, "30")].Cells[2];
                // The summary entry for typeId 30 alternates: it starts "N" and is set to "Y" on
                // the first run, then starts "Y" and is set back to "N" on the second.
                Assert.Equal(tick == "Y" ? "Y" : "N", show.Value);
                show.Value = tick == "Y" ? "N" : "Y";
                call(screen, "btnOK11_Click", null);
                Assert.StartsWith("OK..", boxes.Last());
                Assert.Equal(show.Value, scalar("select show from tranSummaryEntry where typeId=30"));
                // Every ticked row in g11 must be saved as show 'Y', and no other row, so the
                // grid's tick count equals the table's count.
                Assert.Equal(g11.Rows.Cast<DataGridViewRow>().Count(r => "Y".Equals(r.Cells[2].Value)).ToString(), scalar("select count(*) from tranSummaryEntry where show='Y'"));
            });
            // First run renames the sub-menu to H6 CLEAN UP and unticks every list.
            save("H6 CLEAN UP", "Clean Up", "");
            // Second run restores the name Clean Up and ticks the lists back, leaving the tables
            // as the first run found them.
            save("Clean Up", "H6 CLEAN UP", "Y");
        }
    }
}
