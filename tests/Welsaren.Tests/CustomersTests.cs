using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Welsaren.Tests
{
    /// <summary>
    /// The party master (Customers, Tag "cust"), opened from its customers menu row: two customers
    /// are added and listed, one is edited and the other removed; an empty name and a repeated
    /// name are refused with the screen's own messages.
    /// </summary>
    public class CustomersTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public CustomersTests(StartFixture fixture)
        {
            start = fixture;
        }

        static string scalar(string sql, params object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, DbModule.con);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            object o = cmd.ExecuteScalar();
            return o == null ? null : o.ToString();
        }

        static T get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void call(object form, string method, object sender, EventArgs e = null)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, e ?? EventArgs.Empty });
        }

        /// <summary>The listed row of a customer, clicked as a user clicks it.</summary>
        static void click(Form screen, string name)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Customer Name"].Value.ToString() == name);
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        /// <summary>
        /// Opens the screen from its menu row inside the main window; the message boxes that come
        /// up are answered Yes, closed and their texts kept in boxes.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job)
        {
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    boxes.Add(text == null ? f.Text : text.GetValue(f).ToString());
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
            };
            closer.Start();
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm("Add/Edit Customers;Customers;3;cust");
                    Assert.NotNull(screen);
                    job(screen);
                    screen.Close();
                }
            }
            finally { closer.Stop(); }
        }

        static void add(Form screen, string name, string phone)
        {
            get<TextBox>(screen, "txtCustomer").Text = name;
            get<TextBox>(screen, "txtPhone").Text = phone;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        [Fact]
        public void CustomersAreAddedListedEditedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string first = "ANIL TRADERS " + run, second = "BINU STORES " + run;
            withScreen(boxes, screen =>
            {
                add(screen, first, "0484111");
                add(screen, second, "0484222");
                Assert.Equal("C", scalar("select csb from customers where customer=@p0", first));
                Assert.StartsWith("C1", scalar("select custNo from customers where customer=@p0", first));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                Assert.Contains(g1.Rows.Cast<DataGridViewRow>(), r => r.Cells["Customer Name"].Value.ToString() == second);

                click(screen, first);
                Assert.Equal("0484111", get<TextBox>(screen, "txtPhone").Text);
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
