using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Lab print settings (PrinterSettingsLab), opened from its menu row: a margin kept in the
    /// app settings and a caption kept in the registry are saved and read back, and the checks
    /// that keep a setting from being saved without a printing media or with a bad printer share.
    /// </summary>
    [Collection("Start")]
    public class PrinterSettingsLabTests
    {
        StartFixture start;

        public PrinterSettingsLabTests(StartFixture fixture)
        {
            start = fixture;
        }

        /// <summary>
        /// A setting as the config file holds it now: what the program reads at its next start.
        /// </summary>
        static string setting(string key)
        {
            XmlDocument config = new XmlDocument();
            config.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
        }

        /// <summary>
        /// Clicks OK with every message box closed, and returns the boxes' titles and texts.
        /// </summary>
        static List<string> ok(Form f)
        {
            return closingBoxes(() => f.GetType().GetMethod("cmdOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { get<Button>(f, "cmdOk"), EventArgs.Empty }));
        }

        static List<string> closingBoxes(Action action)
        {
            List<string> boxes = new List<string>();
            Timer closer = new Timer { Interval = 150 };
            closer.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!m.Modal) continue;
                    FieldInfo text = m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    boxes.Add(m.Text + "|" + (text == null ? "" : text.GetValue(m)));
                    m.DialogResult = DialogResult.OK;
                }
            };
            closer.Start();
            try { action(); }
            finally { closer.Stop(); closer.Dispose(); }
            return boxes;
        }

        /// <summary>
        /// Opens the screen from its menu row; its Load reports no error.
        /// </summary>
        static Form open(MainForm main)
        {
            Form f = null;
            string row = value("select formName from menubar where formName like '%;PrinterSettingsLab;%'").ToString();
            Assert.Empty(closingBoxes(() => f = main.openForm(row)));
            return f;
        }

        static Dictionary<string, object> registry()
        {
            Dictionary<string, object> rows = new Dictionary<string, object>();
            using (SqlCommand cmd = new SqlCommand("select fentry,entryValue from registryTable", DbModule.con))
            using (SqlDataReader dr = cmd.ExecuteReader())
            {
                while (dr.Read()) rows[dr.GetString(0)] = dr[1];
            }
            return rows;
        }

        /// <summary>
        /// Puts the registry back as it was, so that the start tests find it as the start left it.
        /// </summary>
        static void restore(Dictionary<string, object> before)
        {
            foreach (KeyValuePair<string, object> now in registry())
            {
                if (!before.ContainsKey(now.Key)) value("delete from registryTable where fentry=@p0", now.Key);
                else if (!before[now.Key].Equals(now.Value)) value("update registryTable set entryValue=@p1 where fentry=@p0", now.Key, before[now.Key]);
            }
        }

        [Fact]
        public void AMarginAndACaptionAreSavedAndReadBack()
        {
            Assert.Equal("Y", start.startResult);
            Dictionary<string, object> before = registry();
            try
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    Form f = open(main);
                    Assert.NotNull(f);
                    get<CheckBox>(f, "chkDos2Usb").Checked = false;
                    get<TextBox>(f, "txtLeftMarginLab").Text = "12";
                    get<TextBox>(f, "txtPatientNameCap").Text = "Patient";
                    get<TextBox>(f, "txtPatientNoCap").Text = "OP No";
                    Assert.Contains("|OK..", ok(f));
                    f.Close();

                    Assert.Equal("12", setting("leftMarginLab"));
                    Assert.Equal("Patient;OP No;2", value("select entryValue from registryTable where fentry='serviceLabPatient'"));
                    f = open(main);
                    Assert.Equal("Patient", get<TextBox>(f, "txtPatientNameCap").Text);
                    Assert.Equal("OP No", get<TextBox>(f, "txtPatientNoCap").Text);

                    // No printing media: refused before anything is written.
                    get<ComboBox>(f, "cmbPrintingMedia").Text = "";
                    get<TextBox>(f, "txtLeftMarginLab").Text = "30";
                    Assert.Contains("Printing Media Missing !!!|Select a Hard Disk drive except C Drive/Windows Drive", ok(f));
                    Assert.Equal("12", setting("leftMarginLab"));

                    // A network share without its one backslash: the registry writes are rolled back.
                    get<ComboBox>(f, "cmbPrintingMedia").Text = "/tmp/";
                    get<CheckBox>(f, "chkDos2Usb").Checked = true;
                    get<TextBox>(f, "txtPrintShareName").Text = "PRINTER2";
                    get<TextBox>(f, "txtPatientNameCap").Text = "Guest";
                    Assert.Contains("Incorrect Printer\\Share!|Incorrect Printer\\Share PRINTER2  Use [NWT4\\Printer2] format", ok(f));
                    Assert.Equal("Patient;OP No;2", value("select entryValue from registryTable where fentry='serviceLabPatient'"));
                    f.Close();
                    main.Close();
                }
            }
            finally { restore(before); }
        }

        /// <summary>
        /// The layouts written for the project gave labels, buttons, group boxes and check
        /// boxes their names ("label63", "button9", "groupBox1", "checkBox2") or a bare "Label" or
        /// "Button" as captions. None is shown on any page of these screens; nor a caption
        /// that is the control's own name, with or without its prefix ("gpb1", "tabPage1",
        /// "MastersOk" for btnMastersOk).
        /// </summary>
        [Theory]
        [InlineData("Lab Print Settings;PrinterSettingsLab;40;menu")]
        [InlineData("Patient Search;PatientSearch;40;menu")]
        [InlineData("Clean Up Data Developers Only;CleanUpData;9;menu")]
        [InlineData("DRC Purchases [Latex];DrcPurchases;2;menu")]
        [InlineData("Patient Bills and Payments;BillPreperation;47;menu")]
        [InlineData("Barcode Printing;BarcodeManagement;6;menu")]
        [InlineData("Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage")]
        public void NoPageShowsAPlaceholderCaption(string menuRow)
        {
            Assert.Equal("Y", start.startResult);
            withScreen(menuRow, new List<string>(), f => Assert.Empty(placeholders(f, f)));
        }
    }
}
