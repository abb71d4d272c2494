/*
 * Drives the payment request screen through one request: refused entries, two expense lines saved,
 * one passed at a lower amount and one rejected, then checks the rows saved and the stored
 * procedure that lists expenses for payment. Handlers are called by reflection on a form opened
 * from a MainForm built inside the test. Any message boxes are caught by closingBoxes, whose timer
 * records each modal form's text and then closes it. Account and employee names carry a time-based
 * suffix so repeated runs do not clash.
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
    /// Payment requests and their approval (PaymentRequestMaster), opened from its menu row: two
    /// expense lines requested and saved, one passed and so listed for payment, the other rejected;
    /// an amount of zero, a name not in the list and a request without lines are refused.
    /// </summary>
    [Collection("Start")]
    public class PaymentRequestMasterTests
    {
        /// <summary>
        /// Shared fixture of the "Start" collection; the test needs its startResult to be "Y".
        /// </summary>
        StartFixture start;

        public PaymentRequestMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Calls a non-public handler of the form by name, passing the named button as sender and
        /// EventArgs.Empty; the same handler can be called with a different sender button, as the
        /// reject step does.
        /// </summary>
        static void click(Form f, string method, string button)
        {
            f.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { get<Button>(f, button), EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action with every message box closed, and returns the boxes' texts.
        /// </summary>
        static List<string> closingBoxes(Action action)
        {
            // Texts are collected in the order the boxes were closed; the callers index into this
            // list by that order.
            List<string> boxes = new List<string>();
            // A Windows Forms timer ticks on the UI thread even while a modal box runs its own
            // message loop, so it can close boxes that would otherwise block the action.
            Timer closer = new Timer { Interval = 150 };
            closer.Tick += (s, e) =>
            {
                // The open forms are copied first because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only modal forms are message boxes here; the main window and the screen are
                    // skipped.
                    if (!f.Modal) continue;
                    // A form without a msgbox_text field is still recorded, with an empty text
                    // after its title.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    boxes.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                    f.DialogResult = DialogResult.OK;
                }
            };
            closer.Start();
            // The timer is stopped and disposed even if the action throws, so it cannot close
            // forms opened later.
            try { action(); }
            finally { closer.Stop(); closer.Dispose(); }
            return boxes;
        }

        /// <summary>
        /// Fills the account name, particulars and amount boxes and presses Add, as a user enters
        /// one line.
        /// </summary>
        static void addLine(Form f, string name, string particulars, string amount)
        {
            get<TextBox>(f, "txtAcName").Text = name;
            get<TextBox>(f, "txtParticulars").Text = particulars;
            get<TextBox>(f, "txtAmount").Text = amount;
            click(f, "btnAdd_Click", "btnAdd");
        }

        [Fact]
        public void TwoExpensesRequestedOnePassedForPaymentOneRejected()
        {
            Assert.Equal("Y", start.startResult);
            // Ticks/10000 is milliseconds; modulo 10000000 keeps at most seven digits for the
            // account, clerk and employee-number suffix.
            string t = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            // The expense head is created with id 99 only when no head of that name exists, so a
            // second run does not add it again.
            if (value("select count(*) from heads where head='INDIRECT EXPENSES'").ToString().Equals("0"))
                value("insert into heads(headId,head,headType,dualHeadId,slNo) values(99,'INDIRECT EXPENSES','E',0,99)");
            // min() picks one head id even if several heads share the name.
            object headId = value("select min(headId) from heads where head='INDIRECT EXPENSES'");
            value("insert into accounts(account,mainHeadId,catId) values(@p0,@p1,1)", "POWER " + t, headId);
            value("insert into accounts(account,mainHeadId,catId) values(@p0,@p1,1)", "WATER " + t, headId);
            value("insert into employees(employee,employeeNo) values(@p0,@p1)", "CLERK " + t, "P" + t);

            // The main window is built and shown here, and disposed at the end of the using block,
            // because the screen is opened through its openForm.
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The menu row is looked up by the form name it contains rather than written out.
                string row = value("select formName from menubar where formName like '%;PaymentRequestMaster;%'").ToString();
                Form f = main.openForm(row);
                Assert.NotNull(f);
                ComboBox cmbType = get<ComboBox>(f, "cmbType");
                Assert.True(cmbType.Enabled);
                // Index 2 of the request type list is the type used for this test; the saved
                // request is later looked up with prTypeId=3.
                cmbType.SelectedIndex = 2;
                get<ComboBox>(f, "cmbEmpNo").Text = "P" + t;
                DataGridView g1 = get<DataGridView>(f, "g1");
                DataGridView g2 = get<DataGridView>(f, "g2");

                // Refused: nothing to save, an amount of zero, a name not in the list.
                List<string> boxes = closingBoxes(() =>
                {
                    click(f, "btnSave_Click", "btnSave");
                    addLine(f, "POWER " + t, "MARCH BILL", "0");
                    addLine(f, "NO SUCH HEAD " + t, "", "10");
                });
                // Exactly three boxes, in order: the empty save, the zero amount, then the unknown
                // account name.
                Assert.Equal(3, boxes.Count);
                Assert.Contains("Nothing to Save", boxes[0]);
                Assert.Contains("Amount must be above zero", boxes[1]);
                Assert.Contains("Select the A/c Name", boxes[2]);
                // None of the refused entries left a line in the grid.
                Assert.Equal(0, g1.Rows.Count);

                addLine(f, "POWER " + t, "MARCH BILL", "1250.5");
                addLine(f, "WATER " + t, "", "310");
                // Both valid lines are in the grid: 1250.5 for power and 310 for water.
                Assert.Equal(2, g1.Rows.Count);
                // The entry number is read before saving, because the save message reports it.
                string entryNo = get<TextBox>(f, "txtEntryNo").Text;
                boxes = closingBoxes(() => click(f, "btnSave_Click", "btnSave"));
                Assert.Contains("Saved as Ref# " + entryNo, boxes.Single());
                // A successful save empties the line grid.
                Assert.Equal(0, g1.Rows.Count);
                object srcId = value("select srcId from paymentRequestMaster where entryNo=@p0 and prTypeId=3", entryNo);
                Assert.NotNull(srcId);
                // Both lines are saved with status 1: 1250.5 + 310 = 1560.5.
                Assert.Equal("1560.5", value("select sum(amount) from paymentRequestSub where srcId=@p0 and statusId=1", srcId).ToString());
                Assert.Equal("MARCH BILL", value("select particulars from paymentRequestSub sb join accounts a on sb.accId=a.accId where srcId=@p0 and account=@p1", srcId, "POWER " + t));

                // The approval list shows both; power passed at 1200, water rejected.
                click(f, "btnShow_Click", "btnShow");
                // Column 1 of the approval list holds the request's srcId, so this picks out this
                // request's lines from any others.
                List<DataGridViewRow> mine = g2.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == srcId.ToString()).ToList();
                Assert.Equal(2, mine.Count);
                DataGridViewRow power = mine.Single(r => r.Cells[3].Value.ToString() == "POWER " + t);
                Assert.Equal("MARCH BILL", power.Cells[4].Value);
                Assert.Equal("Created", power.Cells[10].Value);
                // Column 0 ticks the line for action and column 6 takes the passed amount, 1200
                // instead of the 1250.5 requested.
                power.Cells[0].Value = true; power.Cells[6].Value = "1200";
                boxes = closingBoxes(() => click(f, "btnPass_Click", "btnPass"));
                Assert.Contains("1 line(s) Passed", boxes.Single());
                // After the pass the list is read again; only the water line should remain for
                // this request.
                mine = g2.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == srcId.ToString()).ToList();
                DataGridViewRow water = mine.Single();
                water.Cells[0].Value = true;
                // btnPass_Click is called with the reject button as sender; the box must report a
                // rejection.
                boxes = closingBoxes(() => click(f, "btnPass_Click", "btnReject"));
                Assert.Contains("1 line(s) Rejected", boxes.Single());
                // Once handled, neither line of this request stays in the approval list.
                Assert.Empty(g2.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == srcId.ToString()));

                // In the database the passed power line ends with status 5 and the rejected water
                // line with status 6.
                Assert.Equal("5", value("select statusId from paymentRequestSub sb join accounts a on sb.accId=a.accId where srcId=@p0 and account=@p1", srcId, "POWER " + t).ToString());
                Assert.Equal("6", value("select statusId from paymentRequestSub sb join accounts a on sb.accId=a.accId where srcId=@p0 and account=@p1", srcId, "WATER " + t).ToString());
                // The checking table keeps an approved row of stage 5 for this request.
                Assert.Equal("Y", value("select approved from PrCheckingSub where srcId=@p0 and stage=5 and approved='Y'", srcId));
                f.Close();
            }

            // What the payment screens list for payment: the passed line at its passed amount.
            using (SqlCommand cmd = new SqlCommand("get_expenses_list_for_payment", DbModule.con))
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                List<string> lines = new List<string>();
                using (SqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read()) lines.Add(dr[3] + "|" + dr[4] + "|" + dr[5]);
                // The passed line is listed at its passed amount, 1200.00, not the 1250.5
                // requested.
                Assert.Contains("POWER " + t + "|MARCH BILL|1200.00", lines);
                // The rejected water line must not be listed for payment at all.
                Assert.DoesNotContain(lines, l => l.StartsWith("WATER " + t));
            }
        }
    }
}
