/*
 * Exercises the insurance companies screen: companies named with a per-run random suffix are
 * added, renamed and removed through the screen's own handlers. Each result is read back from
 * sponserCompanies and from the messages the screen showed. click() selects a company's row in g1
 * as a user would, which an edit or a remove needs first.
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
    /// The insurance companies (InsSponserCompanies), opened from its menu row: two companies are
    /// added and listed, one renamed and the other removed; an empty name, a repeated name and an
    /// edit with no company picked are refused.
    /// </summary>
    [Collection("Start")]
    public class InsSponserCompaniesTests
    {
        StartFixture start;
        /// <summary>
        /// A suffix from 100 to 998 shared by both tests, so names from one run seldom meet rows
        /// left by another.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public InsSponserCompaniesTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of a company, clicked as a user clicks it.</summary>
        static void click(Form screen, string name)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // First throws if no row's column 2 holds the company name.
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value != null && r.Cells[2].Value.ToString() == name);
            g1.CurrentCell = row.Cells[2];
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(2, row.Index));
        }

        /// <summary>
        /// add always presses Add, so each call tries a new company rather than changing the one
        /// picked.
        /// </summary>
        static void add(Form screen, string name)
        {
            get<TextBox>(screen, "txtCompanyName").Text = name;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        static void withScreen(List<string> boxes, Action<Form> job) => Screens.withScreen("Insurance Companies;InsSponserCompanies;33;menu", boxes, job);

        [Fact]
        public void CompaniesAreAddedListedRenamedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string first = "RELIANCE GENERAL " + run, second = "ROYAL SUNDARAM " + run, renamed = "RELIANCE GENERAL AND ALLIED " + run;
            withScreen(boxes, screen =>
            {
                add(screen, first);
                add(screen, second);
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Contains(g1.Rows.Cast<DataGridViewRow>(), r => r.Cells[2].Value != null && r.Cells[2].Value.ToString() == second);

                click(screen, first);
                get<TextBox>(screen, "txtCompanyName").Text = renamed;
                // The add handler with btnEdit as sender renames the clicked company in place, so
                // no row keeps the old name.
                call(screen, "btnAdd_Click", get<Button>(screen, "btnEdit"));
                Assert.Equal("0", scalar("select count(*) from sponserCompanies where companyName=@p0", first));
                Assert.Equal("1", scalar("select count(*) from sponserCompanies where companyName=@p0", renamed));

                click(screen, second);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from sponserCompanies where companyName=@p0", second));
            });
            // Three "OK.." messages come from the two adds and the rename; the remove reports its
            // own message.
            Assert.Equal(3, boxes.Count(b => b == "OK.."));
            Assert.Contains("OK, Removed..", boxes);
        }

        [Fact]
        public void AnEmptyOrRepeatedNameOrAnEditWithNoCompanyIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "ORIENTAL CARE " + run;
            withScreen(boxes, screen =>
            {
                add(screen, name);
                // Adding the same name again must fail with a message containing "duplicate key"
                // and leave a single row.
                add(screen, name);
                // A name of spaces only counts as empty and is refused as a missing compulsory
                // entry.
                add(screen, "  ");
                get<TextBox>(screen, "txtCompanyName").Text = "NEW INDIA " + run;
                // Edit with nothing clicked in g1 is refused, so the typed name is never saved.
                call(screen, "btnAdd_Click", get<Button>(screen, "btnEdit"));
            });
            Assert.Equal("1", scalar("select count(*) from sponserCompanies where companyName=@p0", name));
            Assert.Equal("0", scalar("select count(*) from sponserCompanies where companyName=@p0", "NEW INDIA " + run));
            Assert.Contains(boxes, b => b.Contains("duplicate key"));
            Assert.Contains("Check Compulsory Entries", boxes);
            Assert.Contains("No Entry Selected to Change..", boxes);
        }
    }
}
