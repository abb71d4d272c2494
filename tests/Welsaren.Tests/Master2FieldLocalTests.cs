/*
 * Drives the two-field list editor through its own event handlers against the live database. Each
 * test opens the screen through Screens.withScreen with a menu-row string and a list that the
 * asserts read as the screen's message texts. It fills text boxes, calls the click handlers by
 * name, then checks the tables with scalar queries. The local withScreen picks the SMS EVENTS list
 * before any step runs, and click selects a grid row the way a mouse click would. Names carry the
 * class-wide run suffix so they do not collide with rows left by earlier runs.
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
    /// The two-field list editor (Master2FieldLocal), opened from its menu row on the SMS EVENTS
    /// list of masters2Local: two events are added, one is edited and the other removed; a
    /// repeated event is refused with the screen's own message and an empty one adds nothing.
    /// Opened with the makers Tag, as Opening Stock's Masters opens it, a repeated maker is refused.
    /// </summary>
    public class Master2FieldLocalTests : IClassFixture<StartFixture>
    {
        StartFixture start;
        /// <summary>
        /// One three-digit suffix is shared by every test in this class for the life of the
        /// process. It runs from 100 to 998, since Next excludes its upper bound; for example, 417
        /// gives "ADMISSION 417".
        /// </summary>
        static readonly string run = new Random().Next(100, 999).ToString();

        public Master2FieldLocalTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>The listed row of an event, clicked as a user clicks it.</summary>
        static void click(Form screen, string value)
        {
            DataGridView g1 = get<DataGridView>(screen, "g1");
            // Matches on the third cell's text and skips the new-row placeholder; First throws
            // when no row matches, so a missing row fails the test here.
            DataGridViewRow row = g1.Rows.Cast<DataGridViewRow>().First(r => !r.IsNewRow && r.Cells[2].Value.ToString() == value);
            // DataGridView refuses an invisible cell as CurrentCell, so the row's first visible
            // cell is taken. The handler then gets that cell's column and the row's index, as a
            // real click would pass them.
            g1.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            call(screen, "g1_CellClick", g1, new DataGridViewCellEventArgs(g1.CurrentCell.ColumnIndex, row.Index));
        }

        static void add(Form screen, string main, string sub)
        {
            get<TextBox>(screen, "txtMainField").Text = main;
            get<TextBox>(screen, "txtSubField").Text = sub;
            // Both boxes are filled before the Add handler runs, so the handler sees the new
            // values.
            call(screen, "btnAdd_Click", get<Button>(screen, "btnAdd"));
        }

        static void withScreen(List<string> boxes, Action<Form> job)
        {
            Screens.withScreen("Masters [2 Fields];Master2FieldLocal;23;menu", boxes, screen =>
            {
                // The list is chosen before the job runs, since every caller of this helper works
                // on SMS EVENTS rows.
                get<ComboBox>(screen, "cmbDescription").Text = "SMS EVENTS";
                job(screen);
            });
        }

        [Fact]
        public void EventsAreAddedEditedAndRemoved()
        {
            // Precondition: the shared start-up must have reported Y, and its actual result
            // becomes the failure message.
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string admit = "ADMISSION " + run, discharge = "DISCHARGE " + run;
            withScreen(boxes, screen =>
            {
                add(screen, admit, "Y");
                add(screen, discharge, "N");
                // Checked in the database, not just the grid: the Y typed as the sub field of the
                // first add must be stored as fevent.
                Assert.Equal("Y", scalar("select fevent from smsevents where smsEvent=@p0", admit));

                // Clicking the row must load its stored N back into the sub field box; the edit
                // then changes it to Y.
                click(screen, discharge);
                Assert.Equal("N", get<TextBox>(screen, "txtSubField").Text);
                get<TextBox>(screen, "txtSubField").Text = "Y";
                call(screen, "btnEdit_Click", get<Button>(screen, "btnEdit"));
                Assert.Equal("Y", scalar("select fevent from smsevents where smsEvent=@p0", discharge));

                // Removal works on the selected row, so the first event is clicked first; both the
                // table and the grid must then lose it.
                click(screen, admit);
                call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                Assert.Equal("0", scalar("select count(*) from smsevents where smsEvent=@p0", admit));
                Assert.DoesNotContain(get<DataGridView>(screen, "g1").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow && r.Cells[2].Value.ToString() == admit);
            });
            // Any message other than the three expected confirmations, an error box for example,
            // fails the test even when every data check passed.
            Assert.DoesNotContain(boxes, b => b != "OK.." && b != "Delete Master Details?" && b != "Are you sure?");
        }

        /// <summary>
        /// With the list's delete minimum raised above an event's key, that event, clicked and
        /// removed, keeps its row.
        /// </summary>
        [Fact]
        public void AnEventBelowTheDeleteMinimumIsKept()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "REMINDER " + run;
            // The event is inserted directly and its key read back, so the delete minimum can be
            // set relative to it.
            scalar("insert into smsevents values(@p0,'Y')", name);
            string id = scalar("select eventId from smsevents where smsEvent=@p0", name);
            string was = scalar("select deleteMin from masters2Local where discription='SMS EVENTS'");
            // The delete minimum is set one above the key, which puts the event below it; for
            // example, key 57 gives deleteMin 58.
            scalar("update masters2Local set deleteMin=@p0 where discription='SMS EVENTS'", int.Parse(id) + 1);
            // The old deleteMin is put back in finally, so a failed step does not leave the list
            // refusing deletes for later tests.
            try
            {
                withScreen(boxes, screen =>
                {
                    click(screen, name);
                    call(screen, "btnRemove_Click", get<Button>(screen, "btnRemove"));
                });
            }
            finally { scalar("update masters2Local set deleteMin=@p0 where discription='SMS EVENTS'", int.Parse(was)); }
            // The row must survive the removal, and no OK.. box may have been shown for it.
            Assert.Equal("1", scalar("select count(*) from smsevents where smsEvent=@p0", name));
            Assert.DoesNotContain("OK..", boxes);
        }

        [Fact]
        public void ARepeatedOrEmptyEventIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string name = "BILL PAID " + run;
            string before = null;
            withScreen(boxes, screen =>
            {
                add(screen, name, "Y");
                add(screen, name, "N");
                // The count is taken after the duplicate attempt, so the final comparison measures
                // only the blank add.
                before = scalar("select count(*) from smsevents");
                // A single space stands for an empty event; an unchanged table count shows nothing
                // was inserted.
                add(screen, " ", "Y");
            });
            Assert.Equal("1", scalar("select count(*) from smsevents where smsEvent=@p0", name));
            Assert.Contains(name + " already exists", boxes);
            Assert.Equal(before, scalar("select count(*) from smsevents"));
        }

        [Fact]
        public void ARepeatedMakerIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            List<string> boxes = new List<string>();
            string code = "CPL" + run;
            // Opened through a different menu-row string, whose last part names makers, and no
            // list is picked in the combo.
            Screens.withScreen("Masters;Master2FieldLocal;0;makers", boxes, screen =>
            {
                add(screen, code, "CIPLA");
                add(screen, code, "CIPLA");
            });
            Assert.Equal("1", scalar("select count(*) from makers where code=@p0", code));
            Assert.Contains(code + " already exists", boxes);
        }
    }
}
