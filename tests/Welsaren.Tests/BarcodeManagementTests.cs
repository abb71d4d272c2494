using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The barcode screen (BarcodeManagement) opens from its menu row, reads its settings and lists
    /// its groups without an error, and a group chosen lists its brands; its print buttons have
    /// no code in the first commit. With its pictures where it reads them, it shows its printer
    /// and label settings from the config and offers the products that have expiry days.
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

        [DllImport("libc")]
        static extern int symlink(string target, string linkPath);
        [DllImport("libc")]
        static extern int unlink(string path);

        [Fact]
        public void TheBarcodeScreenShowsItsSettingsAndOffersProducts()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1,expdays) values(@p0,@p0,@p1,1,1,1,5,6,3)", 960000 + int.Parse(run), "MILK BREAD " + run);
            // the built pictures under both the names that Mono checks and opens (Images/X, Images\X)
            string built = Path.Combine(Path.GetDirectoryName(typeof(DbModule).Assembly.Location), "Images");
            Directory.CreateDirectory(Application.StartupPath + "/Images");
            string[] links = new[] { "frntlogo3.jpg", "veltenex2.jpg", "Barcode1.jpg", "bill6.jpg" }
                .SelectMany(p => new[] { Application.StartupPath + "/Images/" + p, Application.StartupPath + "\\Images\\" + p }).ToArray();
            // Load ticks Category (barCodeProductInPrint 0), Mrp With Co and Rate With Item
            scalar("update registryTable set entryValue=case fentry when 'printMrpWithCoInBar' then 'C' else 'P' end where fentry in('printMrpWithCoInBar','printRateWithItem')");
            try
            {
                foreach (string l in links) { unlink(l); symlink(Path.Combine(built, Path.GetFileName(l.Replace('\\', '/'))), l); }
                withScreen("Barcode Printing;BarcodeManagement;6;menu", boxes, screen =>
                {
                    Assert.Equal("TVS/TSC", get<ComboBox>(screen, "cmbPrinterMfg").Text);
                    Assert.Equal("LPT2", get<TextBox>(screen, "txtPrinterPort").Text);
                    Assert.True(get<RadioButton>(screen, "opt2").Checked);
                    // the label-count options read the count of labels across a row that barCodeLabels picks
                    Assert.Equal(new[] { "1 Label per Row", "2 Labels per Row", "3 Labels per Row", "4 Labels per Row" }, new[] { "opt1", "opt2", "opt3", "opt4" }.Select(n => get<RadioButton>(screen, n).Text));
                    Assert.False(get<Button>(screen, "btnRepairPrinter").Enabled);
                    Assert.DoesNotContain(get<TabPage>(screen, "tabPage3"), get<TabControl>(screen, "tabControl1").TabPages.Cast<TabPage>());
                    Assert.NotNull(get<PictureBox>(screen, "pictureBox1").Image);
                    Assert.Contains("MILK BREAD " + run, get<TextBox>(screen, "txtItem").AutoCompleteCustomSource.Cast<string>());
                    // the label-count options tick one another off; only the chosen maker's print button shows
                    Assert.Single(new[] { "opt1", "opt2", "opt3", "opt4" }.Select(n => get<RadioButton>(screen, n).Parent).Distinct());
                    // each set of options on Item Search/Settings ticks apart: Load's ticks stay, and a click on In Middle too
                    get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage4");
                    get<RadioButton>(screen, "optInMiddle6").PerformClick();
                    Assert.Equal(new[] { "chkPrintCategory", "optMrpWithCo", "optRateWithItem", "optInMiddle6" }, new[] { "chkPrintProduct", "chkPrintCategory", "optMrpWithItem", "optMrpWithCo", "optMrpWithNone",
                        "optRateWithMrp", "optRateWithItem", "optRateWithCo", "optInMiddle6", "optStartWith6" }.Where(n => get<RadioButton>(screen, n).Checked));
                    get<TabControl>(screen, "tabControl1").SelectedTab = get<TabPage>(screen, "tabPage2");
                    Assert.Equal(new[] { false, true }, new[] { "btnPrintZebra", "btnPrintTvs" }.Select(n => get<Button>(screen, n).Visible));
                    // each printer box stands right after its label, in the row of the printer settings
                    Func<Control, Control> before = b => b.Parent.Controls.Cast<Control>().Where(c => Math.Abs(c.Top - b.Top) < 6 && c.Right <= b.Left).OrderBy(c => c.Left).LastOrDefault();
                    Assert.Equal(new[] { "lblServer", "label43", "label2", "label9" }, new[] { "txtPrintServer", "txtPrintShare", "txtPrinterPort", "cmbPrintingMedia" }.Select(n => before(get<Control>(screen, n))?.Name));
                });
            }
            finally { foreach (string l in links) unlink(l); scalar("update registryTable set entryValue='0' where fentry in('printMrpWithCoInBar','printRateWithItem')"); }
            Assert.Empty(boxes);
        }
    }
}
