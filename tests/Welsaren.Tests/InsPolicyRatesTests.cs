/*
 * Exercises the insurance policy rates screen with two companies and two insurance services whose
 * names carry a per-run random suffix. seed() puts those rows in once. The helpers click grid
 * rows, type rates through the rate box's enter and leave handlers, and fill a policy's company,
 * card and calculation, each by calling the screen's handlers as user input would. rateOf() reads
 * a stored rate back through the policy tables and gives null when none is saved. One test saves,
 * reloads, edits and removes policies; the other checks that three refused saves leave the policy
 * count unchanged.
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
    /// The policy rates (InsPolicyRates), opened from its menu row: two companies' policies are
    /// saved with rates for the services open to insurance, shown again when picked, one edited
    /// and then removed; a rate left empty, a repeated company and card, and a policy with no
    /// company are refused.
    /// </summary>
    [Collection("Start")]
    public class InsPolicyRatesTests
    {
        StartFixture start;
        /// <summary>
        /// Random.Next(100, 999) yields 100 to 998; being static, one value serves both tests, so
        /// they share seed()'s rows.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();
        static readonly string[] companies = { "STAR HEALTH " + run, "UNITED INSURANCE " + run };
        static readonly string[] services = { "ECG " + run, "X-RAY CHEST " + run };

        public InsPolicyRatesTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// The companies and the services open to insurance, as their own screens leave them.
        /// </summary>
        static void seed()
        {
            // Returns at once when the first company already exists, so only the first call with a
            // given suffix inserts anything.
            if (scalar("select count(*) from sponserCompanies where companyName=@p0", companies[0]) != "0") return;
            foreach (string c in companies)
                scalar("insert into sponserCompanies(companyName) values(@p0)", c);
            foreach (string s in services)
            {
                // Each service is added at amount 200 with typeId 1 and then listed in
                // insuranceServices, the rows the rate grid g2 offers.
                scalar("insert into services(serviceName,amount,typeId) values(@p0,200,1)", s);
                scalar("insert into insuranceServices(serviceId,typeId) select serviceId,1 from services where serviceName=@p0", s);
            }
        }

        /// <summary>The row named name in grid g (name in column 2), clicked as a user clicks it.</summary>
        static void click(Form screen, string g, string name)
        {
            DataGridView grid = get<DataGridView>(screen, g);
            // First throws when no row's column 2 equals the name, failing the test there; null
            // cells are skipped.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value != null && r.Cells[2].Value.ToString() == name);
            // Setting CurrentCell first makes the grid's selection match the row named in the
            // event args, as a real click would.
            grid.CurrentCell = row.Cells[2];
            call(screen, g + "_CellClick", grid, new DataGridViewCellEventArgs(2, row.Index));
        }

        /// <summary>A service's rate typed into the rate box, which leaves it in the list.</summary>
        static void rate(Form screen, string service, string amount)
        {
            click(screen, "g2", service);
            TextBox txtRate = get<TextBox>(screen, "txtRate");
            // Setting Text alone runs neither handler, so enter and leave are called around it as
            // focus moving in and out would.
            call(screen, "txtRate_Enter", txtRate);
            txtRate.Text = amount;
            call(screen, "txtRate_Leave", txtRate);
        }

        static void policy(Form screen, string company, string card)
        {
            get<ComboBox>(screen, "cmbCompany").Text = company;
            get<ComboBox>(screen, "cmbCard").Text = card;
            get<ComboBox>(screen, "cmbCalculation").Text = "ON SERVICE";
        }

        static string rateOf(string company, string card, string service)
        {
            // Follows rate to policy, company, card, insurance service and service; with no
            // matching policySub row the result is null, which the tests rely on.
            return scalar("select ps.rate from policySub ps join policyMaster p on ps.pmId=p.pmId join sponserCompanies s on p.companyId=s.insId join cards c on p.cardId=c.cardId " +
                "join insuranceServices i on ps.insId=i.ssId join services v on i.serviceId=v.serviceId where s.companyName=@p0 and c.fCard=@p1 and v.serviceName=@p2", company, card, service);
        }

        /// <summary>
        /// Opens the screen by its fixed form name instead of a menubar look-up.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job) => Screens.withScreen("Insurance Policy Rates;InsPolicyRates;33;menu", boxes, job);

        [Fact]
        public void PoliciesAreSavedShownAgainEditedAndRemoved()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed();
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                policy(screen, companies[0], "GOLD");
                rate(screen, services[0], "150");
                rate(screen, services[1], "300.5");
                // The same add handler serves saving and editing; here btnOk is the sender, making
                // a new policy, while the edit below passes btnEdit.
                call(screen, "btnAdd_Click", get<Button>(screen, "btnOk"));
                policy(screen, companies[1], "SILVER");
                rate(screen, services[1], "250");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnOk"));
            });
            // Both saves must report "OK..", the rate 300.5 must be kept as typed, and the second
            // company's SILVER policy, never rated for the first service, must have no row for it.
            Assert.Equal(2, boxes.Count(b => b == "OK.."));
            Assert.Equal("150", rateOf(companies[0], "GOLD", services[0]));
            Assert.Equal("300.5", rateOf(companies[0], "GOLD", services[1]));
            Assert.Equal("250", rateOf(companies[1], "SILVER", services[1]));
            Assert.Null(rateOf(companies[1], "SILVER", services[0]));

            withScreen(boxes, screen =>
            {
                // Clicking the company in g1 must reload its card, show its service's rate in
                // column 3 of g2 and enable Edit.
                click(screen, "g1", companies[1]);
                Assert.Equal("SILVER", get<ComboBox>(screen, "cmbCard").Text);
                DataGridView g2 = get<DataGridView>(screen, "g2");
                DataGridViewRow row = g2.Rows.Cast<DataGridViewRow>().First(r => r.Cells[2].Value != null && r.Cells[2].Value.ToString() == services[1]);
                Assert.Equal("250", row.Cells[3].Value.ToString());
                Assert.True(get<Button>(screen, "btnEdit").Enabled);

                rate(screen, services[1], "275");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnEdit"));
            });
            Assert.Equal("275", rateOf(companies[1], "SILVER", services[1]));

            withScreen(boxes, screen =>
            {
                click(screen, "g1", companies[1]);
                // Removing the picked policy must delete its rates and its policyMaster row, as
                // the two queries after the screen check.
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
            });
            Assert.Contains("OK, Removed..", boxes);
            Assert.Null(rateOf(companies[1], "SILVER", services[1]));
            Assert.Equal("0", scalar("select count(*) from policyMaster p join sponserCompanies s on p.companyId=s.insId where s.companyName=@p0", companies[1]));
        }

        [Fact]
        public void AnEmptyRateARepeatedCardOrNoCompanyIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            seed();
            List<string> boxes = new List<string>();
            // The policy count taken here must be the same after both refused saves on the first
            // screen.
            string before = scalar("select count(*) from policyMaster");
            withScreen(boxes, screen =>
            {
                policy(screen, companies[1], "GOLD");
                // An empty rate is refused with "No Services Selected in the Lower List.." and the
                // rate box reset to 0.00.
                rate(screen, services[0], "");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnOk"));
                Assert.Equal("0.00", get<TextBox>(screen, "txtRate").Text);

                rate(screen, services[0], "120");
                // With a rate now given, the placeholder company alone is refused as a missing
                // compulsory entry.
                get<ComboBox>(screen, "cmbCompany").Text = "-Select One-";
                call(screen, "btnAdd_Click", get<Button>(screen, "btnOk"));
            });
            Assert.Equal(before, scalar("select count(*) from policyMaster"));
            Assert.Contains("No Services Selected in the Lower List..", boxes);
            Assert.Contains("Check  Compulsory Entries", boxes);

            withScreen(boxes, screen =>
            {
                policy(screen, companies[0], "SILVER");
                rate(screen, services[0], "90");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnOk"));
                // The same company and card again: the second save is refused as a duplicate pair
                // and the stored rate stays 90.
                policy(screen, companies[0], "SILVER");
                rate(screen, services[0], "95");
                call(screen, "btnAdd_Click", get<Button>(screen, "btnOk"));
            });
            Assert.Equal("90", rateOf(companies[0], "SILVER", services[0]));
            Assert.Contains("Duplicate Company & Card Pair.. [Same Card/Policy Name not allowed at a time for a Company..]", boxes);
        }
    }
}
