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
    /// The stock screen (StockTransfer), opened from its menu rows: a transfer of three products
    /// to the branch lowers their stock at the head office; a quantity over the stock is refused
    /// with the screen's own message and moves nothing.
    /// </summary>
    public class StockTransferTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly int run = new Random().Next(100, 999);

        public StockTransferTests(StartFixture fixture)
        {
            start = fixture;
        }

        static int col(object form, string name)
        {
            return (int)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void withScreen(string menuRow, List<string> boxes, Action<Form> job)
        {
            Assert.Contains(menuRow, scalar("select formName from menubar where formName=@p0", menuRow) ?? "");
            Screens.withScreen(menuRow, boxes, job);
        }

        /// <summary>A product of its own group with one batch holding stock at the head office.</summary>
        static int product(int k, float stock)
        {
            int prodId = run * 10 + k + 900000;
            string code = "T" + run + k;
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(1,@p0,'N',@p1,0)", "STOCK TEST " + code, code);
            string igId = scalar("select igId from itemsGroup where igCode=@p0", code);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, int.Parse(igId));
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,@p1,0,@p1)", prodId, stock);
            scalar("insert into itemsBatchStock(batchId,batchNo,stockA,locationId,prodId,stock,opStock,opStockA) values(@p0,'NA',@p1,1,@p0,@p1,0,0)", prodId, stock);
            return prodId;
        }

        /// <summary>A line of the cart as the product and batch lookups leave it.</summary>
        static void line(Form screen, int row, int prodId, string qty, float stock)
        {
            DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[row];
            r.Cells[col(screen, "ic")].Value = "T" + prodId;
            r.Cells[col(screen, "it")].Value = "PRODUCT " + prodId;
            r.Cells[col(screen, "qy")].Value = qty;
            r.Cells[col(screen, "rt")].Value = "5";
            r.Cells[col(screen, "am")].Value = (float.Parse(qty) * 5).ToString();
            r.Cells[col(screen, "skh")].Value = stock.ToString();
            r.Cells[col(screen, "ruh")].Value = "1";
            r.Cells[col(screen, "pih")].Value = prodId.ToString();
            r.Cells[col(screen, "bih")].Value = prodId.ToString();
            r.Cells[col(screen, "bh")].Value = "NA";
            r.Cells[col(screen, "bhm")].Value = "N";
            r.Cells[col(screen, "ut")].Value = "Nos";
        }

        static string stockAt(int prodId, int locationId)
        {
            return scalar("select stockA from itemsStock where prodId=@p0 and locationId=@p1", prodId, locationId);
        }

        [Fact]
        public void ATransferOfThreeProductsLowersTheirStock()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            int[] p = { product(1, 10), product(2, 20), product(3, 30) };
            withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
            {
                Assert.Contains("BRANCH 1", get<ComboBox>(screen, "cmbParty").Items.Cast<object>().Select(o => o.ToString()));
                get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                // the rate type as a user types it: the list stays empty where the screen's
                // background image is missing
                get<ComboBox>(screen, "cmbRateType").Text = "6";
                line(screen, 0, p[0], "4", 10);
                line(screen, 1, p[1], "5", 20);
                line(screen, 2, p[2], "6", 30);
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
            });
            Assert.Contains("OK..", boxes);
            Assert.Equal("6", stockAt(p[0], 1));
            Assert.Equal("15", stockAt(p[1], 1));
            Assert.Equal("24", stockAt(p[2], 1));
            Assert.Equal("3", scalar("select count(*) from transferSub where prodId in(@p0,@p1,@p2)", p[0], p[1], p[2]));
            Assert.Equal("BRANCH 1", scalar("select m.toname from transferMaster m join transferSub s on s.srcId=m.srcId where s.prodId=@p0 and m.tt='ST'", p[0]));
        }

        [Fact]
        public void AQuantityOverTheStockIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            int prodId = product(4, 3);
            withScreen("Stock Transfer;StockTransfer;5;transfer", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbParty").Text = "BRANCH 1";
                line(screen, 0, prodId, "5", 3);
                call(screen, "btnAddTransfer_Click", get<Button>(screen, "btnAddTransfer"));
            });
            Assert.Contains("Invalid Quantity/Stock at S#:1 [Stock:3 Nos]", boxes);
            Assert.Equal("3", stockAt(prodId, 1));
            Assert.Equal("0", scalar("select count(*) from transferSub where prodId=@p0", prodId));
        }
    }
}
