/*
 * Opens the Commodities screen from its menu row through the local withScreen, adds groups by
 * typing a code and a name and calling the Add handler, and selects rows with the local click.
 * Each test then checks the commodities table through scalar and the messages collected in boxes.
 * Names carry the random run suffix, so each run adds new groups beside those left by earlier
 * runs.
 */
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
    /// The group names screen (Commodities), opened from its menu row: two groups are added, one
    /// is edited and the other removed; a repeated name is refused and leaves one row.
    /// </summary>
    public class CommoditiesTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// A random number from 100 to 998, drawn once per test run and shared by every test in the
        /// class. Names use the whole of it and codes only its first digit: run "472" gives the
        /// code "TB4" and the name "LOTIONS 472".
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public CommoditiesTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A click on a row of the list, which makes it the current row as a user's does.</summary>
        static void click(Form screen, DataGridView grid, int row)
        {
            // The first visible cell of the row is made current, since a hidden cell cannot be
            // made current. Its column index is then passed to the handler, so both agree.
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row));
        }

        static void add(Form screen, string code, string name)
        {
            get<TextBox>(screen, "txtCode").Text = code;
            get<TextBox>(screen, "txtCommodity").Text = name;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        /// <summary>
        /// Fixes the menu row for every test, so each only passes its message list and its job.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job) => Screens.withScreen("Add/Edit Group Names[Tab/Capsule/Syrup];Commodities;6;menu", boxes, job);

        [Fact]
        public void GroupsAreAddedEditedAndRemoved()
        {
            // Each test checks the start result itself, as the constructor only stores the
            // fixture.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string tab = "TB" + run.Substring(0, 1), syr = "SY" + run.Substring(0, 1);
            withScreen(boxes, screen =>
            {
                add(screen, tab, "LOTIONS " + run);
                add(screen, syr, "POWDERS " + run);
                // Ids are read back by name; the NotNull checks require both adds to have inserted
                // a row.
                string tabId = scalar("select cyId from commodities where commodity=@p0", "LOTIONS " + run);
                string syrId = scalar("select cyId from commodities where commodity=@p0", "POWDERS " + run);
                Assert.NotNull(tabId);
                Assert.NotNull(syrId);

                // a row clicked in the list is edited: its profit becomes 12
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // The row is found by its cyId cell rather than by position, so groups left by
                // other tests or runs do not shift it.
                int row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cyId"].Value.ToString() == tabId).Index;
                click(screen, g1, row);
                get<TextBox>(screen, "txtProfit").Text = "12";
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                Assert.Equal("12", scalar("select profit from commodities where cyId=@p0", tabId));

                row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cyId"].Value.ToString() == syrId).Index;
                click(screen, g1, row);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from commodities where cyId=@p0", syrId));
            });
            // Checked after the screen closes; the message names the removed group with its run
            // suffix.
            Assert.Contains("POWDERS " + run + " Removed..", boxes);
        }

        [Fact]
        public void ARepeatedNameIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                add(screen, "CP" + run.Substring(0, 1), "SACHETS " + run);
                // The second add differs from the first only in its code, so the refusal and the
                // single row come from the repeated name.
                add(screen, "CQ" + run.Substring(0, 1), "SACHETS " + run);
            });
            Assert.Equal("1", scalar("select count(*) from commodities where commodity=@p0", "SACHETS " + run));
            Assert.Contains("Category Name/Code Already Exists..", boxes);
        }

        /// <summary>
        /// A group whose removal is refused, as a category still uses it, keeps its name when a new
        /// group is then typed and OK clicked: the new one is added beside it.
        /// </summary>
        [Fact]
        public void AGroupAddedAfterARefusedRemovalIsNew()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                add(screen, "GL" + run.Substring(0, 1), "GELS " + run);
                string id = scalar("select cyId from commodities where commodity=@p0", "GELS " + run);
                // An itemsGroup row that points at the new group's cyId; it is what makes the
                // following removal refused.
                scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(id), "GEL " + run, "GL" + run);
                DataGridView g1 = get<DataGridView>(screen, "g1");
                click(screen, g1, g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cyId"].Value.ToString() == id).Index);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                // Added right after the refused removal while the refused group's row is still the
                // selected one.
                add(screen, "DR" + run.Substring(0, 1), "DROPS " + run);
                // The refused group keeps its original name, so the following add did not
                // overwrite it.
                Assert.Equal("GELS " + run, scalar("select commodity from commodities where cyId=@p0", id));
                Assert.Equal("1", scalar("select count(*) from commodities where commodity=@p0", "DROPS " + run));
            });
            Assert.Contains("One/more entries exist[s], Cannot be REMOVED..", boxes);
        }

        /// <summary>
        /// The reserved group MAN POWER, clicked in the list, keeps its name and its row
        /// when another name is typed and Edit or Remove is clicked.
        /// </summary>
        [Fact]
        public void AReservedGroupClickedIsNeitherRenamedNorRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                // MAN POWER is added only if absent, so the test runs the same on a database with
                // or without it.
                if (scalar("select count(*) from commodities where commodity='MAN POWER'") == "0")
                    add(screen, "MP" + run.Substring(0, 1), "MAN POWER");
                string id = scalar("select cyId from commodities where commodity='MAN POWER'");
                DataGridView g1 = get<DataGridView>(screen, "g1");
                // The row is clicked again before each button, and the new name typed after the
                // click, so each attempt starts from MAN POWER's own values.
                foreach (string button in new[] { "btnEdit", "btnRemove" })
                {
                    click(screen, g1, g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cyId"].Value.ToString() == id).Index);
                    get<TextBox>(screen, "txtCommodity").Text = "LABOUR " + run;
                    call(screen, button + "_Click", get<Button>(screen, button));
                    Assert.Equal("MAN POWER", scalar("select commodity from commodities where cyId=@p0", id));
                }
            });
            // Both refusal messages must have been shown, one for the edit and one for the
            // removal.
            Assert.Contains("MAN POWER/EQUIPMENTS Cannot be Modified..", boxes);
            Assert.Contains("MAN POWER/EQUIPMENTS Cannot be REMOVED....", boxes);
        }
    }
}
