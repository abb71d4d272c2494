using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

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

        static object field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static object scalar(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, DbModule.con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        /// <summary>
        /// A ward category at 500 a day and a block with room 101: bed 1 vacant, bed 2 occupied,
        /// bed 3 under cleaning. The names end with tag.
        /// </summary>
        static string seed()
        {
            string tag = (DateTime.Now.Ticks / 10000 % 10000000).ToString();
            scalar("insert into itemsGroup(itemGroup,igCode) values(@p0,@p0)", "WARD " + tag);
            object catId = scalar("select igId from itemsGroup where itemGroup=@p0", "WARD " + tag);
            scalar("insert into roomcategories(categoryId,category,rent,treatment) values(@p0,@p1,500,'N')", catId, "WARD " + tag);
            scalar("insert into blocks(block) values(@p0)", "BLOCK " + tag);
            object blockId = scalar("select blockId from blocks where block=@p0", "BLOCK " + tag);
            scalar("insert into rooms(roomNo,blockId,categoryId) values('101',@p0,@p1)", blockId, catId);
            object roomId = scalar("select roomId from rooms where blockId=@p0", blockId);
            scalar("insert into beds(roomId,bedNo,vacant) values(@p0,'1','Y')", roomId);
            scalar("insert into beds(roomId,bedNo,vacant) values(@p0,'2','N')", roomId);
            scalar("insert into beds(roomId,bedNo,vacant) values(@p0,'3','C')", roomId);
            return tag;
        }

        static string vacant(string tag, string bedNo)
        {
            return scalar("select b.vacant from beds b join rooms r on b.roomId=r.roomId join blocks bl on r.blockId=bl.blockId where bl.block=@p0 and b.bedNo=@p1", "BLOCK " + tag, bedNo).ToString();
        }

        static Button[] board(Form f, string tag, string status)
        {
            ((ComboBox)field(f, "cmbBlock")).Text = "BLOCK " + tag;
            ((ComboBox)field(f, "cmbCategory")).Text = "WARD " + tag;
            ((ComboBox)field(f, "cmbStatus")).Text = status;
            call(f, "btnSearch_Click", field(f, "btnSearch2"), EventArgs.Empty);
            return ((Button[])field(f, "btnBed")).Where(b => b.Visible).ToArray();
        }

        [Fact]
        public void ACleaningBedClickedOnTheCleaningBoardBecomesVacant()
        {
            Assert.Equal("Y", start.startResult);
            string t = seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = main.openForm(scalar("select formName from menubar where formName like '%;RoomAllotmentSearchVisual;%;Cleaning'").ToString());
                Assert.NotNull(f);
                Button[] beds = board(f, t, "-Select One-");
                Assert.Equal(new[] { "1/101", "2/101", "3/101" }, beds.Select(b => b.Text.Split('\n')[0]).ToArray());
                Assert.Equal(new[] { Color.LightGreen, Color.LightPink, Color.LightYellow }, beds.Select(b => b.BackColor).ToArray());
                Assert.Contains("Rs. 500/-", beds[0].Text);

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
                Form f = main.openForm(scalar("select formName from menubar where formName like '%;RoomAllotmentSearchVisual;%;menu'").ToString());
                Assert.NotNull(f);
                Button[] occupied = board(f, t, "Occupied");
                Assert.Single(occupied);
                Assert.StartsWith("2/101", occupied[0].Text);

                Button[] cleaning = board(f, t, "Claeaning");
                Assert.Single(cleaning);
                cleaning[0].PerformClick();
                Assert.Equal("C", vacant(t, "3"));
                f.Close();
                main.Close();
            }
        }
    }
}
