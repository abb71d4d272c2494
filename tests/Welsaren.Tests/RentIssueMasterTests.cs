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
    /// Tool rent (RentIssueMaster), opened from its menu row: tools issued to a customer and taken
    /// back with the rent settled, and the checks that refuse a return of an issue never made and
    /// an issue beyond the stock.
    /// </summary>
    [Collection("Start")]
    public class RentIssueMasterTests
    {
        StartFixture start;

        public RentIssueMasterTests(StartFixture fixture)
        {
            start = fixture;
        }

        static object field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void setField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        static void call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static T ctl<T>(object o, string name)
        {
            return (T)field(o, name);
        }

        static object scalar(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, DbModule.con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        /// <summary>
        /// Runs the action with every message box answered Yes, and returns the boxes' titles and
        /// texts.
        /// </summary>
        static List<string> answeringYes(Action action)
        {
            List<string> boxes = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 150 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal)
                    {
                        // Mono's message box keeps its text in msgbox_text.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        boxes.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Stop(); closer.Dispose(); }
            return boxes;
        }

        /// <summary>
        /// A daily rent category with two tools in stock (codes prefixed by tag), a salesman and a
        /// registered customer.
        /// </summary>
        static string seed()
        {
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            scalar("insert into rentcategory(fcategory,rentfor) values(@p0,'D')", "TOOLS " + tag);
            object catId = scalar("select catId from rentcategory where fcategory=@p0", "TOOLS " + tag);
            scalar("insert into rentitems(fitem,rent,remarks,catId) values(@p0,50,'NA',@p1)", "LADDER " + tag, catId);
            scalar("insert into rentitems(fitem,rent,remarks,catId) values(@p0,120,'NA',@p1)", "SCAFFOLD " + tag, catId);
            scalar("insert into rentitemsStock(itemId,code,rent,remarks,fstatus,locationId,opstock,curstock) select itemId,@p0,0,'NA','R',1,2,2 from rentitems where fitem=@p1", "L" + tag, "LADDER " + tag);
            scalar("insert into rentitemsStock(itemId,code,rent,remarks,fstatus,locationId,opstock,curstock) select itemId,@p0,0,'NA','R',1,1,1 from rentitems where fitem=@p1", "S" + tag, "SCAFFOLD " + tag);
            // Employee 1 is the misc entry the screen leaves out of the salesman list.
            if (scalar("select count(*) from employees").ToString().Equals("0"))
                scalar("insert into employees(employee,employeeNo) values('MISC','MISC')");
            scalar("insert into employees(employee,employeeNo) values(@p0,@p1)", "SALES " + tag, "E" + tag);
            scalar("insert into accounts(account,catId) values(@p0,1)", "BUILDERS " + tag);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) select account,accId,'C',@p1,'9000000000','MAIN ROAD',0,'9000000000','NA' from accounts where account=@p0", "BUILDERS " + tag, "C" + tag);
            return tag;
        }

        static Form openFromMenu(MainForm main)
        {
            string row = scalar("select formName from menubar where formName like '%;RentIssueMaster;%'").ToString();
            return main.openForm(row);
        }

        /// <summary>
        /// Types one row of the issue cart the way the screen takes it: the code, then the qty,
        /// then the salesman number; Enter in the name box moves on to the next row.
        /// </summary>
        static void typeIssueRow(Form f, string code, string qty, string empNo)
        {
            ctl<TextBox>(f, "txtCode").Text = code;
            call(f, "txtAcName0_Leave", ctl<TextBox>(f, "txtCode"), EventArgs.Empty);
            ctl<TextBox>(f, "txtQty").Text = qty;
            call(f, "txtAcName0_KeyUp", ctl<TextBox>(f, "txtQty"), new KeyEventArgs(Keys.D1));
            ctl<TextBox>(f, "txtEmpNo").Text = empNo;
            call(f, "txtEmpNo_Leave", ctl<TextBox>(f, "txtEmpNo"), EventArgs.Empty);
            call(f, "txtEmpNo_KeyPress", ctl<TextBox>(f, "txtEmpName"), new KeyPressEventArgs('\r'));
        }

        static void chooseCustomer(Form f, string customer)
        {
            ComboBox cmbSaleTo = ctl<ComboBox>(f, "cmbSaleTo");
            cmbSaleTo.Text = customer;
            call(f, "cmbSaleTo_SelectedIndexChanged", cmbSaleTo, EventArgs.Empty);
        }

        [Fact]
        public void TwoToolsIssuedToACustomerComeBackWithTheirRentSettled()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            object accId = scalar("select accId from customers where customer=@p0", "BUILDERS " + t);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                Assert.NotNull(f);

                // Issued two days ago at 9.00: a ladder and the scaffold, 100.00 advance.
                chooseCustomer(f, "BUILDERS " + t);
                Assert.Equal(accId.ToString(), ctl<Label>(f, "lblSaleTo").Tag.ToString());
                ctl<DateTimePicker>(f, "dtpDate").Value = CModule.systemDate.AddDays(-2);
                ctl<TextBox>(f, "txtTime").Text = "9.0";
                typeIssueRow(f, "L" + t, "1", "E" + t);
                typeIssueRow(f, "S" + t, "1", "E" + t);
                ctl<TextBox>(f, "txtAdvance").Text = "100.00";
                string issueNo = ctl<TextBox>(f, "txtEntryNo").Text;
                List<string> boxes = answeringYes(() => call(f, "btnAdd_Click", ctl<Button>(f, "btnAdd"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.Contains("2 Entries Issued"));

                object srcId = scalar("select srcId from rentIssueMaster where accId=@p0", accId);
                Assert.NotNull(srcId);
                Assert.Equal(issueNo, scalar("select entryNo from rentIssueMaster where srcId=@p0", srcId).ToString());
                Assert.Equal(2, Convert.ToInt32(scalar("select count(*) from rentIssueSub where srcId=@p0", srcId)));
                Assert.Equal(1, Convert.ToInt32(scalar("select curstock from rentitemsStock where code=@p0", "L" + t)));
                Assert.Equal(0, Convert.ToInt32(scalar("select curstock from rentitemsStock where code=@p0", "S" + t)));
                Assert.Equal(100.0, Convert.ToDouble(scalar("select amount from journal where srcId=@p0", srcId)));

                // Both come back today at 17.00: three days of rent each (two days and a later
                // hour), 3*50 + 3*120 = 510, of which 410 is left after the advance.
                ctl<TabControl>(f, "tabControl1").SelectedIndex = 1;
                ctl<TextBox>(f, "txtIssueNo2").Text = issueNo;
                call(f, "btnSearch2_Click", ctl<Button>(f, "btnSearch2"), EventArgs.Empty);
                DataGridView g2 = ctl<DataGridView>(f, "g2");
                Assert.Equal("L" + t, g2.Rows[0].Cells[(int)field(f, "cd2")].Value.ToString());
                Assert.Equal("S" + t, g2.Rows[1].Cells[(int)field(f, "cd2")].Value.ToString());
                for (int r = 0; r < 2; r++)
                {
                    g2.CurrentCell = g2.Rows[r].Cells[(int)field(f, "yn2")];
                    call(f, "g2_CellClick", g2, new DataGridViewCellEventArgs((int)field(f, "yn2"), r));
                    ctl<TextBox>(f, "txtReturn2").Text = "Y";
                    call(f, "txtReturn2_KeyUp", ctl<TextBox>(f, "txtReturn2"), new KeyEventArgs(Keys.Y));
                    ctl<TextBox>(f, "txtTime22").Text = "17.0";
                    call(f, "txtReturn2_KeyUp", ctl<TextBox>(f, "txtTime22"), new KeyEventArgs(Keys.D7));
                    call(f, "txtTime22_Leave", ctl<TextBox>(f, "txtTime22"), EventArgs.Empty);
                    Assert.Equal("3", g2.Rows[r].Cells[(int)field(f, "du02")].Value.ToString());
                    ctl<TextBox>(f, "txtDur2").Text = "3";
                    call(f, "txtReturn2_KeyUp", ctl<TextBox>(f, "txtDur2"), new KeyEventArgs(Keys.D3));
                    if (r == 0)
                    {
                        ctl<TextBox>(f, "txtEmpNo2").Text = "E" + t;
                        call(f, "txtEmpNo2_Leave", ctl<TextBox>(f, "txtEmpNo2"), EventArgs.Empty);
                    }
                }
                Assert.Equal("410.00", ctl<Label>(f, "lblGrandTotal2").Text);
                ctl<TextBox>(f, "txtPayment2").Text = "410.00";
                boxes = answeringYes(() => call(f, "btnAdd2_Click", ctl<Button>(f, "btnAdd2"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.Contains("2 Entries Returned"));

                Assert.Equal(510.0, Convert.ToDouble(scalar("select sum(rent) from rentReturnSub where srcId=@p0", srcId)));
                Assert.Equal(2, Convert.ToInt32(scalar("select sum(rtnQty) from rentIssueSub where srcId=@p0", srcId)));
                Assert.Equal(410.0, Convert.ToDouble(scalar("select payment from rentIssueMaster where srcId=@p0", srcId)));
                Assert.Equal(2, Convert.ToInt32(scalar("select curstock from rentitemsStock where code=@p0", "L" + t)));
                Assert.Equal(1, Convert.ToInt32(scalar("select curstock from rentitemsStock where code=@p0", "S" + t)));

                // The receipts list, on its tab as the user sees it: the advance and the final
                // payment, 510.00 under the list.
                ctl<TabControl>(f, "tabControl1").SelectedIndex = 4;
                Application.DoEvents();
                ctl<DateTimePicker>(f, "dtpFrom5").Value = CModule.systemDate.AddDays(-2);
                ctl<TextBox>(f, "txtName5").Text = "BUILDERS " + t;
                call(f, "btnSearch5_Click", ctl<Button>(f, "btnSearch5"), EventArgs.Empty);
                DataGridView g52 = ctl<DataGridView>(f, "g52");
                Assert.Equal("510.00", g52.Columns[4].HeaderText);
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(g52.Width, g52.Height))
                    g52.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void ReturnOfAnIssueNeverMadeIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                ctl<TextBox>(f, "txtIssueNo2").Text = "NEVER-ISSUED";
                List<string> boxes = answeringYes(() => call(f, "btnSearch2_Click", ctl<Button>(f, "btnSearch2"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.StartsWith("[Invalid Issue/Bill No!]"));
                Assert.Equal("0", ctl<Button>(f, "btnSearch2").Tag.ToString());
                Assert.Equal("", ctl<DataGridView>(f, "g2").Rows[0].Cells[(int)field(f, "cd2")].Value.ToString());
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void IssueBeyondTheStockIsRefused()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                chooseCustomer(f, "BUILDERS " + t);
                typeIssueRow(f, "S" + t, "2", "E" + t);
                List<string> boxes = answeringYes(() => call(f, "btnAdd_Click", ctl<Button>(f, "btnAdd"), EventArgs.Empty));
                Assert.Contains(boxes, b => b.StartsWith("[Invalid Issuing Qty!]"));
                Assert.Equal(0, Convert.ToInt32(scalar("select count(*) from rentIssueMaster rm join customers c on rm.accId=c.accId where c.customer=@p0", "BUILDERS " + t)));
                Assert.Equal(1, Convert.ToInt32(scalar("select curstock from rentitemsStock where code=@p0", "S" + t)));
                f.Close();
                main.Close();
            }
        }
    }
}
