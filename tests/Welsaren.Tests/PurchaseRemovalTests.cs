/*
 * Each test builds its own product and supplier in the database, then drives the purchasing
 * screens through their menu rows by setting controls and invoking their handlers, and finally
 * checks the saved rows and stock with direct queries. The helper that adds a product and the
 * helper that adds a supplier share the per-run letters, so names and codes differ between runs;
 * the product helper also adds a fresh item group for each call. Message boxes raised by the
 * screens are collected into a list, and each test compares that list with the saves,
 * confirmations and removals it expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Removals on the purchasing screens, from their menu rows: a goods received note removed from
    /// its screen leaves its order, the order then removed; a purchase return removed gives back
    /// its own quantity, not another return's of the same product; an invoice removed is gone and
    /// takes its quantity back off the stock.
    /// </summary>
    [Collection("Start")]
    public class PurchaseRemovalTests
    {
        StartFixture start;
        /// <summary>
        /// Maps each digit of a random three-digit number to a letter from K to T, so 123 gives
        /// "LMN"; it is the same for every test in a run and makes the names unique for that run.
        /// </summary>
        static readonly string letters = new string(new Random().Next(100, 999).ToString().Select(c => (char)('K' + c - '0')).ToArray());

        public PurchaseRemovalTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>A product of its own group (code the group code and 1) with 10 in stock at the head office.</summary>
        static string product(char k, out int prodId)
        {
            string code = "R" + letters + k;
            // The commodity is shared by every product of the run, so it is inserted only by the
            // first call; later calls reuse it.
            if (scalar("select count(*) from commodities where commodity=@p0", "REMOVAL TEST " + letters) == "0")
                scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "REMOVAL TEST " + letters, "V" + letters.Substring(1));
            string cyId = scalar("select cyId from commodities where commodity=@p0", "REMOVAL TEST " + letters);
            // Each call adds a new group whose igCode is the product code, so "RLMN" with 'A'
            // gives group "RLMNA" and item code "RLMNA1".
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) values(@p0,@p1,'N',@p2,0)", int.Parse(cyId), "REMOVAL TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // Links the new group to the lowest scheduleId with an effective date of 2000-01-01.
            scalar("insert into schedulesWef(igId,scheduleId,wef) select @p0,min(scheduleId),'2000-01-01' from schedules", igId);
            // The product id is one more than the highest existing one, or 1 if itemsMaster is
            // empty.
            prodId = int.Parse(scalar("select isnull(max(prodId),0)+1 from itemsMaster"));
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo,discount) values(@p0,1,7,6,6,6,'NA',0)", prodId);
            // Stock at location 1 starts at 10 in both stock and stockA; the later tests count
            // from this value.
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,10,0,10)", prodId);
            return code + "1";
        }

        /// <summary>A supplier in the home currency, as the Customers screen saves one (the return page keys
        /// its account list on the currency, so the parties other tests put in without one get it too).</summary>
        static string supplier()
        {
            string name = "SUPPLIER " + letters;
            // Only the first call of a run adds the account and the customer row; later calls
            // return the same name.
            if (scalar("select count(*) from customers where customer=@p0", name) == "0")
            {
                scalar("insert into accounts(account,catId) values(@p0,1)", name);
                scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,emailId,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA','NA',0 from accounts where account=@p0", name, "S" + letters);
            }
            scalar("update customers set currencyId=0 where currencyId is null");
            return name;
        }

        [Fact]
        public void AGoodsReceivedNoteAndThenItsOrderAreRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int prodId;
            product('A', out prodId);
            string name = supplier(), orderNo = "", grnNo = "";
            List<string> boxes = new List<string>();
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                // Choosing the supplier and then running its change handler fills in the screen's
                // supplier details before the grid is filled.
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                call(screen, "cmbCustomer_SelectedIndexChanged", get<ComboBox>(screen, "cmbCustomer"));
                // The order's line is written straight into the grid's first row, with column
                // indexes read from the screen's own fields: quantity 4 at rate 10.
                DataGridViewRow r = get<DataGridView>(screen, "g1").Rows[0];
                r.Cells[get<int>(screen, "ic")].Value = "R" + letters + "A1";
                r.Cells[get<int>(screen, "it")].Value = "PRODUCT R" + letters + "A";
                r.Cells[get<int>(screen, "qy")].Value = "4";
                r.Cells[get<int>(screen, "rt")].Value = "10";
                r.Cells[get<int>(screen, "ruh")].Value = "1";
                r.Cells[get<int>(screen, "pih")].Value = prodId.ToString();
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                orderNo = get<TextBox>(screen, "txtOrderNo").Text;
            });
            // The GRN view loads the saved order by its number and receives 3 of the 4 ordered.
            withScreen("Goods Received Note [GRN];PurchasesOrder;2;grn", boxes, screen =>
            {
                get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                get<DataGridView>(screen, "g1").Rows[0].Cells[get<int>(screen, "qy")].Value = "3";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                grnNo = get<TextBox>(screen, "txtGrnNo").Text;
            });
            // One "OK.." for the order save and one for the GRN save.
            Assert.Equal(new List<string> { "OK..", "OK.." }, boxes);
            boxes.Clear();
            // The GRN is loaded by number again; the order number shown on the screen must match
            // the order it came from.
            withScreen("Goods Received Note [GRN];PurchasesOrder;2;grn", boxes, screen =>
            {
                get<TextBox>(screen, "txtGrnNo").Text = grnNo;
                call(screen, "btnGrnNo_Click", get<Button>(screen, "btnGrnNo"));
                Assert.Equal(orderNo, get<TextBox>(screen, "txtOrderNo").Text);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
            });
            // After the removal, the GRN row is gone, and the order with grn='N' still has its
            // single line.
            Assert.Equal("Purchase Order:" + orderNo + " Deleted", boxes.Last());
            Assert.Equal("0", scalar("select count(*) from pOrderMaster where entryNo=@p0", grnNo));
            string orderId = scalar("select srcId from pOrderMaster where entryNo=@p0 and grn='N'", orderNo);
            Assert.Equal("1", scalar("select count(*) from pOrderSub where srcId=@p0", int.Parse(orderId)));
            // The order itself is then loaded on the order screen and removed, which leaves no
            // master or line rows for its srcId.
            withScreen("Purchase Order;PurchasesOrder;2;menu", boxes, screen =>
            {
                get<TextBox>(screen, "txtOrderNo").Text = orderNo;
                call(screen, "btnOrderNo_Click", get<Button>(screen, "btnOrderNo"));
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
            });
            Assert.Equal("0", scalar("select count(*) from pOrderMaster where srcId=@p0", int.Parse(orderId)));
            Assert.Equal("0", scalar("select count(*) from pOrderSub where srcId=@p0", int.Parse(orderId)));
        }

        /// <summary>A return's line as a user types it: the row clicked, the code with Enter, the quantity, the rate with Enter.</summary>
        static void enter(Form screen, string code, string qty)
        {
            call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(0, 0));
            get<TextBox>(screen, "txtIc").Text = code;
            call(screen, "txtIc_KeyUp", get<TextBox>(screen, "txtIc"), new KeyEventArgs(Keys.Enter));
            get<TextBox>(screen, "txtQy").Text = qty;
            get<TextBox>(screen, "txtRt").Text = "5";
            // The Enter key handler is invoked with the rate box as sender, not a box matching its
            // name.
            call(screen, "txtCs_KeyUp", get<TextBox>(screen, "txtRt"), new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void ARemovedReturnGivesBackItsOwnQuantity()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int prodId;
            string code = product('B', out prodId), name = supplier();
            List<string> numbers = new List<string>();
            List<string> boxes = new List<string>();
            // Two returns of the same product, 5 then 1, each saved on its own screen.
            foreach (string qty in new[] { "5", "1" })
                withScreen("Purchases Return;Purchases;2;returns", boxes, screen =>
                {
                    get<ComboBox>(screen, "cmbCustomer").Text = name;
                    enter(screen, code, qty);
                    // The return number is read before the save so that each return can be found
                    // again later.
                    numbers.Add(get<TextBox>(screen, "txtRetEntryNo").Text);
                    call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
                });
            // 10 in stock less 5 and 1 leaves 4.
            Assert.Equal("4", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", prodId));
            withScreen("Purchases Return;Purchases;2;returns", boxes, screen =>
            {
                // Only the second return, of 1, is loaded and removed.
                get<TextBox>(screen, "txtRetEntryNo").Text = numbers[1];
                call(screen, "btnReturnSearch_Click", get<Button>(screen, "btnRetSearch"));
                call(screen, "btnDeleteRet_Click", get<Button>(screen, "btnRetRemove"));
            });
            // Two saves, the removal prompt, and its confirmation.
            Assert.Equal(new List<string> { "OK..", "OK..", "Remove this Return?", "OK.." }, boxes);
            // Giving back 1 makes 5; giving back the first return's 5 would have made 9.
            Assert.Equal("5", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", prodId));
            Assert.Equal("0", scalar("select count(*) from purReturnMaster where entryNo=@p0", numbers[1]));
        }

        [Fact]
        public void ARemovedInvoiceIsGoneWithItsStockBack()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            int prodId;
            string code = product('C', out prodId), name = supplier();
            List<string> boxes = new List<string>();
            withScreen("Purchases;Purchases;2;purchase", boxes, screen =>
            {
                get<ComboBox>(screen, "cmbCustomer").Text = name;
                get<TextBox>(screen, "txtEntryNo").Text = "PI" + letters;
                enter(screen, code, "4");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                // Purchasing 4 raises stockA from 10 to 14 before the removal.
                Assert.Equal("14", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", prodId));
                // The entry number is typed again before the search loads the saved invoice.
                get<TextBox>(screen, "txtEntryNo").Text = "PI" + letters;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
            });
            Assert.Equal(new List<string> { "OK..", "Remove this Invoice?", "OK.." }, boxes);
            // After the removal, stockA is back to 10 and no purchaseMaster row has the invoice
            // number.
            Assert.Equal("10", scalar("select stockA from itemsStock where prodId=@p0 and locationId=1", prodId));
            Assert.Equal("0", scalar("select count(*) from purchaseMaster where entryNo=@p0", "PI" + letters));
        }
    }
}
