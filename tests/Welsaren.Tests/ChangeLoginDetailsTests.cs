using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Masters > Change Login Details (UserManagement in the mode its Load leaves to the login
    /// change alone), opened from its menu row: only that group is enabled; a login's name and
    /// password changed on its old ones log in, the old ones no longer; a wrong old password changes
    /// nothing.
    /// </summary>
    public class ChangeLoginDetailsTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        static readonly string run = new Random().Next(100, 999).ToString();

        public ChangeLoginDetailsTests(StartFixture fixture)
        {
            start = fixture;
        }

        static void change(Form f, string oldName, string oldPassword, string newName, string newPassword)
        {
            get<TextBox>(f, "txtOldUsername").Text = oldName;
            get<TextBox>(f, "txtOldPassword").Text = oldPassword;
            get<TextBox>(f, "txtNewUsername").Text = newName;
            get<TextBox>(f, "txtNewPassword").Text = newPassword;
            get<TextBox>(f, "txtRetypeNewPassword").Text = newPassword;
            call(f, "btnOk_Click", get<Button>(f, "btnOk"));
        }

        [Fact]
        public void ALoginsNameAndPasswordAreChangedAndLogIn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            value("insert into users(usar,pazword,accId) values(@p0,@p1,0)", "cl" + run, Convert.ToBase64String(DbModule.Encryption("old" + run, DbModule.key)));
            string row = scalar("select formName from menubar where subMenuA='Change Login Details'");
            Assert.Equal("11", scalar("select convert(varchar,permissionId) from menubar where subMenuA='Change Login Details'"));
            List<string> boxes = new List<string>();
            withScreen(row, boxes, f =>
            {
                Assert.True(get<GroupBox>(f, "gpbEditUser").Enabled);
                Assert.False(get<GroupBox>(f, "gpbNewUser").Enabled);
                change(f, "cl" + run, "wrong", "cm" + run, "new" + run);
                Assert.Equal("Invalid Username/Password", boxes.Last());
                change(f, "cl" + run, "old" + run, "cm" + run, "new" + run);
                Assert.Equal("OK...", boxes.Last());
            });
            Assert.True(new Login().logIn("cm" + run, "new" + run, 1));
            Assert.False(new Login().logIn("cl" + run, "old" + run, 1));
            Assert.True(new Login().logIn("admin", "a", 1));
        }
    }
}
