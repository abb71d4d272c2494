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
    /// The barcode screen (BarcodeManagement) opens from its menu row, reads its settings and lists
    /// its groups without an error, and a group chosen lists its brands; its print buttons have
    /// no code in the first commit.
    /// </summary>
    public class BarcodeManagementTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public BarcodeManagementTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void TheBarcodeScreenOpensAndListsAGroupsBrands()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string group = "BANDAGES " + run;
            if (scalar("select count(*) from commodities where commodity=@p0", group) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", group, "B" + run.Substring(0, 2));
            scalar("insert into itemsGroup(itemGroup,igCode,cyId) select @p0,@p1,cyId from commodities where commodity=@p2", "CREPE " + run, "CR" + run, group);
            answering(boxes, () =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm("Barcode Printing;BarcodeManagement;6;menu");
                    Assert.NotNull(screen);
                    Application.DoEvents();
                    Assert.True(screen.Visible);
                    Assert.Contains(group, get<ComboBox>(screen, "cmbCommodity").Items.Cast<object>().Select(o => o.ToString()));
                    // the group chosen lists its one brand and picks it
                    get<ComboBox>(screen, "cmbCommodity").Text = group;
                    Assert.Equal("CREPE " + run, get<ComboBox>(screen, "cmbItemGroup").Text);
                    screen.Close();
                }
            });
            Assert.Empty(boxes);
        }
    }
}
