using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The sales register (SalesReport) from its menu row: the bills of the chosen period with
    /// their net amounts and total, for a user who may change the report date; none for a period
    /// that ends before it starts.
    /// </summary>
    public class SalesReportTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly int run = new Random().Next(100, 999);

        public SalesReportTests(StartFixture fixture)
        {
            start = fixture;
        }

        static List<string> register(DateTime from, DateTime to, List<string> totals)
        {
            List<string> rows = new List<string>();
            withScreen("Sales Report;SalesReport;3;menuNormalSales", new List<string>(), screen =>
            {
                Assert.True(get<DateTimePicker>(screen, "dtpFromDate").Enabled);
                get<DateTimePicker>(screen, "dtpFromDate").Value = from;
                get<DateTimePicker>(screen, "dtpToDate").Value = to;
                call(screen, "btnSearch_Click", get<Button>(screen, "btnSearch"));
                foreach (DataGridViewRow r in get<DataGridView>(screen, "g1").Rows)
                    if (!r.IsNewRow) rows.Add(string.Join(";", r.Cells[2].Value, r.Cells[10].Value));
                DataGridView g12 = get<DataGridView>(screen, "g12");
                totals.AddRange(g12.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            });
            return rows;
        }

        [Fact]
        public void TheRegisterListsThePeriodsBillsWithTheirTotal()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into userPermissions(userId,permissionId) select 1,permissionId from permissionss where permission='Change Date in Sales Report' and permissionId not in(select permissionId from userPermissions where userId=1)");
            DateTime day = new DateTime(2016, 1 + run % 12, 8);
            // two bills as the sales save leaves them: 250 less 10 and 100, one line each
            for (int b = 0; b < 2; b++)
            {
                value("insert into salesSub(srcId,prodId,quantity,rate,discountRs,taxRs,taxRate,utt,account,locationId) values(@p0,1,1,@p1,0,0,0,'R',1,1)", run * 10 + b + 500000, b == 0 ? 250 : 100);
                value("insert into salesMaster(srcId,accId,entryNo,cancel,salesdate,account,locationId,patientId,amount,discount,expenses,fittings,rounded,received,lmyUserId,wSale,orderNo) values(@p0,1,@p1,0,@p2,1,1,0,@p3,@p4,0,0,0,@p3,1,'N','NA')",
                    run * 10 + b + 500000, "SR" + run + b, day.AddDays(b), b == 0 ? 250 : 100, b == 0 ? 10 : 0);
            }
            List<string> totals = new List<string>();
            List<string> rows = register(day, day.AddDays(1), totals);
            Assert.Equal(new[] { "SR" + run + "0;240.00", "SR" + run + "1;100.00" }, rows.Where(r => r.StartsWith("SR" + run)));
            Assert.Contains("340.00", totals);
            Assert.DoesNotContain(register(day.AddDays(1), day, new List<string>()), r => r.StartsWith("SR" + run));
        }
    }
}
