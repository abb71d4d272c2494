using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The party master (Customers, Tag "cust"), opened from its customers menu row: two customers
    /// are added and listed, one is edited and the other removed; an empty name and a repeated
    /// name are refused with the screen's own messages; an SMS goes to two ticked customers.
    /// </summary>
    public class CustomersTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public CustomersTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of a customer, clicked as a user clicks it.</summary>
        static void click(Form screen, string name)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Customer Name"].Value.ToString() == name);
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        static void add(Form screen, string name, string phone)
        {
            get<TextBox>(screen, "txtCustomer").Text = name;
            get<TextBox>(screen, "txtPhone").Text = phone;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        static void withScreen(List<string> boxes, Action<Form> job) => Screens.withScreen("Add/Edit Customers;Customers;3;cust", boxes, job);

        [Fact]
        public void CustomersAreAddedListedEditedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string first = "ANIL TRADERS " + run, second = "BINU STORES " + run;
            withScreen(boxes, screen =>
            {
                get<TextBox>(screen, "txtBankAcNo").Text = "SB 0101";
                add(screen, first, "0484111");
                add(screen, second, "0484222");
                Assert.Equal("C", scalar("select csb from customers where customer=@p0", first));
                Assert.StartsWith("C1", scalar("select custNo from customers where customer=@p0", first));
                Assert.Equal("SB 0101", scalar("select bankAcNo from customers where customer=@p0", first));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Contains(g1.Rows.Cast<DataGridViewRow>(), r => r.Cells["Customer Name"].Value.ToString() == second);

                click(screen, first);
                Assert.Equal("0484111", get<TextBox>(screen, "txtPhone").Text);
                Assert.Equal("SB 0101", get<TextBox>(screen, "txtBankAcNo").Text);
                get<TextBox>(screen, "txtPhone").Text = "0484333";
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                Assert.Equal("0484333", scalar("select phone from customers where customer=@p0", first));

                string accId = scalar("select accId from customers where customer=@p0", second);
                click(screen, second);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from customers where accId=@p0", accId));
            });
            Assert.DoesNotContain(boxes, b => !b.StartsWith("Remove '"));
        }

        /// <summary>
        /// With service management on, the SMS page lists two customers added on the screen by the
        /// letters of their names; both ticked, its one Send Sms sends the chosen message (its DATE1 and
        /// EVENT1 filled) to their numbers through the gateway named by the SMSGateway setting, the
        /// stand-in stubs/SmsGateway, which records each number with its text.
        /// </summary>
        [Fact]
        public void SendSmsSendsTheChosenMessageToTheTickedCustomers()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string log = Path.GetTempFileName(), name = "SMS PARTY " + run, mobile = "9847" + run;
            Process gateway = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../../stubs/SmsGateway/bin/Release/net10.0/SmsGateway.dll") + "\" --port 8025 --log \"" + log + "\"") { UseShellExecute = false });
            for (int i = 0; i < 50; i++) { try { new System.Net.Sockets.TcpClient("127.0.0.1", 8025).Close(); break; } catch (Exception) { System.Threading.Thread.Sleep(200); } }
            value("insert into companyTableSms values('SMSGateway','http://127.0.0.1:8025/send',14)");
            value("update registryTable set entryValue='1' where fentry='svcMgmnt'");
            List<string> boxes = new List<string>();
            try
            {
                withScreen(boxes, screen =>
                {
                    add(screen, name + " A", mobile + "001");
                    add(screen, name + " B", mobile + "002");
                    get<TextBox>(screen, "txtLetter3").Text = name;
                    call(screen, "btnSearch3_Click", get<Button>(screen, "btnSearch3"));
                    foreach (DataGridViewRow r in get<DataGridView>(screen, "g3").Rows) r.Cells[get<int>(screen, "snd3")].Value = true;
                    get<ComboBox>(screen, "cmbSms3").SelectedItem = "DATE will be holiday for the company";
                    get<ComboBox>(screen, "cmbEvent3").SelectedItem = "Hartal/General strike";
                    get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage4");
                    Assert.False(get<Button>(screen, "btnSendSms32").Visible);
                    call(screen, "btnSendSms3_Click", get<Button>(screen, "btnSendSms3"));
                });
            }
            finally
            {
                value("update registryTable set entryValue='0' where fentry='svcMgmnt'");
                value("delete from companyTableSms where fentry='SMSGateway'");
                gateway.Kill();
            }
            string[] sent = File.ReadAllLines(log);
            Assert.True(new[] { mobile + "001", mobile + "002" }.SequenceEqual(sent.Select(l => l.Split('\t')[0])), string.Join("|", boxes));
            Assert.All(sent, l => Assert.EndsWith(" will be a holiday for the company due to Hartal/General strike.", l));
        }

        /// <summary>
        /// With service management off and on (and the Arabic page kept), every page Load keeps
        /// shows its own caption, and no box, label or button on it a placeholder.
        /// </summary>
        [Fact]
        public void NoPageShowsAPlaceholderCaption()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            foreach (string on in new[] { "0", "1" })
            {
                value("update registryTable set entryValue=@p0 where fentry in('svcMgmnt','showInArabic')", on);
                try { withScreen(new List<string>(), screen => Assert.Empty(placeholders(screen, screen))); }
                finally { value("update registryTable set entryValue='0' where fentry in('svcMgmnt','showInArabic')"); }
            }
        }

        /// <summary>
        /// With service management off (the full layout: the remarks box shown) and on (the compact
        /// one), Load runs to its end, which leaves Edit and Remove off, and each box shown on
        /// Customer Details, and with service management on on Job Cards, stands under its label.
        /// </summary>
        [Theory, InlineData("0"), InlineData("1")]
        public void LoadLaysOutCustomerDetailsEachBoxUnderItsLabel(string svcMgmnt)
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("update registryTable set entryValue=@p0 where fentry='svcMgmnt'", svcMgmnt);
            try
            {
                withScreen(new List<string>(), screen =>
                {
                    Assert.False(get<Button>(screen, "btnEdit").Enabled || get<Button>(screen, "btnRemove").Enabled);
                    Assert.Equal(svcMgmnt == "0", get<TextBox>(screen, "txtRemarks").Visible);
                    foreach (string page in svcMgmnt == "1" ? new[] { "1", "2" } : new[] { "1" })
                    {
                        get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage" + page);
                        TableLayoutPanel top = get<TableLayoutPanel>(screen, page == "1" ? "tabTop" : "tabTop02");
                        List<Control> boxes = top.Controls.Cast<Control>().Where(c => c.Visible && (c is TextBox || c is ComboBox || c is DateTimePicker) && c.Name != "cmbRoute").ToList();
                        Assert.True(boxes.Count > 10, boxes.Count.ToString());
                        Assert.All(boxes, b => Assert.NotEqual("", Assert.IsType<Label>(top.GetControlFromPosition(top.GetColumn(b), top.GetRow(b) - 1)).Text));
                    }
                });
            }
            finally { value("update registryTable set entryValue='0' where fentry='svcMgmnt'"); }
        }

        [Fact]
        public void AnEmptyOrRepeatedNameIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "CHERIYAN AGENCIES " + run;
            withScreen(boxes, screen =>
            {
                add(screen, name, "0484444");
                add(screen, name, "0484555");
                add(screen, "  ", "0484666");
            });
            Assert.Equal("1", scalar("select count(*) from customers where customer=@p0", name));
            Assert.Contains("'" + name + "' already Exists, Cannot be Added....", boxes);
            Assert.Contains("Enter the Name of the Party....", boxes);
        }
    }
}
