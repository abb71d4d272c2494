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
    /// The batch screen (ItemsManagementLocationBatch) opens from its three menu rows (opening
    /// stock, batches, rate change) without an error; its rack numbers list (Master2FieldFrn with
    /// Tag itemsshelflocations, as btnRackNo opens it) adds two racks of the login location, renames
    /// one and removes the other, and refuses an empty and a repeated rack with its own messages.
    /// </summary>
    public class ItemsManagementLocationBatchTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public ItemsManagementLocationBatchTests(StartFixture fixture)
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

        /// <summary>Runs job while the message boxes that come up are answered Yes, closed and kept in boxes.</summary>
        static void withBoxes(List<string> boxes, Action job)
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
            try { job(); }
            finally { closer.Stop(); }
        }

        [Theory]
        [InlineData("Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock")]
        [InlineData("Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage")]
        [InlineData("Batch Rate Change;ItemsManagementLocationBatch;6;rateChange")]
        public void TheBatchScreenOpensFromEachMenuRow(string menuRow)
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            withBoxes(boxes, () =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm(menuRow);
                    Assert.NotNull(screen);
                    Application.DoEvents();
                    Assert.True(screen.Visible);
                    screen.Close();
                }
            });
            Assert.Empty(boxes);
        }

        static void addRack(Form racks, string rack)
        {
            get<TextBox>(racks, "txtMainField").Text = rack;
            call(racks, "btnAdd_Click", get<Button>(racks, "btnAdd"));
        }

        static void clickRack(Form racks, string rack)
        {
            DataGridView g1 = get<DataGridView>(racks, "g1");
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value.ToString() == rack);
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(racks, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        [Fact]
        public void RacksAreAddedRenamedRemovedAndRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string r1 = "R" + run + "-A", r2 = "R" + run + "-B";
            withBoxes(boxes, () =>
            {
                using (Form racks = new Master2FieldFrn())
                {
                    racks.Tag = "itemsshelflocations";
                    racks.Show();
                    string location = get<ComboBox>(racks, "cmbForeign").Text;
                    Assert.NotEqual("", location);
                    addRack(racks, r1);
                    addRack(racks, r2);
                    Assert.Equal(location, scalar("select l.location from itemsshelflocations s join locationMaster l on s.locationId=l.locationId where s.shelfLocation=@p0", r1));
                    Assert.Equal("1", scalar("select count(*) from tempMasters where tableName='itemsshelflocations' and fdata=@p0", r2));

                    clickRack(racks, r1);
                    get<TextBox>(racks, "txtMainField").Text = r1 + "1";
                    call(racks, "btnEdit_Click", get<Button>(racks, "btnEdit"));
                    Assert.Equal("1", scalar("select count(*) from itemsshelflocations where shelfLocation=@p0", r1 + "1"));

                    clickRack(racks, r2);
                    call(racks, "btnRemove_Click", get<Button>(racks, "btnRemove"));
                    Assert.Equal("0", scalar("select count(*) from itemsshelflocations where shelfLocation=@p0", r2));

                    addRack(racks, r1 + "1");
                    addRack(racks, " ");
                    Assert.Equal("1", scalar("select count(*) from itemsshelflocations where shelfLocation=@p0", r1 + "1"));
                }
            });
            Assert.Contains("'" + r1 + "1' already Exists....", boxes);
            Assert.Contains(boxes, b => b.StartsWith("Enter Rack No and select"));
        }
    }
}
