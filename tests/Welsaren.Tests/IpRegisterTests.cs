/*
 * Drives the IP register screen through its search handler and checks what its two grids list.
 * Each test waits for the shared start fixture, seeds data through RoomAllotmentSearchTests.seed,
 * and opens the screen from its menubar row inside a shown MainForm. The tests then set text boxes
 * and call cmdSearch_Click directly. The local rows helper turns each grid into one "|"-joined
 * string per row, which is what the assertions read.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// The IP register (IpRegister), opened from its menu row: a search by name lists a patient's
    /// stay and its room stays; an IP number picks that stay alone, and an unknown one lists neither;
    /// a search after an empty one lists every stay.
    /// </summary>
    [Collection("Start")]
    public class IpRegisterTests
    {
        StartFixture start;

        public IpRegisterTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// The last grid row is always dropped. With RowCount 3 the result holds rows 0 and 1. With
        /// RowCount 0, Math.Max keeps the count at 0 rather than -1, which Enumerable.Range would
        /// reject. A null cell becomes "", so the columns in the joined string stay in place.
        /// </summary>
        static string[] rows(DataGridView g)
        {
            return Enumerable.Range(0, Math.Max(0, g.RowCount - 1))
                .Select(r => string.Join("|", g.Rows[r].Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()))).ToArray();
        }

        [Fact]
        public void AStayIsFoundByNameAndByIpNumberWithItsRoomStay()
        {
            Assert.Equal("Y", start.startResult);
            // t is the suffix that seed returns; every name and number built below ends with it.
            string t = RoomAllotmentSearchTests.seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The screen is found by its menubar row, whose formName contains ";IpRegister;",
                // and is opened the way the menu opens it.
                Form f = main.openForm(value("select formName from menubar where formName like '%;IpRegister;%'").ToString());
                Assert.NotNull(f);
                TextBox patientNo = (TextBox)get<object>(f, "txtPatientNo");
                TextBox ipNo = (TextBox)get<object>(f, "txtIpNo");
                DataGridView g1 = (DataGridView)get<object>(f, "g1");
                DataGridView g2 = (DataGridView)get<object>(f, "g2");

                // The patient number is cleared first: the second test shows that its prefilled
                // value makes a search list nothing.
                patientNo.Text = "";
                ((TextBox)get<object>(f, "txtPatient")).Text = "BINA " + t;
                invoke(f, "cmdSearch_Click", get<object>(f, "cmdSearch"), EventArgs.Empty);
                string[] found = rows(g1);
                Assert.Single(found);
                // The row begins with serial 1, then PB+t, IB+t and the patient's name.
                Assert.StartsWith("1|PB" + t + "|IB" + t + "|BINA " + t + "|", found[0]);
                string[] stays = rows(g2);
                Assert.Single(stays);
                Assert.Contains("|101-2|BLOCK " + t + "|WARD " + t + "|", stays[0]);

                ((TextBox)get<object>(f, "txtPatient")).Text = "";
                // The name is cleared so that only the IP number filters the search.
                ipNo.Text = "IA" + t;
                invoke(f, "cmdSearch_Click", get<object>(f, "cmdSearch"), EventArgs.Empty);
                found = rows(g1);
                Assert.Single(found);
                Assert.Contains("|IA" + t + "|ANIL " + t + "|", found[0]);

                ipNo.Text = "IX" + t;
                invoke(f, "cmdSearch_Click", get<object>(f, "cmdSearch"), EventArgs.Empty);
                // The check is that no row carries this run's suffix, so rows without t may still
                // be listed.
                Assert.DoesNotContain(rows(g1), r => r.Contains(t));
                f.Close();
                main.Close();
            }
        }

        /// <summary>The first search, with the patient number's prefill, lists nothing; cleared, the next search in the same window lists every stay.</summary>
        [Fact]
        public void ASearchAfterAnEmptyOneListsEveryStay()
        {
            Assert.Equal("Y", start.startResult);
            RoomAllotmentSearchTests.seed();
            using (MainForm main = new MainForm())
            {
                main.Show();
                Form f = main.openForm(value("select formName from menubar where formName like '%;IpRegister;%'").ToString());
                DataGridView g1 = (DataGridView)get<object>(f, "g1");
                invoke(f, "cmdSearch_Click", get<object>(f, "cmdSearch"), EventArgs.Empty);
                Assert.Empty(rows(g1));
                ((TextBox)get<object>(f, "txtPatientNo")).Text = "";
                invoke(f, "cmdSearch_Click", get<object>(f, "cmdSearch"), EventArgs.Empty);
                // Both counts are compared as strings: the grid must list as many rows as
                // ipRegister holds.
                Assert.Equal(value("select count(*) from ipRegister").ToString(), rows(g1).Length.ToString());
                f.Close();
                main.Close();
            }
        }
    }
}
