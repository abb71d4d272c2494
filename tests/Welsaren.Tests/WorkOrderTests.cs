/*
 * Tests the project works screen by adding, editing and removing work orders through its private
 * handlers, then checking the workOrders table and the messages the screen shows. The test inserts
 * its own customer and work type first, so the names typed into the screen's combo boxes match
 * existing rows.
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
    /// The project works (WorkOrder), opened from its menu row: two works are added for a
    /// customer, one is edited and the other removed; a repeated work order number and a work
    /// without description are refused with the screen's own messages.
    /// </summary>
    [Collection("Start")]
    public class WorkOrderTests
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public WorkOrderTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Fills every field of the form and presses Add. The work type always names the one
        /// inserted for this run.
        /// </summary>
        static void add(Form screen, string entryNo, string customer, string description, string amount)
        {
            get<TextBox>(screen, "txtEntryNo").Text = entryNo;
            get<ComboBox>(screen, "cmbCustomer").Text = customer;
            get<TextBox>(screen, "txtDescription").Text = description;
            get<ComboBox>(screen, "cmbWorkType").Text = "PLUMBING " + run;
            get<TextBox>(screen, "txtWorkSite").Text = "BLOCK " + run;
            get<TextBox>(screen, "txtContractAmt").Text = amount;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        static void click(Form screen, string entryNo)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // Finds the grid row whose cell 2 holds the entry number, and throws if no such row is
            // listed.
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == entryNo);
            // The current cell is set to the first visible cell, because DataGridView refuses a
            // hidden cell as the current cell.
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        [Fact]
        public void ProjectWorksAreAddedEditedRemovedAndRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string customer = "BUILDER " + run, w1 = "WO" + run + "A", w2 = "WO" + run + "B";
            value("insert into accounts(account,mainHeadId,catId) values(@p0,1,1)", customer);
            // The customer row takes its key from the account just inserted, looked up by the same
            // name.
            value("insert into customers(accId,customer,custNo,csb) select accId,@p0,@p1,'C' from accounts where account=@p0", customer, "B" + run);
            value("insert into workTypes(worktype) values(@p0)", "PLUMBING " + run);
            List<string> boxes = new List<string>();
            withScreen("Add/Edit Project Works;WorkOrder;12;worder", boxes, screen =>
            {
                add(screen, w1, customer, "PIPELINE OF BLOCK A", "250000");
                add(screen, w2, customer, "PIPELINE OF BLOCK B", "120000");
                // Repeating w1 must be refused with the duplicate message, and the later count of
                // 1 for w1 shows nothing extra was saved.
                add(screen, w1, customer, "AGAIN", "1");
                // An empty description must be refused with the missing fields message.
                add(screen, "WO" + run + "C", customer, "", "1");
                Assert.Equal(customer, scalar("select c.customer from workOrders w join customers c on w.partyId=c.accId where w.entryNo=@p0", w1));
                Assert.Equal("PLUMBING " + run, scalar("select t.worktype from workOrders w join workTypes t on w.workTypeId=t.typeId where w.entryNo=@p0", w2));

                click(screen, w1);
                get<TextBox>(screen, "txtContractAmt").Text = "275000";
                // The edit saves the new contract amount to the clicked row, and the next assert
                // reads it back.
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                Assert.Equal("275000", scalar("select contractAmount from workOrders where entryNo=@p0", w1));

                click(screen, w2);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
            });
            // The removed work order is gone, while w1 is still there exactly once.
            Assert.Equal("0", scalar("select count(*) from workOrders where entryNo=@p0", w2));
            Assert.Equal("1", scalar("select count(*) from workOrders where entryNo=@p0", w1));
            Assert.Contains("Duplicate Work Order No " + w1, boxes);
            Assert.Contains("Work Order No/Customer/Description Missing!", boxes);
        }
    }
}
