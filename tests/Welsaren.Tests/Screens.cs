using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Welsaren.Tests
{
    /// <summary>
    /// What the screen tests share: SQL on the program's own connection, the screens' non-public
    /// controls and handlers, and a screen opened from its menu row with its message boxes answered.
    /// </summary>
    public static class Screens
    {
        const BindingFlags members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>The first value of the SQL's first row (null for none or NULL); values go in as @p0, @p1, ...</summary>
        public static object value(string sql, params object[] values)
        {
            using (SqlCommand cmd = new SqlCommand(sql, DbModule.con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                object o = cmd.ExecuteScalar();
                return o == DBNull.Value ? null : o;
            }
        }

        /// <summary>The same as text.</summary>
        public static string scalar(string sql, params object[] values)
        {
            object o = value(sql, values);
            return o == null ? null : o.ToString();
        }

        public static T get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, members).GetValue(form);
        }

        /// <summary>Runs an event handler of the screen as its control would.</summary>
        public static void call(object form, string method, object sender, EventArgs e = null)
        {
            invoke(form, method, sender, e ?? EventArgs.Empty);
        }

        public static object invoke(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, members).Invoke(o, args);
        }

        /// <summary>
        /// Runs the job while a timer answers each message box (a modal form) and keeps its text
        /// (Mono's message box holds it in msgbox_text; another modal form gives its title).
        /// </summary>
        public static List<string> answering(Action job, DialogResult answer = DialogResult.Yes)
        {
            List<string> boxes = new List<string>();
            answering(boxes, job, answer);
            return boxes;
        }

        /// <summary>The same, keeping the texts in boxes as they come.</summary>
        public static void answering(List<string> boxes, Action job, DialogResult answer = DialogResult.Yes)
        {
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    boxes.Add(text == null ? f.Text : text.GetValue(f).ToString());
                    f.DialogResult = answer;
                    f.Close();
                }
            };
            closer.Start();
            try { job(); }
            finally { closer.Stop(); closer.Dispose(); }
        }

        /// <summary>
        /// Waits (handling the window's messages) until the screen's BackgroundWorkers are idle and
        /// have reported back, so that none of its work runs on the shared connection, or shows a
        /// box, in the next test.
        /// </summary>
        public static void finishWork(Form screen)
        {
            List<BackgroundWorker> workers = screen.GetType().GetFields(members)
                .Where(f => typeof(BackgroundWorker).IsAssignableFrom(f.FieldType))
                .Select(f => (BackgroundWorker)f.GetValue(screen)).Where(w => w != null).ToList();
            DateTime until = DateTime.Now.AddSeconds(120);
            while (workers.Any(w => w.IsBusy) && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>
        /// Opens the menu row ("Caption;Class;permission;mode") in a shown main window as the menu
        /// does, runs the job with the screen, its message boxes answered Yes and their texts added
        /// to boxes, and closes it.
        /// </summary>
        public static void withScreen(string menuRow, List<string> boxes, Action<Form> job)
        {
            answering(boxes, () =>
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form screen = main.openForm(menuRow);
                    Assert.NotNull(screen);
                    job(screen);
                    finishWork(screen);
                    screen.Close();
                }
            }, DialogResult.Yes);
        }

        /// <summary>A saved bill opened by its number on the bill screen of the menu row, in today's financial year, for the job.</summary>
        public static void reopened(string menuRow, string no, List<string> boxes, Action<Form> job)
        {
            DateTime year = CModule.beginFinYear;
            CModule.beginFinYear = new DateTime(DateTime.Today.Month < 4 ? DateTime.Today.Year - 1 : DateTime.Today.Year, 4, 1);
            try
            {
                withScreen(menuRow, boxes, screen =>
                {
                    get<TextBox>(screen, "txtEntryNo").Text = no;
                    call(screen, "btnEntryNo_Click", get<Button>(screen, "btnEntryNo"));
                    job(screen);
                });
            }
            finally { CModule.beginFinYear = year; }
        }

        /// <summary>
        /// The names of the controls under root that show a caption left by a layout ("Page ",
        /// "Label", "Link Label", "Button", "Radio Button", "Group Box", "Check Box", labelN,
        /// buttonN, groupBoxN, checkBoxN): a tab page's own caption, and each visible control with
        /// its tab page selected in turn. With named, also a caption that is the control's own name
        /// on that screen, with or without its lower-case prefix and trailing digits, or split into
        /// words, where it reads as code: one word with a digit or an inner capital, or a word with
        /// a digit inside it ("gpb1", "tabPage1", "MastersOk", "New Entry2F"; not "City", "Pdf Main").
        /// </summary>
        public static List<string> placeholders(Control root, Form named = null)
        {
            List<string> found = new List<string>();
            foreach (Control c in root.Controls)
            {
                if (c is TabPage) ((TabControl)root).SelectedTab = (TabPage)c;
                string name = named == null ? null : named.GetType().GetFields(members).Where(f => f.GetValue(named) == c).Select(f => f.Name).FirstOrDefault();
                if ((c.Visible || c is TabPage) && ((name != null && Regex.IsMatch(name, "^[a-z]*" + Regex.Escape(c.Text.Replace(" ", "")) + @"\d*$") && Regex.IsMatch(c.Text, @"^\S*(\d|[a-z][A-Z])\S*$|[A-Za-z]\d+[A-Za-z]")) || Regex.IsMatch(c.Text, @"^(Page ?|(Link )?Label|(Radio )?Button|Group Box|Check Box|(label|button|groupBox|checkBox)\d+)$"))) found.Add(c.Name + name);
                found.AddRange(placeholders(c, named));
            }
            return found;
        }
    }
}
