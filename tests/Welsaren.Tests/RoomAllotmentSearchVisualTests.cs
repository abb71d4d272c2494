/*
 * Seeds a room with three beds flagged Y, N and C, opens the bed board from its cleaning or
 * read-only menu row, and drives its search and bed buttons. seed writes the rows, and board fills
 * the block, category and status boxes, runs the search handler and returns the visible buttons of
 * the screen's btnBed array. vacant reads a bed's flag back from the database. The tests compare
 * button text and colour with the seeded flags, check that a click turns a C bed to Y only in the
 * cleaning mode, and check that with 40 beds the legend and links stay inside the tab page.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The bed board (RoomAllotmentSearchVisual), opened from its menu rows: a block's beds in
    /// their colours, the status filter, and a bed under cleaning marked vacant by a click in the
    /// cleaning mode and left as it is on the read-only board.
    /// </summary>
    [Collection("Start")]
    public class RoomAllotmentSearchVisualTests
    {
        StartFixture start;

        public RoomAllotmentSearchVisualTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A ward category at 500 a day and a block with room 101: bed 1 vacant, bed 2 occupied,
        /// bed 3 under cleaning. The names end with tag.
        /// </summary>
        static string seed()
        {
            // Milliseconds since the tick epoch, cut to seven digits, make the block and ward
            // names of this run distinct from those of other runs.
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            value("insert into itemsGroup(itemGroup,igCode) values(@p0,@p0)", "WARD " + tag);
            object catId = value("select igId from itemsGroup where itemGroup=@p0", "WARD " + tag);
            value("insert into roomcategories(categoryId,category,rent,treatment) values(@p0,@p1,500,'N')", catId, "WARD " + tag);
            value("insert into blocks(block) values(@p0)", "BLOCK " + tag);
            object blockId = value("select blockId from blocks where block=@p0", "BLOCK " + tag);
            value("insert into rooms(roomNo,blockId,categoryId) values('101',@p0,@p1)", blockId, catId);
            object roomId = value("select roomId from rooms where blockId=@p0", blockId);
            value("insert into beds(roomId,bedNo,vacant) values(@p0,'1','Y')", roomId);
            value("insert into beds(roomId,bedNo,vacant) values(@p0,'2','N')", roomId);
            value("insert into beds(roomId,bedNo,vacant) values(@p0,'3','C')", roomId);
            return tag;
        }

        static string vacant(string tag, string bedNo)
        {
            // The bed is found through its room and the tagged block name, since bed numbers
            // repeat across rooms and runs.
            return value("select b.vacant from beds b join rooms r on b.roomId=r.roomId join blocks bl on r.blockId=bl.blockId where bl.block=@p0 and b.bedNo=@p1", "BLOCK " + tag, bedNo).ToString();
        }

        /// <summary>
        /// The category box is set as well as the block, so the search returns only this run's
        /// ward. Only visible buttons are returned, because the btnBed array may hold buttons that
        /// the search left hidden.
        /// </summary>
        static Button[] board(Form f, string tag, string status)
        {
            ((ComboBox)get<object>(f, "cmbBlock")).Text = "BLOCK " + tag;
            ((ComboBox)get<object>(f, "cmbCategory")).Text = "WARD " + tag;
            ((ComboBox)get<object>(f, "cmbStatus")).Text = status;
            // The search handler is btnSearch_Click, called here with btnSearch2 as sender.
            invoke(f, "btnSearch_Click", get<object>(f, "btnSearch2"), EventArgs.Empty);
            return ((Button[])get<object>(f, "btnBed")).Where(b => b.Visible).ToArray();
        }

        [Fact]
        public void ACleaningBedClickedOnTheCleaningBoardBecomesVacant()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The menu row ending in "Cleaning" opens the board in the mode where a bed click
                // changes the bed.
                Form f = main.openForm(value("select formName from menubar where formName like '%;RoomAllotmentSearchVisual;%;Cleaning'").ToString());
                Assert.NotNull(f);
                // With "-Select One-" as the status, all three beds come back.
                Button[] beds = board(f, t, "-Select One-");
                // The first line of each button's text is bed/room, listed in bed order.
                Assert.Equal(new[] { "1/101", "2/101", "3/101" }, beds.Select(b => b.Text.Split('\n')[0]).ToArray());
                // The colours follow the flags: Y light green, N light pink, C light yellow.
                Assert.Equal(new[] { Color.LightGreen, Color.LightPink, Color.LightYellow }, beds.Select(b => b.BackColor).ToArray());
                // The vacant bed's text shows the category's rent of 500.
                Assert.Contains("Rs. 500/-", beds[0].Text);

                // Clicking the C bed writes Y to the database and repaints the button light green.
                beds[2].PerformClick();
                Assert.Equal("Y", vacant(t, "3"));
                Assert.Equal(Color.LightGreen, beds[2].BackColor);
                f.Close();
                main.Close();
            }
        }

        [Fact]
        public void TheReadOnlyBoardFiltersByStatusAndAClickChangesNoBed()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The menu row ending in "menu" opens the read-only board.
                Form f = main.openForm(value("select formName from menubar where formName like '%;RoomAllotmentSearchVisual;%;menu'").ToString());
                Assert.NotNull(f);
                Button[] occupied = board(f, t, "Occupied");
                Assert.Single(occupied);
                Assert.StartsWith("2/101", occupied[0].Text);

                // "Claeaning" is the status text that selects bed 3, the only bed flagged C.
                Button[] cleaning = board(f, t, "Claeaning");
                Assert.Single(cleaning);
                cleaning[0].PerformClick();
                // On the read-only board, a click leaves the flag at C.
                Assert.Equal("C", vacant(t, "3"));
                f.Close();
                main.Close();
            }
        }

        /// <summary>
        /// A block of 40 beds and the board searched again: the legend and the links below the beds
        /// lie whole on the page.
        /// </summary>
        [Fact]
        public void TheLegendAndLinksStayOnThePage()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            // Extra beds in the same room add more buttons, pushing the controls below them
            // further down.
            object roomId = value("select r.roomId from rooms r join blocks b on r.blockId=b.blockId where b.block=@p0", "BLOCK " + t);
            // Beds 4 to 40 are added as vacant, making 40 in the room.
            for (int n = 4; n <= 40; n++) value("insert into beds(roomId,bedNo,vacant) values(@p0,@p1,'Y')", roomId, n.ToString());
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = main.openForm(value("select formName from menubar where formName like '%;RoomAllotmentSearchVisual;%;menu'").ToString());
                TabPage page = get<TabPage>(f, "tabPage1");
                // The board is searched twice, all beds and then occupied only, so the layout is
                // also checked after a second search that shows fewer beds.
                foreach (string status in new[] { "-Select One-", "Occupied" })
                {
                    board(f, t, status);
                    // Each control's bottom edge must lie within the page's client height; the
                    // failure message gives its bounds and the page size.
                    foreach (string c in new[] { "lblVaccant", "lblOccupied", "lblCleaning", "lnkUpdate", "lnkNext" })
                        Assert.True(get<Control>(f, c).Bottom <= page.ClientSize.Height, c + " " + get<Control>(f, c).Bounds + " on " + page.ClientSize);
                }
                f.Close();
                main.Close();
            }
        }
    }
}
