/*
 * Drives the empty-cylinder screen through its own event handlers against a live database, then
 * checks both its grids and the rows it writes. Each test seeds fresh parties, a rent grade and
 * cylinders named with a tag, all bought and then sold. It opens the screen from its menu row
 * inside a shown MainForm, fills cells and text boxes, and calls handlers by name. answeringYes
 * answers the message boxes raised by the save buttons and hands back their texts. The receipt
 * must come before the supplier return, since the return works on the cylinders the receipt
 * changed.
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
    /// Empty cylinders (GasCylinderReceiveReturn), opened from its menu row: two cylinders taken
    /// back from a customer with their rent charged, one of them returned to its supplier, and the
    /// check that keeps a cylinder still with a customer from going back to the supplier.
    /// </summary>
    [Collection("Start")]
    public class GasCylinderReceiveReturnTests
    {
        StartFixture start;

        public GasCylinderReceiveReturnTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Runs the action with every message box answered Yes, and returns the boxes' titles and
        /// texts.
        /// </summary>
        static List<string> answeringYes(Action action)
        {
            // Each entry is the box's title, a bar, then its text, so a box with an empty title
            // reads "|OK..", as the first test expects.
            List<string> boxes = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal box
            // runs its own message loop inside the action.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 150 };
            closer.Tick += (s, e) =>
            {
                // Iterates over a copy of OpenForms, because answering a box closes it and changes
                // the live collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal)
                    {
                        // Mono's message box keeps its text in msgbox_text.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        boxes.Add(f.Text + "|" + (text == null ? "" : text.GetValue(f)));
                        // Setting DialogResult on a modal form ends its ShowDialog with Yes, so a
                        // Yes/No question takes its Yes path.
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            closer.Start();
            // The timer is stopped and disposed even when the action throws, so it can't answer a
            // later test's boxes.
            try { action(); }
            finally { closer.Stop(); closer.Dispose(); }
            return boxes;
        }

        static int newSource(string entryNo, DateTime date)
        {
            // Inserts a source row dated at midnight of the given day and returns its identity
            // from SCOPE_IDENTITY in the same batch; the purchase and sale masters and their lines
            // hang off this id.
            return Convert.ToInt32(value("insert into sources(entryNo,fdate,locationId,entryNo2,tt) values(@p0,@p1,1,'NA','T');select SCOPE_IDENTITY()", entryNo, date.Date));
        }

        /// <summary>
        /// A supplier and a customer; cylinders (names prefixed by tag) bought from the supplier 60
        /// days ago and sold to the customer 45 days ago, with their status; a grade whose customer
        /// rent is free for 10 days, then 2.00 a day for 20 days and 3.00 a day after.
        /// </summary>
        static string seed(params int[] statusIds)
        {
            // Ticks divided by 10000 are milliseconds; keeping seven digits gives a tag that
            // repeats only about every 2.8 hours, so each test's names are new.
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            foreach (string party in new[] { "GAS CUSTOMER " + tag, "GAS SUPPLIER " + tag })
            {
                value("insert into accounts(account,catId) values(@p0,1)", party);
                // The customers row copies name and accId from the account just inserted; the
                // number takes character 4 of the name, "GAS CUSTOMER" giving "C" and "GAS
                // SUPPLIER" giving "S", before the tag.
                value("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks) select account,accId,@p1,@p2,'NA','NA',0,'NA','NA' from accounts where account=@p0",
                    party, party.StartsWith("GAS CUSTOMER") ? "C" : "S", party.Substring(4, 1) + tag);
            }
            value("insert into cylinderGrades(fgrade) values(@p0)", "GRADE " + tag);
            object gradeId = value("select gradeId from cylinderGrades where fgrade=@p0", "GRADE " + tag);
            // These rent terms give the 85.00 per cylinder asserted after 45 days out.
            value("insert into cylinderRent(gradeId,noRent,days1,rent1,days2,rent2,days3,rent3,capRate,custrent) values(@p0,10,20,2,30,3,0,5,0,'Y')", gradeId);
            object prodId = value("select isnull(max(prodId),0)+1 from itemsMaster");
            value("insert into itemsMaster(prodId,itemId,igId,item) values(@p0,@p0,1,@p1)", prodId, "LPG CYLINDER " + tag);

            // Bought 60 days and sold 45 days before the system date, so the days column reads 45.
            int purSrcId = newSource("P" + tag, CModule.systemDate.AddDays(-60));
            value("insert into purchaseMaster(srcId,accId,entryNo,purchaseDate,locationId,amount) select @p0,accId,@p1,@p2,1,0 from accounts where account=@p3",
                purSrcId, "P" + tag, CModule.systemDate.AddDays(-60).Date, "GAS SUPPLIER " + tag);
            int saleSrcId = newSource("S" + tag, CModule.systemDate.AddDays(-45));
            value("insert into salesMaster(srcId,accId,entryNo,salesDate,locationId,cancel,sa,amount) select @p0,accId,@p1,@p2,1,0,1,0 from accounts where account=@p3",
                saleSrcId, "S" + tag, CModule.systemDate.AddDays(-45).Date, "GAS CUSTOMER " + tag);
            // One cylinder per status given, named CY<tag>-1, -2 and so on, with a purchase line
            // and a sale line at the same slNo; rtnSrcId starts at 0 and the receipt later writes
            // its srcId there.
            for (int i = 0; i < statusIds.Length; i++)
            {
                string cylNo = "CY" + tag + "-" + (i + 1);
                value("insert into cylinderMaster(cylNo,gradeId,statusId) values(@p0,@p1,@p2)", cylNo, gradeId, statusIds[i]);
                object cylId = value("select cylId from cylinderMaster where cylNo=@p0", cylNo);
                value("insert into purchaseSub(srcId,slNo,prodId,quantity,rate) values(@p0,@p1,@p2,1,0)", purSrcId, i + 1, prodId);
                value("insert into purCylinderSub(srcId,slno,cylId,rtnSrcId) values(@p0,@p1,@p2,0)", purSrcId, i + 1, cylId);
                value("insert into salessub(srcId,slNo,prodId,quantity,rate) values(@p0,@p1,@p2,1,0)", saleSrcId, i + 1, prodId);
                value("insert into saleCylinderSub(srcId,slno,cylId,rtnSrcId) values(@p0,@p1,@p2,0)", saleSrcId, i + 1, cylId);
            }
            return tag;
        }

        static Form openFromMenu(MainForm main)
        {
            // The menu row is found by the form name between semicolons and handed whole to
            // openForm.
            string row = value("select formName from menubar where formName like '%;GasCylinderReceiveReturn;%'").ToString();
            return main.openForm(row);
        }

        static void chooseSupplier(Form f, string supplier)
        {
            // The type combo is reset and its handler run, then the supplier is set and its
            // handler run, so g3 is filled for that supplier before the test reads it.
            get<ComboBox>(f, "cmbCustomerType").Text = "-Select One-";
            invoke(f, "cmbSuppliertype_SelectedIndexChanged", get<ComboBox>(f, "cmbCustomerType"), EventArgs.Empty);
            get<ComboBox>(f, "cmbCustomer2").Text = supplier;
            invoke(f, "cmbCustomer2_SelectedIndexChanged", get<ComboBox>(f, "cmbCustomer2"), EventArgs.Empty);
        }

        static int status(string cylNo)
        {
            return Convert.ToInt32(value("select statusId from cylinderMaster where cylNo=@p0", cylNo));
        }

        [Fact]
        public void TwoCylindersTakenBackWithRentAndOneReturnedToTheSupplier()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed(3, 3);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                Assert.NotNull(f);

                // Out 45 days, 10 of them free: 20 days at 2.00 and 15 at 3.00, 85.00 a cylinder.
                ComboBox cmbCustomer = get<ComboBox>(f, "cmbCustomer");
                cmbCustomer.Text = "GAS CUSTOMER " + t;
                // The handler fills g1 with the customer's cylinders: column 1 the number, 4 the
                // days out, 6 the rent.
                invoke(f, "cmbCustomer_SelectedIndexChanged", cmbCustomer, EventArgs.Empty);
                DataGridView g1 = get<DataGridView>(f, "g1");
                Assert.Equal("CY" + t + "-1", g1.Rows[0].Cells[1].Value.ToString());
                Assert.Equal("45", g1.Rows[0].Cells[4].Value.ToString());
                Assert.Equal("85.00", g1.Rows[0].Cells[6].Value.ToString());
                Assert.Equal("CY" + t + "-2", g1.Rows[1].Cells[1].Value.ToString());
                // Marks every row; g2's column 7 header totals both rents, 2 × 85.00 = 170.00.
                invoke(f, "btnSetReturnY_Click", get<Button>(f, "btnSetReturnY"), EventArgs.Empty);
                Assert.Equal("170.00", get<DataGridView>(f, "g2").Columns[7].HeaderText);
                string receiptNo = "";
                List<string> boxes = answeringYes(() =>
                {
                    invoke(f, "btnOk_Click", get<Button>(f, "btnOk"), EventArgs.Empty);
                    receiptNo = get<TextBox>(f, "txtEntryNo").Text;
                });
                Assert.Contains(boxes, b => b.StartsWith("|OK.."));

                object srcId = value("select srcId from cylinderReceiptMaster where entryNo=@p0", receiptNo);
                Assert.NotNull(srcId);
                Assert.Equal(2, Convert.ToInt32(value("select count(*) from cylinderReceiptSub where srcId=@p0", srcId)));
                Assert.Equal(170.0, Convert.ToDouble(value("select sum(rentCharged) from cylinderReceiptSub where srcId=@p0", srcId)));
                // The rent is credited to the rent-collected account that the registry names.
                Assert.Equal(170.0, Convert.ToDouble(value("select sum(j.amount) from journal j join registryTable r on r.fentry='cylinderRentCollectedId' and j.creditAccId=convert(int,r.entryValue) where j.srcId=@p0", srcId)));
                // Both sale cylinder rows now carry the receipt's srcId, and both statuses move
                // from 3 to 1.
                Assert.Equal(2, Convert.ToInt32(value("select count(*) from saleCylinderSub where rtnSrcId=@p0", srcId)));
                Assert.Equal(1, status("CY" + t + "-1"));
                Assert.Equal(1, status("CY" + t + "-2"));

                // The first, now empty in the godown, goes back to its supplier.
                get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                chooseSupplier(f, "GAS SUPPLIER " + t);
                DataGridView g3 = get<DataGridView>(f, "g3");
                Assert.Equal("CY" + t + "-1", g3.Rows[0].Cells[1].Value.ToString());
                // Clicking column 5 of the first row and typing Y through the key-up handler marks
                // only CY<tag>-1, where btnSetReturnY2 would mark every row.
                g3.CurrentCell = g3.Rows[0].Cells[5];
                invoke(f, "g3_CellClick", g3, new DataGridViewCellEventArgs(5, 0));
                get<TextBox>(f, "txtReturn").Text = "Y";
                invoke(f, "txtReturn_KeyUp", get<TextBox>(f, "txtReturn"), new KeyEventArgs(Keys.Y));
                string returnNo = "";
                boxes = answeringYes(() =>
                {
                    invoke(f, "btnOk2_Click", get<Button>(f, "btnOk2"), EventArgs.Empty);
                    returnNo = get<TextBox>(f, "txtEntryNo2").Text;
                });
                // The return master is found by the number left in txtEntryNo2; it holds one line,
                // CY<tag>-1 moves to status 4 and CY<tag>-2 stays at 1.
                object rtnSrcId = value("select srcId from cylinderReturnMaster where entryNo=@p0", returnNo);
                Assert.NotNull(rtnSrcId);
                Assert.Equal(1, Convert.ToInt32(value("select count(*) from cylinderReturnSub where srcId=@p0", rtnSrcId)));
                Assert.Equal(4, status("CY" + t + "-1"));
                Assert.Equal(1, status("CY" + t + "-2"));
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void ACylinderStillWithTheCustomerIsNotReturnedToTheSupplier()
        {
            Assert.Equal("Y", start.startResult);
            // One cylinder at status 3 with no receipt, so it was never taken back from the
            // customer.
            string t = seed(3);
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = openFromMenu(main);
                get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                chooseSupplier(f, "GAS SUPPLIER " + t);
                invoke(f, "btnSetReturnY2_Click", get<Button>(f, "btnSetReturnY2"), EventArgs.Empty);
                List<string> boxes = answeringYes(() => invoke(f, "btnOk2_Click", get<Button>(f, "btnOk2"), EventArgs.Empty));
                // The refusal may be any recorded box; nothing reaches cylinderReturnSub and the
                // status stays 3.
                Assert.Contains(boxes, b => b.Contains("Only Empty/PurchaseReturn Cylinders are Returnable"));
                Assert.Equal(0, Convert.ToInt32(value("select count(*) from cylinderReturnSub rs join cylinderMaster cm on rs.cylId=cm.cylId where cm.cylNo=@p0", "CY" + t + "-1")));
                Assert.Equal(3, status("CY" + t + "-1"));
                f.Close();
                main.Close();
            }
        }
    }
}
