/*
 * Drives the user accounts screen by setting its controls and invoking its click handlers by name,
 * then checks the result through the message boxes the screen raised, direct queries on the
 * employees and users tables, and fresh logins. Each test first requires the shared fixture's
 * start result to be "Y" and logs in as the admin, because the screen works on the logged-in state
 * that DbModule holds across tests. Names are suffixed with a per-run number so rows left by
 * earlier runs are unlikely to clash.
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
    /// The user accounts screen (UserManagement, Tag "fresh"), opened from its menu row: a login
    /// made there for an employee logs in, and once reset on the Reset Password tab logs in with the
    /// new password; a password typed twice differently makes none; a user without the add-user
    /// permission finds the New User page shut.
    /// </summary>
    public class UserManagementTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// A three-digit number from 100 to 998, fixed once per test process and shared by every
        /// test here. For example, 345 gives the employee "USER TEST 345", the login "u345" and the
        /// password "p345#".
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public UserManagementTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// Fills the New User page and presses Add through its handler. The employee text must
        /// match an employee row inserted beforehand, and password and retype are passed separately
        /// so the mismatch test can make them differ.
        /// </summary>
        static void newUser(Form screen, string employee, string user, string password, string retype)
        {
            get<ComboBox>(screen, "cmbEmployee").Text = employee;
            get<TextBox>(screen, "txtUsername").Text = user;
            get<TextBox>(screen, "txtPassword").Text = password;
            get<TextBox>(screen, "txtRetypePassword").Text = retype;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        /// <summary>
        /// Opens the screen from its menu row and collects any message box texts into boxes so the
        /// tests can assert on them after the screen is closed.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job) => Screens.withScreen("User Management;UserManagement;37;fresh", boxes, job);

        [Fact]
        public void ALoginMadeForAnEmployeeLogsIn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            Assert.True(new Login().logIn("admin", "a", 1));
            string employee = "USER TEST " + run;
            // The employee row is inserted straight into the table so that the screen's employee
            // list can offer it.
            scalar("insert into employees(employee,employeeNo,lastName,statusId) values(@p0,@p1,'NA',1)", employee, "U" + run);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen => newUser(screen, employee, "u" + run, "p" + run + "#", "p" + run + "#"));
            Assert.Contains("OK..", boxes);
            // The new login's accId must equal the chosen employee's employeeId, which shows the
            // login is tied to that employee and not only created.
            Assert.Equal(scalar("select employeeId from employees where employee=@p0", employee), scalar("select accId from users where usar=@p0", "u" + run));
            Assert.True(new Login().logIn("u" + run, "p" + run + "#", 1));
            // The password without its trailing "#" must fail, which shows the stored password is
            // the exact typed value.
            Assert.False(new Login().logIn("u" + run, "p" + run, 1));
            // Logs the admin back in so that later tests start from the admin's session again.
            Assert.True(new Login().logIn("admin", "a", 1));
        }

        [Fact]
        public void APasswordResetThroughItsTabLogsInAndAnUnknownUserIsNotFound()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            Assert.True(new Login().logIn("admin", "a", 1));
            string employee = "USER RESET " + run;
            scalar("insert into employees(employee,employeeNo,lastName,statusId) values(@p0,@p1,'NA',1)", employee, "R" + run);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen =>
            {
                newUser(screen, employee, "r" + run, "old" + run, "old" + run);
                // A name that cannot exist is looked up first: the label must report it invalid
                // and the reset button must stay disabled.
                get<TextBox>(screen, "txtUsername3").Text = "nobody" + run;
                call(screen, "btnSearchUser3_Click", get<Button>(screen, "btnSearchUser3"));
                Assert.Equal("Not a Valid User Name..", get<Label>(screen, "lblUserDetails3").Text);
                Assert.False(get<Button>(screen, "btnResetPwd3").Enabled);
                get<TextBox>(screen, "txtUsername3").Text = "r" + run;
                call(screen, "btnSearchUser3_Click", get<Button>(screen, "btnSearchUser3"));
                // Looking up the real login fills the label with the employee number and name and
                // enables reset.
                Assert.Equal("EmpNo:R" + run + ", Name:" + employee, get<Label>(screen, "lblUserDetails3").Text);
                Assert.True(get<Button>(screen, "btnResetPwd3").Enabled);
                call(screen, "btnResetPwd3_Click", get<Button>(screen, "btnResetPwd3"));
            });
            // After a reset the password becomes the user name itself, for example "r345" for the
            // login "r345", as both the message and the login check below show.
            Assert.Contains("OK, [r" + run + "'s Password is Reset to r" + run + "]", boxes);
            Assert.True(new Login().logIn("r" + run, "r" + run, 1));
            Assert.False(new Login().logIn("r" + run, "old" + run, 1));
            Assert.True(new Login().logIn("admin", "a", 1));
        }

        [Fact]
        public void APasswordTypedTwiceDifferentlyMakesNoLogin()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            Assert.True(new Login().logIn("admin", "a", 1));
            string employee = "USER MISMATCH " + run;
            scalar("insert into employees(employee,employeeNo,lastName,statusId) values(@p0,@p1,'NA',1)", employee, "M" + run);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen => newUser(screen, employee, "m" + run, "one" + run, "two" + run));
            Assert.Contains("Password Mismatch...", boxes);
            // count(*) comes back as the string "0", so no users row was written for the
            // mismatched pair.
            Assert.Equal("0", scalar("select count(*) from users where usar=@p0", "m" + run));
        }

        [Fact]
        public void TheNewUserPageStaysShutToAUserWithoutItsPermission()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            Assert.True(new Login().logIn("admin", "a", 1));
            // The admin's id is kept so it can be put back, because DbModule.loginUserId is shared
            // by every test in the process.
            int user = DbModule.loginUserId;
            try
            {
                // The screen is opened under the id 32000 instead of the admin's. The finally
                // block restores the real id even when the assertion fails.
                DbModule.loginUserId = 32000;
                withScreen(new List<string>(), screen => Assert.False(get<GroupBox>(screen, "gpbNewUser").Enabled));
            }
            finally { DbModule.loginUserId = user; }
        }
    }
}
