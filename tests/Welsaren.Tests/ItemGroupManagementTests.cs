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
    /// The category and brand names (ItemGroupManagement), opened from its brand names menu row:
    /// a tax schedule is added on its schedules tab, two brands are added under a group with that
    /// schedule chosen for each, one is edited and the other removed; a repeated name and a missing code are
    /// refused with the screen's own messages.
    /// </summary>
    public class ItemGroupManagementTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public ItemGroupManagementTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of a brand, clicked as a user clicks it.</summary>
        static void click(Form screen, string name)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[3].Value.ToString() == name);
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        static void withScreen(List<string> boxes, string group, Action<Form> job)
        {
            if (scalar("select count(*) from commodities where commodity=@p0", group) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, group.Substring(0, 1) + run.Substring(0, 2));
            Screens.withScreen("Add/Edit Brand Names;ItemGroupManagement;6;menu", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCommodity").Text = group;
                get<TextBox>(screen, "txtSchedule2").Text = "GST5 " + group;
                get<TextBox>(screen, "txtSalesTax2").Text = "5";
                call(screen, "btnAdd2_Click", get<Button>(screen, "btnAdd2"));
                Assert.Equal("5", scalar("select salesTax from schedules where scheduleWithEntryNo=@p0", "GST5 " + group));
                job(screen);
            });
        }

        static void add(Form screen, string name, string code)
        {
            get<TextBox>(screen, "txtItemGroup").Text = name;
            get<TextBox>(screen, "txtIgCode").Text = code;
            get<ComboBox>(screen, "cmbSalesTax").Text = "GST5 " + get<ComboBox>(screen, "cmbCommodity").Text;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        [Fact]
        public void BrandsAreAddedEditedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "OINTMENTS " + run, cipla = "CIPLA " + run, glaxo = "GLAXO " + run;
            withScreen(boxes, group, screen =>
            {
                add(screen, cipla, "CI" + run);
                add(screen, glaxo, "GL" + run);
                string ciplaId = scalar("select igId from itemsGroup where itemGroup=@p0", cipla);
                Assert.NotNull(ciplaId);
                Assert.Equal(group, scalar("select c.commodity from itemsGroup i join commodities c on i.cyId=c.cyId where i.itemGroup=@p0", glaxo));
                Assert.Equal("GST5 " + group, scalar("select s.scheduleWithEntryNo from schedulesWef w join schedules s on w.scheduleId=s.scheduleId where w.igId=@p0", ciplaId));

                click(screen, cipla);
                get<TextBox>(screen, "txtDiscount").Text = "7.50";
                call(screen, "btnAdd_Click", get<Button>(screen, "btChange"));
                Assert.Equal("7.5", scalar("select discount from itemsGroup where igId=@p0", ciplaId));
                Assert.Equal("1", scalar("select count(*) from itemsGroup where itemGroup=@p0", cipla));

                click(screen, glaxo);
                call(screen, "btRemove_Click", get<Button>(screen, "btRemove"));
                Assert.Equal("0", scalar("select count(*) from itemsGroup where itemGroup=@p0", glaxo));
            });
            Assert.DoesNotContain(boxes, b => !b.StartsWith("OK..") && b != "Delete Category/Brand Name?" && b != "Are you sure?");
        }

        [Fact]
        public void ARepeatedNameOrMissingCodeIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "DROPS " + run, name = "ALKEM " + run;
            withScreen(boxes, group, screen =>
            {
                add(screen, name, "AL" + run);
                add(screen, name, "AK" + run);
                add(screen, "ARISTO " + run, "");
            });
            Assert.Equal("1", scalar("select count(*) from itemsGroup where itemGroup=@p0", name));
            Assert.Equal("0", scalar("select count(*) from itemsGroup where itemGroup=@p0", "ARISTO " + run));
            Assert.Contains("Category/Brand Name already exists " + name, boxes);
            Assert.Contains("Group Name/Category Name/Code/Tax Group Missing!", boxes);
        }
    }
}
