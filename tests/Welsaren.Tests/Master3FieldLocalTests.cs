/*
 * Drives the three-field list editor through its handlers on the BILLING TYPES list and checks the
 * billingTypes table after each step. The local withScreen opens the screen from its menu-row
 * string and selects the list in cmbDescription before the job runs. Here add fills a main field,
 * a description and a rate, and click selects a row by its third cell as a mouse click would. The
 * screen's message texts gather in the boxes list for the asserts after the screen closes. The run
 * suffix keeps type codes apart from rows left by earlier runs.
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
    /// The three-field list editor (Master3FieldLocal), opened from its menu row on the BILLING
    /// TYPES list of masters3Local: two billing types are added, one is edited and the other
    /// removed; a repeated type is refused with the screen's own message and an empty one adds
    /// nothing; one below the list's delete minimum is kept.
    /// </summary>
    public class Master3FieldLocalTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// A three-digit suffix from 100 to 998 that is shared by all tests in the class; for
        /// example, 205 makes the codes WRT205 and AMC205.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public Master3FieldLocalTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of a billing type, clicked as a user clicks it.</summary>
        static void click(Form screen, string value)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // Finds the first non-placeholder row whose third cell equals the code; First throws
            // when none matches, so the test fails at the click.
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == value);
            // CurrentCell must be a visible cell, so the first visible one in the row is chosen,
            // and its column goes to the click handler.
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        static void add(Form screen, string main, string description, string rate)
        {
            get<TextBox>(screen, "txtMainField").Text = main;
            get<TextBox>(screen, "txtSubField").Text = description;
            // All three boxes are set before Add, since the rate box must not keep a value from an
            // earlier step.
            get<TextBox>(screen, "txtSubField3").Text = rate;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        static void withScreen(List<string> boxes, Action<Form> job)
        {
            Screens.withScreen("Miscellaneous;Master3FieldLocal;23;menu", boxes, screen =>
            {
                // This selects the list the remaining steps act on; without it, the adds would go
                // to whichever list the combo starts on.
                get<ComboBox>(screen, "cmbDescription").Text = "BILLING TYPES [PAYABLE/NOT]";
                job(screen);
            });
        }

        [Fact]
        public void BillingTypesAreAddedEditedAndRemoved()
        {
            // Precondition: the shared start-up reported Y; otherwise its result is shown as the
            // failure.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string warranty = "WRT" + run, amc = "AMC" + run;
            withScreen(boxes, screen =>
            {
                add(screen, warranty, "WARRANTY REPLACEMENT", "0");
                add(screen, amc, "ANNUAL CONTRACT", "1500");
                // The description typed in the second box must be stored as fdescription for the
                // new type.
                Assert.Equal("WARRANTY REPLACEMENT", scalar("select fdescription from billingTypes where ftype=@p0", warranty));

                click(screen, amc);
                // The click must load the row back into the boxes, as the description shows; only
                // the rate is changed before Edit.
                Assert.Equal("ANNUAL CONTRACT", get<TextBox>(screen, "txtSubField").Text);
                get<TextBox>(screen, "txtSubField3").Text = "1750";
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                // The rate is read back as text, so 1750 must come out exactly as typed.
                Assert.Equal("1750", scalar("select rate from billingTypes where ftype=@p0", amc));

                click(screen, warranty);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                // Removing the clicked type must delete its row from the table and drop it from
                // the grid.
                Assert.Equal("0", scalar("select count(*) from billingTypes where ftype=@p0", warranty));
                Assert.DoesNotContain(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && r.Cells[2].Value.ToString() == warranty);
            });
            // Only the expected confirmation texts may appear; any other box fails the test.
            Assert.DoesNotContain(boxes, b => b != "OK.." && b != "Delete Master Details?" && b != "Are you sure?");
        }

        /// <summary>
        /// With the list's delete minimum raised above a billing type's key, that type, clicked and
        /// removed, keeps its row.
        /// </summary>
        [Fact]
        public void ABillingTypeBelowTheDeleteMinimumIsKept()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "RPL" + run;
            // The type is inserted directly with rate 0, and its key is read back to place the
            // delete minimum above it.
            scalar("insert into billingTypes values(@p0,'REPLACEMENT',0)", name);
            string id = scalar("select btypeId from billingTypes where ftype=@p0", name);
            string was = scalar("select deleteMin from masters3Local where tableName='billingTypes'");
            // deleteMin becomes key plus one; for example, key 12 gives 13, which leaves the type
            // below the minimum.
            scalar("update masters3Local set deleteMin=@p0 where tableName='billingTypes'", int.Parse(id) + 1);
            // finally restores the saved deleteMin even when a step fails, so other tests can
            // still delete billing types.
            try
            {
                withScreen(boxes, screen =>
                {
                    click(screen, name);
                    call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                });
            }
            finally { scalar("update masters3Local set deleteMin=@p0 where tableName='billingTypes'", int.Parse(was)); }
            // The type must still exist after the removal, and no OK.. may have been shown.
            Assert.Equal("1", scalar("select count(*) from billingTypes where ftype=@p0", name));
            Assert.DoesNotContain("OK..", boxes);
        }

        [Fact]
        public void ARepeatedOrEmptyBillingTypeIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "FS" + run;
            string before = null;
            withScreen(boxes, screen =>
            {
                add(screen, name, "FIRST FREE SERVICE", "0");
                add(screen, name, "SECOND FREE SERVICE", "0");
                // The count is taken after the refused repeat, so the last assert covers only the
                // empty add.
                before = scalar("select count(*) from billingTypes");
                // An empty main field with a description and a rate must add no row.
                add(screen, "", "THIRD FREE SERVICE", "0");
            });
            Assert.Equal("1", scalar("select count(*) from billingTypes where ftype=@p0", name));
            Assert.Contains(name + " already exists", boxes);
            Assert.Equal(before, scalar("select count(*) from billingTypes"));
        }
    }
}
