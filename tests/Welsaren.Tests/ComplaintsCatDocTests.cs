/*
 * Opens the complaint screen directly with a Tag naming a new department, calls its Add and OK
 * handlers, and checks the ordered messages and the saved rows.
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
    /// The complaint list, opened as the help centre's "New Complaints" link opens it: an empty
    /// entry is refused, a new complaint is added and listed, the same again refused; ticked on the
    /// department page it is saved as the department's own (complaintCatDoc, ftype C).
    /// </summary>
    [Collection("Start")]
    public class ComplaintsCatDocTests
    {
        StartFixture start;
        /// <summary>
        /// Random suffix from 100 to 998, so each run adds a new complaint and department.
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public ComplaintsCatDocTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void ComplaintIsAddedListedAndGivenToADeptAndARepeatOrEmptyOneRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string entry = "EAR PAIN " + run, dept = "ENT CC" + run;
            // The department is created first, so the screen can be opened for it and the saved
            // link found by name.
            value("insert into categories(category) values(@p0)", dept);
            List<string> boxes = answering(() =>
            {
                using (ComplaintsCatDoc screen = new ComplaintsCatDoc())
                {
                    // Semicolon-separated opening values; the department name is the fourth field,
                    // and the same name is used in the final join.
                    screen.Tag = "0;COMPLAINT LIST;A;" + dept + ";-Select One-";
                    screen.Show();
                    TextBox txtEntry = get<TextBox>(screen, "txtEntry");
                    // Add is called first with the box still empty, which gives the first expected
                    // message.
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                    // Typed in lower case, yet the listed row must match the upper-case entry, so
                    // the entry is saved in upper case.
                    txtEntry.Text = entry.ToLower();
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
                    Assert.Contains(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => r.Cells[2].Value.ToString() == entry);
                    txtEntry.Text = entry;
                    call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));

                    // Ticks column 2 of the department page's row whose column 1 is the complaint.
                    get<DataGridView>(screen, "g2").Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == entry).Cells[2].Value = true;
                    call(screen, "btnOk_Click", get<Button>(screen, "btnOk"));
                }
            });
            // The whole message sequence, in order: empty, added, duplicate, then OK saving the
            // department link.
            Assert.Equal(new[] { "Check Compulsory Entries", "OK..", "Duplicate Entry..", "OK.." }, boxes);
            Assert.Equal("1", scalar("select count(*) from complaints where complaint=@p0", entry));
            Assert.Equal("1", scalar("select count(*) from complaintCatDoc d join complaints c on d.complaintId=c.complaintId join categories g on d.catDocId=g.categoryId " +
                "where c.complaint=@p0 and g.category=@p1 and d.ftype='C'", entry, dept));
        }
    }
}
