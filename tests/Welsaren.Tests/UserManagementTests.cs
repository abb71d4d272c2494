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
    /// The user accounts screen (UserManagement, Tag "fresh"), opened from its menu row: a login
    /// made there for an employee logs in; a password typed twice differently makes none.
    /// </summary>
    public class UserManagementTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public UserManagementTests(StartFixture fixture)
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

        static void call(object form, string method, object sender)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, EventArgs.Empty });
        }

        /// <summary>
        /// Opens the screen from its menu row inside the main window; the message boxes that come
        /// up are answered Yes, closed and their texts kept in boxes.
        /// </summary>
        static void withScreen(List<string> boxes, Action<Form> job)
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
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form screen = main.openForm("User Management;UserManagement;37;fresh");
                Assert.NotNull(screen);
                job(screen);
                screen.Close();
            }
            closer.Stop();
        }

        static void newUser(Form screen, string employee, string user, string password, string retype)
        {
            get<ComboBox>(screen, "cmbEmployee").Text = employee;
            get<TextBox>(screen, "txtUsername").Text = user;
            get<TextBox>(screen, "txtPassword").Text = password;
            get<TextBox>(screen, "txtRetypePassword").Text = retype;
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        [Fact]
        public void ALoginMadeForAnEmployeeLogsIn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            Assert.True(new Login().logIn("admin", "a", 1));
            string employee = "USER TEST " + run;
            scalar("insert into employees(employee,employeeNo,lastName,statusId) values(@p0,@p1,'NA',1)", employee, "U" + run);
            List<string> boxes = new List<string>();
            withScreen(boxes, screen => newUser(screen, employee, "u" + run, "p" + run + "#", "p" + run + "#"));
            Assert.Contains("OK..", boxes);
            Assert.Equal(scalar("select employeeId from employees where employee=@p0", employee), scalar("select accId from users where usar=@p0", "u" + run));
            Assert.True(new Login().logIn("u" + run, "p" + run + "#", 1));
            Assert.False(new Login().logIn("u" + run, "p" + run, 1));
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
            Assert.Equal("0", scalar("select count(*) from users where usar=@p0", "m" + run));
        }
    }
}
