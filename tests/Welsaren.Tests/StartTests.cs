using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Welsaren.Tests
{
    /// <summary>
    /// Runs the program's start once on the fresh database that .ci/run loads from db/, and
    /// keeps what the database held right after it.
    /// </summary>
    public class StartFixture
    {
        public string startResult;
        public List<string> afterFirstStart;

        public StartFixture()
        {
            Program.setCulture();
            startResult = closingDialogs(Program.start);
            if (startResult.Equals("Y")) afterFirstStart = StartTests.snapshot();
        }

        /// <summary>
        /// Runs the start; a message box that it shows would wait for a click, so each one is
        /// closed and its text added to the result.
        /// </summary>
        public static string closingDialogs(System.Func<string> start)
        {
            List<string> dialogs = new List<string>();
            HashSet<Form> closed = new HashSet<Form>();
            bool running = true;
            Thread closer = new Thread(delegate ()
            {
                while (running)
                {
                    Thread.Sleep(500);
                    List<Form> open = new List<Form>();
                    try
                    {
                        foreach (Form f in Application.OpenForms) if (f.Modal && closed.Add(f)) open.Add(f);
                    }
                    catch (System.InvalidOperationException) { continue; }
                    foreach (Form f in open)
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lock (dialogs) dialogs.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
                        f.BeginInvoke(new MethodInvoker(f.Close));
                    }
                }
            });
            closer.IsBackground = true;
            closer.Start();
            string result = start();
            running = false;
            closer.Join();
            return dialogs.Count == 0 ? result : result + " [message boxes: " + string.Join(" | ", dialogs) + "]";
        }
    }

    /// <summary>
    /// The test classes that need the started program join this collection, so that the start
    /// runs once, on the fresh database, before any of them.
    /// </summary>
    [CollectionDefinition("Start")]
    public class StartCollection : ICollectionFixture<StartFixture> { }

    [Collection("Start")]
    public class StartTests
    {
        StartFixture start;

        public StartTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// The tables, columns, procedures, registry rows and menu rows, one line each.
        /// </summary>
        public static List<string> snapshot()
        {
            List<string> rows = new List<string>();
            string[] queries = {
                "select TABLE_NAME + '.' + COLUMN_NAME from INFORMATION_SCHEMA.COLUMNS",
                "select ROUTINE_NAME from INFORMATION_SCHEMA.ROUTINES",
                "select fentry + '=' + isnull(entryValue,'') from registryTable",
                "select convert(varchar,displayOrder) + ':' + isnull(formName,'') from menubar" };
            // userpermissions is left out: every start grants it afresh from permissionss before
            // the steps run, so the first start grants what was there before the steps added theirs.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = DbModule.con;
            foreach (string query in queries)
            {
                cmd.CommandText = query;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read()) rows.Add(dr[0].ToString().ToLower());
                }
            }
            rows.Sort();
            return rows;
        }

        [Fact]
        public void StartRunsTheWholeUpgradeChainAndTheAdministratorLogsIn()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            // The last steps of the chain leave their markers.
            Assert.Contains("configureddatafn48=1", start.afterFirstStart);
            Assert.Contains("configureddatafn49=1", start.afterFirstStart);
            Assert.Contains(start.afterFirstStart, r => r.StartsWith("itemlistqryver879="));

            Login login = new Login();
            Assert.True(login.logIn("admin", "a", 1));
            Assert.Equal(1, DbModule.loginUserId);
            Assert.Equal(1, DbModule.loginLocationId);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            DbModule.loginUserId = 0;
            Login login = new Login();
            Assert.False(login.logIn("admin", "b", 1));
            Assert.Equal(0, DbModule.loginUserId);
        }

        [Fact]
        public void SecondStartLeavesTheDatabaseAsTheFirst()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string again = StartFixture.closingDialogs(DbModule.initialiseDbNcreateUserPermissionsNsetCompanyCap);
            Assert.False(again.Equals("N") || again.StartsWith("Q") || again.Contains("[message boxes:"), again);
            Assert.Equal(start.afterFirstStart, snapshot());
        }

        /// <summary>
        /// A step of the upgrade outside its blocks' transactions that fails (the blood groups' table made again
        /// where the patients keep its column) is reported, not taken for done.
        /// </summary>
        [Fact]
        public void AFailedUpgradeStepOutsideTheBlocksIsReported()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            SqlCommand cmd = new SqlCommand("drop table bloodGroup", DbModule.con);
            cmd.ExecuteNonQuery();
            string result = (string)typeof(DbModule).GetMethod("configureDatabase21", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // the batch made the table and its rows again before the column stopped it
            cmd.CommandText = "select count(*) from bloodGroup";
            Assert.Equal(3, (int)cmd.ExecuteScalar());
            Assert.StartsWith("Q", result);
        }

        /// <summary>
        /// A step that cannot begin its transaction (one is already open on the program's
        /// connection) reports it, not taken for done.
        /// </summary>
        [Fact]
        public void AnUpgradeStepThatCannotBeginItsTransactionIsReported()
        {
            Assert.True(start.startResult.Equals("Y"), start.startResult);
            string step14, step22, step24, step38, step48;
            SqlTransaction open = DbModule.con.BeginTransaction();
            try
            {
                step14 = (string)typeof(DbModule).GetMethod("configureDatabase14", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                step22 = DbModule2.configureDatabase22();
                step24 = DbModule2.configureDatabase24();
                step38 = StartFixture.closingDialogs(() => DbModule3.configureDatabase38("Y", "Y", "Y", "Y", "Y", "Y"));
                step48 = StartFixture.closingDialogs(() => DbModule3.configureDatabase48("configuredDatafn48"));
            }
            finally
            {
                open.Rollback();
            }
            Assert.StartsWith("Q", step14);
            Assert.StartsWith("Q", step22);
            Assert.StartsWith("Q", step24);
            Assert.StartsWith("Q", step38);
            Assert.StartsWith("Q", step48);
        }
    }
}
