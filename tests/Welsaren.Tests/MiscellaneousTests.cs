/*
 * Drives the one-field list editor on the COURIER COMPANIES and NURSING DOSES lists, checking the
 * carriers and ncDosages tables. Its withScreen does not hard-code the menu row: it reads the Tag
 * of the Masters 1 node in the main window's tree and opens the screen with it. The combo must
 * then be enabled and is set to the list. Here add fills only the main field, and click matches
 * rows on their second cell. The asserts read the screen's message texts from the boxes list.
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
    /// The one-field list editor (Miscellaneous), opened from the main window's menu (Masters 1) on the COURIER
    /// COMPANIES list of masters: two couriers are added, one is edited and the other removed; a
    /// repeated courier is refused with the screen's own message and an empty one adds nothing; so
    /// is a repeated dose on its NURSING DOSES list.
    /// </summary>
    public class MiscellaneousTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// A three-digit suffix from 100 to 998 shared by the class's tests, so "DTDC 318" differs
        /// from rows left by earlier runs.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public MiscellaneousTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of a courier, clicked as a user clicks it.</summary>
        static void click(Form screen, string value)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // Unlike the two- and three-field screens, the value sits in the second cell here.
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[1].Value.ToString() == value);
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        /// <summary>
        /// The list defaults to COURIER COMPANIES; the dose test passes NURSING DOSES.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job, string list = "COURIER COMPANIES")
        {
            string menuRow;
            // The main window is shown so that its tree holds its nodes, and it is disposed once
            // the Tag is read. The screen opens from the same row the main menu would use.
            using (MainForm main = new MainForm())
            {
                main.Show();
                menuRow = main.tvw.Nodes["Masters"].Nodes.Cast<TreeNode>().First(n => n.Text == "Masters 1").Tag.ToString();
            }
            Screens.withScreen(menuRow, boxes, screen =>
            {
                // The list combo must be usable on this screen; a disabled combo fails the test
                // before any list is picked.
                Assert.True(get<ComboBox>(screen, "cmbDescription").Enabled);
                get<ComboBox>(screen, "cmbDescription").Text = list;
                job(screen);
            });
        }

        static void add(Form screen, string main)
        {
            get<TextBox>(screen, "txtMainField").Text = main;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        [Fact]
        public void CouriersAreAddedEditedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string blue = "BLUE DART " + run, dtdc = "DTDC " + run;
            withScreen(boxes, screen =>
            {
                add(screen, blue);
                add(screen, dtdc);
                // The key is captured before the edit, because the edit renames the courier and a
                // lookup by name would then miss it.
                string dtdcId = scalar("select carrierId from carriers where carrier=@p0", dtdc);
                Assert.NotNull(scalar("select carrierId from carriers where carrier=@p0", blue));

                click(screen, dtdc);
                get<TextBox>(screen, "txtMainField").Text = "DTDC EXPRESS " + run;
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                // The renamed text must be stored under the same key, which shows that the row was
                // updated and not re-added.
                Assert.Equal("DTDC EXPRESS " + run, scalar("select carrier from carriers where carrierId=@p0", dtdcId));

                click(screen, blue);
                // Removing the clicked courier must clear it from both the table and the grid.
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from carriers where carrier=@p0", blue));
                Assert.DoesNotContain(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && r.Cells[1].Value.ToString() == blue);
            });
            // Any box other than the expected confirmations fails the test.
            Assert.DoesNotContain(boxes, b => b != "OK.." && b != "Delete Master Details?" && b != "Are you sure?");
        }

        [Fact]
        public void ARepeatedOrEmptyCourierIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "PROFESSIONAL " + run;
            string before = null;
            withScreen(boxes, screen =>
            {
                add(screen, name);
                add(screen, name);
                // Counted after the refused repeat, so the final check sees only the blank add.
                before = scalar("select count(*) from carriers");
                // A single space as the courier name must add nothing to carriers.
                add(screen, " ");
            });
            Assert.Equal("1", scalar("select count(*) from carriers where carrier=@p0", name));
            Assert.Contains(name + " already exists", boxes);
            Assert.Equal(before, scalar("select count(*) from carriers"));
        }

        [Fact]
        public void ARepeatedDoseIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string dose = "1-0-1 AFTER FOOD " + run;
            withScreen(boxes, screen =>
            {
                add(screen, dose);
                add(screen, dose);
            }, "NURSING DOSES");
            Assert.Equal("1", scalar("select count(*) from ncDosages where dosage=@p0", dose));
            Assert.Contains(dose + " already exists", boxes);
        }
    }
}
