/*
 * A single test sets up a product in a new 12% tax schedule with 10 in stock, along with a
 * supplier that has a local tax number, all named from one random run number. It saves a return of
 * 2 at rate 50 through the return screen and checks the stored interState and ast values. It then
 * searches the register for the system date and finds the return's row by entry number. In that
 * row, the 12% purchase column must show 100.00, and the column after it 12.00.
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
    /// A purchase return saved on the Purchases Return screen, from its menu row, is listed in the
    /// Purchase Return Register (VatSalesReport) with its tax.
    /// </summary>
    [Collection("Start")]
    public class PurchaseReturnRegisterTests
    {
        StartFixture start;
        /// <summary>
        /// A number from 100 to 998 that names everything this test adds and sets the product id.
        /// </summary>
        static readonly int run = new Random().Next(100, 999);
        /// <summary>
        /// Each digit becomes a letter from A to J, so 123 gives "BCD".
        /// </summary>
        static readonly string letters = new string(run.ToString().Select(c => (char)('A' + c - '0')).ToArray());

        public PurchaseReturnRegisterTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void AReturnSavedOnItsScreenIsInTheRegisterWithItsTax()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // a product taxed at 12%, 10 in stock, and its supplier
            string code = "R" + letters;
            // Product ids are 870000 plus the run number, for example 870123.
            int prodId = 870000 + run;
            scalar("insert into commodities(commodity,code,profit,inventory,ccMust) values(@p0,@p1,0,'Y','N')", "RETURN TEST " + code, "X" + letters.Substring(1));
            scalar("insert into itemsGroup(cyId,itemGroup,bhMust,igCode,medical) select cyId,@p0,'N',@p1,0 from commodities where commodity=@p0", "RETURN TEST " + code, code);
            int igId = int.Parse(scalar("select igId from itemsGroup where igCode=@p0", code));
            // One batch inserts the 12% schedule and returns the highest scheduleId, which is read
            // as the new one.
            int scheduleId = int.Parse(scalar("insert into schedules(scheduleWithEntryNo,salesTax) values(@p0,12); select max(scheduleId) from schedules", "GST 12 " + code));
            scalar("insert into schedulesWef(igId,scheduleId,wef) values(@p0,@p1,'2000-01-01')", igId, scheduleId);
            scalar("insert into itemsMaster(prodId,itemId,item,igId,unitId,ruRatio,pr,sp1) values(@p0,1,@p1,@p2,1,1,5,6)", prodId, "PRODUCT " + code, igId);
            scalar("insert into itemsSub(prodId,unitId,mrp,sp1,sp2,sp3,partNo) values(@p0,1,70,60,60,60,'NA')", prodId);
            scalar("insert into itemsStock(prodId,locationId,opStock,stock,opStockA,stockA) values(@p0,1,0,10,0,10)", prodId);
            string supplier = "RETURN SUPPLIER " + letters;
            scalar("insert into accounts(account,catId) values(@p0,1)", supplier);
            scalar("insert into customers(customer,accId,csb,custNo,phone,adress,placeId,mobile,remarks,localStNo,currencyId) select account,accId,'S',@p1,'NA','NA',0,'NA','NA','32RT',0 from accounts where account=@p0", supplier, "RT" + letters);
            // Gives user 1 this permission only if it is not held yet, so repeated runs add no
            // duplicate row.
            scalar("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='Change Date in Sales Report' and permissionId not in(select permissionId from userPermissions where userId=1)");

            string entryNo = "";
            List<string> boxes = new List<string>();
            withScreen("Purchases Return;Purchases;2;returns", boxes, screen =>
            {
                // The return number is taken from the screen before the save; the checks that
                // follow find the return by it.
                entryNo = get<TextBox>(screen, "txtRetEntryNo").Text;
                get<ComboBox>(screen, "cmbCustomer").Text = supplier;
                call(screen, "g1_CellClick", get<DataGridView>(screen, "g1"), new DataGridViewCellEventArgs(0, 0));
                get<TextBox>(screen, "txtIc").Text = code + "1";
                call(screen, "txtIc_KeyUp", get<TextBox>(screen, "txtIc"), new KeyEventArgs(Keys.Enter));
                get<TextBox>(screen, "txtQy").Text = "2";
                // 2 at rate 50 is 100 before tax, and 12% of that is 12.
                get<TextBox>(screen, "txtRt").Text = "50";
                call(screen, "txtCs_KeyUp", get<TextBox>(screen, "txtRt"), new KeyEventArgs(Keys.Enter));
                call(screen, "btnReturnAdd_Click", get<Button>(screen, "btnReturnAdd"));
            });
            Assert.Equal(new List<string> { "OK.." }, boxes);
            boxes.Clear();
            // a domestic return (interState 0, as the tax procedures compare it) with no additional tax
            Assert.Equal("0;0", scalar("select interState+';'+convert(varchar,ast) from purReturnMaster where entryNo=@p0", entryNo));

            withScreen("Purchases Returns Register;VatSalesReport;2;purreturn", boxes, screen =>
            {
                // Both ends of the range are the system date, so the search covers the day the
                // return was saved.
                get<DateTimePicker>(screen, "dtpFrom").Value = CModule.systemDate.Date;
                get<DateTimePicker>(screen, "dtpTo").Value = CModule.systemDate.Date;
                call(screen, "btnPurchaseSearch_Click", get<Button>(screen, "btnPurchaseSearch"));
                DataGridView g1 = get<DataGridView>(screen, "g1");
                int row = 0;
                while (row < g1.RowCount - 1 && !entryNo.Equals(g1.Rows[row].Cells[1].Value)) row++;
                Assert.Equal(entryNo, g1.Rows[row].Cells[1].Value);
                Assert.StartsWith(supplier + " [", g1.Rows[row].Cells[3].Value.ToString());
                // The tax amount is read from the column right after the one headed "12% Purch".
                int rate = Enumerable.Range(0, g1.ColumnCount).First(c => g1.Columns[c].HeaderText == "12% Purch");
                Assert.Equal(new[] { "100.00", "12.00" }, new[] { g1.Rows[row].Cells[rate].Value.ToString(), g1.Rows[row].Cells[rate + 1].Value.ToString() });
            });
        }
    }
}
